/*
 * Single-player counterpart: a ball tagged "Ball" hitting this object is stopped dead. In the four
 * single-player serve scenes, player0's collider is also disabled and Charge1.colliderok is
 * cleared.
 */
using UnityEngine;

[System.Serializable]
public class Collide1 : MonoBehaviour
{
    public GameObject player0;
    public GameObject player1;
    public GameObject ball;
    public virtual void OnCollisionEnter(Collision collision) {
        if (collision.transform.tag == "Ball") {
            // The stop happens in every scene, before any scene check.
            this.ball.rigidbody.velocity = Vector3.zero;
            if (Application.loadedLevelName == "Tennis Single Serve1p") {
                this.player0.collider.enabled = false;
                Charge1.colliderok = false;
            }

            if (Application.loadedLevelName == "Tennis Single Serve1ps") {
                this.player0.collider.enabled = false;
                Charge1.colliderok = false;
            }

            if (Application.loadedLevelName == "Tennis Single Serve0p") {
                this.player0.collider.enabled = false;
                Charge1.colliderok = false;
            }

            if (Application.loadedLevelName == "Tennis Single Serve0ps") {
                this.player0.collider.enabled = false;
                Charge1.colliderok = false;
            }
        }
    }

    public virtual void Main() {
    }

    public Collide1() {
    }
}

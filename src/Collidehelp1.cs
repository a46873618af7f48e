/*
 * Mirrors Collidehelp with its own counter. Whichever Update reaches 2 first clears both counters,
 * so the other does not repeat the reset that frame.
 */
using UnityEngine;

[System.Serializable]
public class Collidehelp1 : MonoBehaviour
{
    [System.NonSerialized]
    public static int rimbalzo;
    public GameObject player0;
    public GameObject ball;
    public virtual void OnTriggerEnter(Collider other) {
        if (other.tag == "Ball") {
            Collidehelp1.rimbalzo++;
        }
    }

    public virtual void Update() {
        if (Collidehelp1.rimbalzo >= 2) {
            this.ball.rigidbody.useGravity = false;
            this.ball.rigidbody.velocity = Vector3.zero;
            this.ball.transform.localPosition = new Vector3(1945.103F,75.47031F,2150.991F);
            Collidehelp.rimbalzo = 0;
            Collidehelp1.rimbalzo = 0;
            this.StartCoroutine(((Torretta)this.player0.GetComponent(typeof(Torretta))).Tiro());
        }
    }

    public virtual void Main() {
    }

    public Collidehelp1() {
    }
}

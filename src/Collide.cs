/*
 * Sends every peer back to the menu when the connection ends, and in the four multiplayer serve
 * scenes turns off a player collider when the ball hits this object. Both disconnect callbacks
 * share one teardown: disconnect, remove the player and ball objects over the network, destroy the
 * Connect object and load the menu. On a ball hit the server disables the Player1m clone's
 * collider, and a client disables the Player0m clone's.
 */
using UnityEngine;

[System.Serializable]
public class Collide : MonoBehaviour
{
    public virtual void OnPlayerDisconnected(NetworkPlayer player) {
        // 500 is the time in milliseconds allowed for notifying the other connections.
        Network.Disconnect(500);
        Network.Destroy(GameObject.FindWithTag("Player1m(Clone)"));
        Network.Destroy(GameObject.FindWithTag("Player0m(Clone)"));
        Network.Destroy(GameObject.FindWithTag("Ball(Clone)"));
        Object.Destroy(GameObject.Find("Connect"));
        Application.LoadLevel("Tennis Menu");
    }

    public virtual void OnDisconnectedFromServer(NetworkDisconnection info) {
        // The teardown does not depend on which player left, so a client losing the server runs
        // the same cleanup.
        OnPlayerDisconnected(Network.player);
    }

    public virtual void OnCollisionEnter(Collision collision) {
        if (collision.transform.tag == "Ball(Clone)") {
            // The four scene names get identical handling; a ball hit in any other scene does
            // nothing.
            if (Application.loadedLevelName == "Tennis Multi Serve1p") {
                if (Network.isClient) {
                    GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;
                }

                if (Network.isServer) {
                    GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;
                }
            }

            if (Application.loadedLevelName == "Tennis Multi Serve1ps") {
                if (Network.isClient) {
                    GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;
                }

                if (Network.isServer) {
                    GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;
                }
            }

            if (Application.loadedLevelName == "Tennis Multi Serve0p") {
                if (Network.isClient) {
                    GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;
                }

                if (Network.isServer) {
                    GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;
                }
            }

            if (Application.loadedLevelName == "Tennis Multi Serve0ps") {
                if (Network.isClient) {
                    GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;
                }

                if (Network.isServer) {
                    GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;
                }
            }
        }
    }

    public virtual void Main() {
    }

    public Collide() {
    }
}

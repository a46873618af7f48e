//this code chooses where to go once the game ends in multiplayer mode. It disconnects from the server first.

using UnityEngine;
using System.Collections;

[System.Serializable]
public class Winnerm0 : MonoBehaviour {

public GUIStyle customButton;

	void Update () {
	// This starts a new victory coroutine on every frame, so several copies run the same
	// disconnect sequence.
	StartCoroutine(victory());
	}

	public virtual IEnumerator victory () {
		((Scorem)GameObject.Find("Scoreboard").GetComponent(typeof(Scorem))).enabled = false;
		yield return new WaitForSeconds (2);
		// The peer disconnects with a 500-millisecond timeout. Then both players and the ball are
		// found by their "(Clone)" names and removed.
		Network.Disconnect(500);
		Network.Destroy(GameObject.Find("Player1m(Clone)"));
		Network.Destroy(GameObject.Find("Player0m(Clone)"));
		Network.Destroy(GameObject.Find("Ball(Clone)"));
		Destroy(GameObject.Find("Connect"));
		Application.LoadLevel("Tennis Menu");
	}
}

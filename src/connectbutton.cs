//this code is attached to the connect button in the multiplayer connect scene. It connects the player to the game server as a client

using UnityEngine;

[System.Serializable]
public class connectbutton : MonoBehaviour {

	/// <summary>
	/// Looks up the object named "Connect" and calls its Clientbutton. If no such object is in the
	/// scene, Find returns null and this call throws.
	/// </summary>
	public virtual void OnClick () {
		Connect connection = (Connect)(GameObject.Find("Connect").GetComponent(typeof(Connect)));
		connection.Clientbutton();
	}
}

//this code is attached to the server part of the multiplayer connect scene. When the player clicks, a transition screen covers the scene, then the server is started

using UnityEngine;
using System.Collections;

[System.Serializable]
public class startserverbutton : MonoBehaviour {
public GameObject EMTransition;
	
	/// <summary>
	/// The transition cover is shown first. The half-second wait lets it appear before Serverbutton
	/// is called on the Connect object.
	/// </summary>
	public virtual IEnumerator OnClick () {
		EMTransition.gameObject.SetActive(true);
		yield return new WaitForSeconds (0.5f);
		Connect connection = (Connect)(GameObject.Find("Connect").GetComponent(typeof(Connect)));
		connection.Serverbutton();
	}
}

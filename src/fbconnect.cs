//this code is attached to the facebook logo found in the main menu. it allows the user to visit the game's facebook page in the browser.

using UnityEngine;

[System.Serializable]
public class fbconnect : MonoBehaviour {

	/// <summary>
	/// When NGUI reports a click, Application.OpenURL opens the page in the system browser.
	/// </summary>
	public virtual void OnClick () {
Application.OpenURL("https://www.facebook.com/ExampleGamePage");	
	}
}

//this code is attached to twitter logo found in the main menu. it allows the user to visit the game's twitter page in the browser.

using UnityEngine;

[System.Serializable]
public class twconnect : MonoBehaviour {

	/// <summary>
	/// When NGUI reports a click, Application.OpenURL opens the page in the system browser.
	/// </summary>
	public virtual void OnClick () {
Application.OpenURL("https://twitter.com/ExampleGamePage");	
	}
}

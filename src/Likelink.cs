/*
 * Opens an external page on each click. The first click also adds 10 to AP and APmax, and the
 * "APlike" key stops repeat rewards.
 */
using System;
using UnityEngine;

[Serializable]
public class Likelink : MonoBehaviour
{
	public virtual void OnClick()
	{
		Application.OpenURL("https://www.facebook.com/ExampleGamePage");
		if (!PlayerPrefs.HasKey("APlike"))
		{
			PlayerPrefs.SetInt("APlike", 1);
			Abilitypoint.AP += 10;
			Abilitypoint.APmax += 10;
		}
	}

	public virtual void Main()
	{
	}
}

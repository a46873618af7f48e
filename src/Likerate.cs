/*
 * Opens the store page on every click. Only the first click adds 10 to AP and APmax, since the
 * "APrate" key is then set and blocks later rewards.
 */
using System;
using UnityEngine;

[Serializable]
public class Likerate : MonoBehaviour
{
	public virtual void OnClick()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tennisgame");
		if (!PlayerPrefs.HasKey("APrate"))
		{
			PlayerPrefs.SetInt("APrate", 1);
			Abilitypoint.AP += 10;
			Abilitypoint.APmax += 10;
		}
	}

	public virtual void Main()
	{
	}
}

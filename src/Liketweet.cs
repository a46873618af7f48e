/*
 * Opens an external page. On the first click only, it adds 10 ability points, marked by the
 * "APtweet" key.
 */
using System;
using UnityEngine;

[Serializable]
public class Liketweet : MonoBehaviour
{
	public virtual void OnClick()
	{
		Application.OpenURL("https://twitter.com/ExampleGameNews");
		if (!PlayerPrefs.HasKey("APtweet"))
		{
			PlayerPrefs.SetInt("APtweet", 1);
			Abilitypoint.AP += 10;
			Abilitypoint.APmax += 10;
		}
	}

	public virtual void Main()
	{
	}
}

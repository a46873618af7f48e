/*
 * Lets the player cycle the difficulty and shows it on a label. Start loads the saved value.
 * OnClick steps 1→2→0→1. Each Update sets the label text and saves the value. A stored value
 * outside 0–2 is neither shown nor saved again.
 */
using System;
using UnityEngine;

[Serializable]
public class Labeldifficulty : MonoBehaviour
{
	[NonSerialized]
	public static int difficulty = 1;

	public virtual void OnClick()
	{
		difficulty++;
		if (difficulty == 3)
		{
			difficulty = 0;
		}
	}

	public virtual void Start()
	{
		if (PlayerPrefs.HasKey("Difficulty"))
		{
			difficulty = PlayerPrefs.GetInt("Difficulty");
		}
	}

	public virtual void Update()
	{
		if (difficulty == 0)
		{
			((UILabel)GameObject.FindWithTag("labeldiff").GetComponent(typeof(UILabel))).text = "Easy";
			PlayerPrefs.SetInt("Difficulty", difficulty);
		}
		if (difficulty == 1)
		{
			((UILabel)GameObject.FindWithTag("labeldiff").GetComponent(typeof(UILabel))).text = "Normal";
			PlayerPrefs.SetInt("Difficulty", difficulty);
		}
		if (difficulty == 2)
		{
			((UILabel)GameObject.FindWithTag("labeldiff").GetComponent(typeof(UILabel))).text = "Hard";
			PlayerPrefs.SetInt("Difficulty", difficulty);
		}
	}

	public virtual void Main()
	{
	}
}

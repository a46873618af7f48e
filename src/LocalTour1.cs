/*
 * Awake replaces the attached UILabel's text with a six-row Italian table when the system language
 * is Italian; spaces line up the values.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalTour1 : MonoBehaviour
{
	public LocalTour1()
	{
	}

	public virtual void Awake()
	{
		if (Application.systemLanguage.ToString() == "Italian")
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "Vittoria:        12 PE\nFinale:          10 PE\nSemi-Finale:    8 PE\nQuarti:            6 PE\nRound 2:        4 PE\nRound 1:        2 PE";
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Awake replaces the attached UILabel's text with an Italian string split over three lines when
 * the system language is Italian.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalTraining2 : MonoBehaviour
{
	public LocalTraining2()
	{
	}

	public virtual void Awake()
	{
		if (Application.systemLanguage.ToString() == "Italian")
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "Premi Pausa per\ncambiare visuale\ne controlli.";
		}
	}

	public virtual void Main()
	{
	}
}

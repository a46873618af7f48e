/*
 * Awake replaces the attached UILabel's text with a multi-line Italian string when the system
 * language is Italian; embedded newlines and a blank line split it into two paragraphs.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalTraining6 : MonoBehaviour
{
	public LocalTraining6()
	{
	}

	public virtual void Awake()
	{
		if (Application.systemLanguage.ToString() == "Italian")
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "1. Joypad: Leva sinistra per correre.\nBottone Power per caricare il tiro.\n\n2. Gesto: Muovi il dito sullo schermo\nper correre e rilascia\nper caricare il tiro.";
		}
	}

	public virtual void Main()
	{
	}
}

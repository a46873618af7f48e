/*
 * Awake replaces the attached UILabel's text with a three-line Italian string when the system
 * language is Italian.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalPlayer19 : MonoBehaviour
{
	public LocalPlayer19()
	{
	}

	public virtual void Awake()
	{
		if (Application.systemLanguage.ToString() == "Italian")
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "Il tuo dispositivo\nnon e' connesso\na internet";
		}
	}

	public virtual void Main()
	{
	}
}

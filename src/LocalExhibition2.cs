/*
 * Awake replaces the attached UILabel's text with an Italian string when the system language is
 * Italian.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalExhibition2 : MonoBehaviour
{
	public LocalExhibition2()
	{
	}

	public virtual void Awake()
	{
		if (Application.systemLanguage.ToString() == "Italian")
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "Erba";
		}
	}

	public virtual void Main()
	{
	}
}

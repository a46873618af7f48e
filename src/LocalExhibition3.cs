/*
 * Awake replaces the attached UILabel's text with an Italian string when the system language is
 * Italian.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalExhibition3 : MonoBehaviour
{
	public LocalExhibition3()
	{
	}

	public virtual void Awake()
	{
		if (Application.systemLanguage.ToString() == "Italian")
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "Cemento";
		}
	}

	public virtual void Main()
	{
	}
}

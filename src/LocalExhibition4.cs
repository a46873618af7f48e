/*
 * Awake replaces the attached UILabel's text with an Italian string when the system language is
 * Italian.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalExhibition4 : MonoBehaviour
{
	public LocalExhibition4()
	{
	}

	public virtual void Awake()
	{
		if (Application.systemLanguage.ToString() == "Italian")
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "Terra";
		}
	}

	public virtual void Main()
	{
	}
}

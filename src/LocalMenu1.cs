/*
 * Awake replaces the attached UILabel's text with an Italian string when the system language is
 * Italian.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalMenu1 : MonoBehaviour
{
	public LocalMenu1()
	{
	}

	public virtual void Awake()
	{
		if (Application.systemLanguage.ToString() == "Italian")
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "Tour mondiale";
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Awake replaces the attached UILabel's text with an Italian string when the system language is
 * Italian.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalTraining5 : MonoBehaviour
{
	public LocalTraining5()
	{
	}

	public virtual void Awake()
	{
		if (Application.systemLanguage.ToString() == "Italian")
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "Colpisci i bersagli!";
		}
	}

	public virtual void Main()
	{
	}
}

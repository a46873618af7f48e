/*
 * Draws one button of an on/off pair and lets a touch select it. Each frame sets the texture's
 * blue to 0 when ta is true and to 0.5 otherwise. A touch ending on the enabled texture sets ta
 * and clears Onar.te. ta starts true.
 */
using System;
using UnityEngine;

[Serializable]
public class Offar : MonoBehaviour
{
	private GUITexture gui;

	[NonSerialized]
	public static bool ta = true;

	public Offar()
	{
	}

	public virtual void Start()
	{
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}

	public virtual void Update()
	{
		bool flag = true;
		if (ta == flag)
		{
			Color color = guiTexture.color;
			color.b = 0f;
			guiTexture.color = color;
		}
		if (!ta)
		{
			Color color2 = guiTexture.color;
			color2.b = 0.5f;
			guiTexture.color = color2;
		}
		if (GameObject.Find("Offar").guiTexture.enabled == flag && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Ended &&
					guiTexture.HitTest(touch.position))
				{
					ta = true;
					Onar.te = false;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}

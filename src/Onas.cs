/*
 * Shows and selects one side of an on/off pair. Blue is 0 while tf is true and 0.5 while it is
 * false. A touch that ends on the enabled texture sets tf and clears the partner flag Offas.tb. tf
 * starts true.
 */
using System;
using UnityEngine;

[Serializable]
public class Onas : MonoBehaviour
{
	private GUITexture gui;

	[NonSerialized]
	public static bool tf = true;

	public Onas()
	{
	}

	public virtual void Start()
	{
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}

	public virtual void Update()
	{
		bool flag = true;
		if (tf == flag)
		{
			Color color = guiTexture.color;
			color.b = 0f;
			guiTexture.color = color;
		}
		if (!tf)
		{
			Color color2 = guiTexture.color;
			color2.b = 0.5f;
			guiTexture.color = color2;
		}
		if (GameObject.Find("Onas").guiTexture.enabled == flag && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Ended &&
					guiTexture.HitTest(touch.position))
				{
					tf = true;
					Offas.tb = false;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}

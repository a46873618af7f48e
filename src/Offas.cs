/*
 * Shows and selects one side of an on/off pair. Blue is 0 while tb is true and 0.5 while it is
 * false. A touch that ends on the enabled texture sets tb and clears the partner flag Onas.tf. tb
 * starts false.
 */
using System;
using UnityEngine;

[Serializable]
public class Offas : MonoBehaviour
{
	private GUITexture gui;

	[NonSerialized]
	public static bool tb;

	public Offas()
	{
	}

	public virtual void Start()
	{
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}

	public virtual void Update()
	{
		bool flag = true;
		if (tb == flag)
		{
			Color color = guiTexture.color;
			color.b = 0f;
			guiTexture.color = color;
		}
		if (!tb)
		{
			Color color2 = guiTexture.color;
			color2.b = 0.5f;
			guiTexture.color = color2;
		}
		if (GameObject.Find("Offas").guiTexture.enabled == flag && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Ended &&
					guiTexture.HitTest(touch.position))
				{
					tb = true;
					Onas.tf = false;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Shows and selects one side of an on/off pair. Blue is 0 while td is true and 0.5 while it is
 * false. A touch that ends on the enabled texture sets td and clears Onv.th. td starts true.
 */
using System;
using UnityEngine;

[Serializable]
public class Offv : MonoBehaviour
{
	private GUITexture gui;

	[NonSerialized]
	public static bool td = true;

	public Offv()
	{
	}

	public virtual void Start()
	{
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}

	public virtual void Update()
	{
		bool flag = true;
		if (td == flag)
		{
			Color color = guiTexture.color;
			color.b = 0f;
			guiTexture.color = color;
		}
		if (!td)
		{
			Color color2 = guiTexture.color;
			color2.b = 0.5f;
			guiTexture.color = color2;
		}
		if (GameObject.Find("Offv").guiTexture.enabled == flag && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Ended &&
					guiTexture.HitTest(touch.position))
				{
					td = true;
					Onv.th = false;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Shows and selects one side of an on/off pair. Blue is 0 while tc is true and 0.5 while it is
 * false. A touch that ends on the enabled texture sets tc and clears Ont.tg. tc starts true.
 */
using System;
using UnityEngine;

[Serializable]
public class Offt : MonoBehaviour
{
	private GUITexture gui;

	[NonSerialized]
	public static bool tc = true;

	public Offt()
	{
	}

	public virtual void Start()
	{
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}

	public virtual void Update()
	{
		bool flag = true;
		if (tc == flag)
		{
			Color color = guiTexture.color;
			color.b = 0f;
			guiTexture.color = color;
		}
		if (!tc)
		{
			Color color2 = guiTexture.color;
			color2.b = 0.5f;
			guiTexture.color = color2;
		}
		if (GameObject.Find("Offt").guiTexture.enabled == flag && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Ended &&
					guiTexture.HitTest(touch.position))
				{
					tc = true;
					Ont.tg = false;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}

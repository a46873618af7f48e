/*
 * Shows and selects one side of an on/off pair. Blue is 0 while te is true and 0.5 while it is
 * false. A touch that ends on the enabled texture sets te and clears the partner flag Offar.ta. te
 * starts false.
 */
using System;
using UnityEngine;

[Serializable]
public class Onar : MonoBehaviour
{
	private GUITexture gui;

	[NonSerialized]
	public static bool te;

	public Onar()
	{
	}

	public virtual void Start()
	{
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}

	public virtual void Update()
	{
		bool flag = true;
		if (te == flag)
		{
			Color color = guiTexture.color;
			color.b = 0f;
			guiTexture.color = color;
		}
		if (!te)
		{
			Color color2 = guiTexture.color;
			color2.b = 0.5f;
			guiTexture.color = color2;
		}
		if (GameObject.Find("Onar").guiTexture.enabled == flag && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Ended &&
					guiTexture.HitTest(touch.position))
				{
					te = true;
					Offar.ta = false;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}

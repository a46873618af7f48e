/*
 * Fades the tutorial's Step1 texture out and back in, and hands off to Step2. A touch that ends on
 * this texture while Step1 is shown at alpha 0.5 or more sets fadingin. select then lowers Step1's
 * alpha each frame, disables it at 0 and sets Step2.fadingout. fadingout does the reverse: it
 * enables Step1 and raises the alpha until it reaches 0.5.
 */
using System;
using UnityEngine;

[Serializable]
public class Step1 : MonoBehaviour
{

	private GUITexture gui;

	[NonSerialized]
	public static bool fadingin = false;

	[NonSerialized]
	public static bool fadingout = false;

	public virtual void Start()
	{
		this.gui = (GUITexture)base.GetComponent(typeof(GUITexture));
	}

	public virtual void Update()
	{
		bool yes = true;
		this.select();
		// Touches are ignored while Step1 is hidden or its alpha is below 0.5, which covers the
		// time a fade is running.
		if (!(GameObject.Find("Step1").guiTexture.color.a < 0.5f) && GameObject.Find("Step1").guiTexture.enabled == yes && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Ended && this.guiTexture.HitTest(touch.position))
				{
					Step1.fadingin = true;
				}
			}
		}
	}

	public virtual void select()
	{
		bool yes = true;
		if (Step1.fadingin == yes)
		{
			int blue = 0;
			Color ownColor = this.guiTexture.color;
			ownColor.b = blue;
			this.guiTexture.color = ownColor;
			// Alpha drops by half of deltaTime per frame, so from 0.5 it reaches 0 in about one
			// second.
			float alpha = GameObject.Find("Step1").guiTexture.color.a - Time.deltaTime / 2f;
			Color stepColor = GameObject.Find("Step1").guiTexture.color;
			stepColor.a = alpha;
			GameObject.Find("Step1").guiTexture.color = stepColor;
			if (!(GameObject.Find("Step1").guiTexture.color.a > 0f))
			{
				GameObject.Find("Step1").guiTexture.enabled = false;
				Step2.fadingout = true;
				Step1.fadingin = false;
			}
		}
		if (Step1.fadingout == yes)
		{
			// Blue goes back to 0.5 here after fadingin set it to 0.
			float blueOut = 0.5f;
			Color ownColorOut = this.guiTexture.color;
			ownColorOut.b = blueOut;
			this.guiTexture.color = ownColorOut;
			GameObject.Find("Step1").guiTexture.enabled = true;
			float alphaOut = GameObject.Find("Step1").guiTexture.color.a + Time.deltaTime / 2f;
			Color stepColorOut = GameObject.Find("Step1").guiTexture.color;
			stepColorOut.a = alphaOut;
			GameObject.Find("Step1").guiTexture.color = stepColorOut;
			if (!(GameObject.Find("Step1").guiTexture.color.a < 0.5f))
			{
				Step1.fadingout = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}

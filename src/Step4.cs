/*
 * Last step of the chain: it fades in when an earlier step sets fadingout, and a tap on it fades
 * it out. Unlike the earlier steps it hands control to no further step. At zero alpha it hides
 * itself, enables the "Loading" texture and loads the "Tennis Menu" level. Update calls select
 * before it reads touches, so a tap begins the fade on the next frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Step4 : MonoBehaviour
{
	[NonSerialized]
	public static bool fadingin;

	[NonSerialized]
	public static bool fadingout;

	private GUITexture gui;

	public virtual void Start()
	{
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}

	public virtual void Update()
	{
		bool flag = true;
		select();
		// Only an enabled texture that is at least half opaque accepts taps.
		if (!(GameObject.Find("Step4").guiTexture.color.a < 0.5f) && GameObject.Find("Step4").guiTexture.enabled == flag && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				{
					fadingin = true;
				}
			}
		}
	}

	public virtual void select()
	{
		bool flag = true;
		float fadeinspeed = 1f / 2f;
		float waitspeed = 1f / 2f;
		if (fadingin == flag)
		{
			int blue = 0;
			Color ownColor = guiTexture.color;
			ownColor.b = blue;
			guiTexture.color = ownColor;
			float alpha = GameObject.Find("Step4").guiTexture.color.a - Time.deltaTime * fadeinspeed;
			Color stepColor = GameObject.Find("Step4").guiTexture.color;
			stepColor.a = alpha;
			GameObject.Find("Step4").guiTexture.color = stepColor;
			if (!(GameObject.Find("Step4").guiTexture.color.a > 0f))
			{
				GameObject.Find("Step4").guiTexture.enabled = false;
				// With alpha starting at 0.5 and falling by 0.5 per second, this point is reached
				// about one second after the tap.
				GameObject.Find("Loading").guiTexture.enabled = true;
				Application.LoadLevel("Tennis Menu");
				fadingin = false;
			}
		}
		if (fadingout == flag)
		{
			float blueOut = 1f / 2f;
			Color ownColorOut = guiTexture.color;
			ownColorOut.b = blueOut;
			guiTexture.color = ownColorOut;
			GameObject.Find("Step4").guiTexture.enabled = true;
			float alphaOut = GameObject.Find("Step4").guiTexture.color.a + Time.deltaTime * waitspeed;
			Color stepColorOut = GameObject.Find("Step4").guiTexture.color;
			stepColorOut.a = alphaOut;
			GameObject.Find("Step4").guiTexture.color = stepColorOut;
			if (!(GameObject.Find("Step4").guiTexture.color.a < 0.5f))
			{
				fadingout = false;
			}
		}
	}
}

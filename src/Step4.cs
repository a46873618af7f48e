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
		if (!(GameObject.Find("Step4").guiTexture.color.a < 0.5f) && GameObject.Find("Step4").guiTexture.enabled == flag && Input.touchCount > 0)
		{
			int num = 0;
			while (num < Input.touchCount)
			{
				Touch touch = Input.GetTouch(num);
				if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				{
					fadingin = true;
				}
				num++;
			}
		}
	}

	public virtual void select()
	{
		bool flag = true;
		float fadeinspeed = (float)1 / (float)2;
		float waitspeed = (float)1 / (float)2;
		if (fadingin == flag)
		{
			int num = 0;
			Color color = guiTexture.color;
			float num2 = color.b = (float)num;
			Color color2 = guiTexture.color = color;
			float num3 = GameObject.Find("Step4").guiTexture.color.a - Time.deltaTime * fadeinspeed;
			Color color3 = GameObject.Find("Step4").guiTexture.color;
			float num5 = color3.a = num3;
			Color color4 = GameObject.Find("Step4").guiTexture.color = color3;
			if (!(GameObject.Find("Step4").guiTexture.color.a > (float)0))
			{
				GameObject.Find("Step4").guiTexture.enabled = false;
				GameObject.Find("Loading").guiTexture.enabled = true;
				Application.LoadLevel("Tennis Menu");
				fadingin = false;
			}
		}
		if (fadingout == flag)
		{
			float num6 = (float)1 / (float)2;
			Color color5 = guiTexture.color;
			float num7 = color5.b = num6;
			Color color6 = guiTexture.color = color5;
			GameObject.Find("Step4").guiTexture.enabled = true;
			float num8 = GameObject.Find("Step4").guiTexture.color.a + Time.deltaTime * waitspeed;
			Color color7 = GameObject.Find("Step4").guiTexture.color;
			float num10 = color7.a = num8;
			Color color8 = GameObject.Find("Step4").guiTexture.color = color7;
			if (!(GameObject.Find("Step4").guiTexture.color.a < 0.5f))
			{
				fadingout = false;
			}
		}
	}
}

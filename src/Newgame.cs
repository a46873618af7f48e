/*
 * While the static fadingout is true, fades in four menu items: Tour, Arrow1pl, Exhibition and
 * Game. Each frame it enables their GUI textures and raises each alpha by half the frame time,
 * looking every object up by name.
 */
using System;
using UnityEngine;

[Serializable]
public class Newgame : MonoBehaviour
{
	private GUITexture gui;

	[NonSerialized]
	public static bool fadingout;

	public Newgame()
	{
	}

	public virtual void Start()
	{
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}

	public virtual void Update()
	{
		select();
	}

	public virtual void select()
	{
		bool flag = true;
		if (fadingout == flag)
		{
			GameObject.Find("Tour").guiTexture.enabled = true;
			GameObject.Find("Arrow1pl").guiTexture.enabled = true;
			GameObject.Find("Exhibition").guiTexture.enabled = true;
			GameObject.Find("Game").guiTexture.enabled = true;
			// At deltaTime/2 per frame, alpha grows 0.5 per second. Starting from 0, it reaches
			// 0.5 after about one second.
			Color color = GameObject.Find("Tour").guiTexture.color;
			color.a = GameObject.Find("Tour").guiTexture.color.a + Time.deltaTime / 2f;
			GameObject.Find("Tour").guiTexture.color = color;
			Color color2 = GameObject.Find("Arrow1pl").guiTexture.color;
			color2.a = GameObject.Find("Arrow1pl").guiTexture.color.a + Time.deltaTime / 2f;
			GameObject.Find("Arrow1pl").guiTexture.color = color2;
			Color color3 = GameObject.Find("Exhibition").guiTexture.color;
			color3.a = GameObject.Find("Exhibition").guiTexture.color.a + Time.deltaTime / 2f;
			GameObject.Find("Exhibition").guiTexture.color = color3;
			Color color4 = GameObject.Find("Game").guiTexture.color;
			color4.a = GameObject.Find("Game").guiTexture.color.a + Time.deltaTime / 2f;
			GameObject.Find("Game").guiTexture.color = color4;
			// Only Tour's alpha ends the fade. All four items step equally, so they stop together
			// if they started at the same alpha.
			if (GameObject.Find("Tour").guiTexture.color.a >= 0.5f)
			{
				fadingout = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}

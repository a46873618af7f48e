/*
 * Turns a slider position into a game count of 1 to 6 and stores it in the static games. The raw
 * position goes into valore, so games equals valore×5+1; for example, 0.6 gives 4. The slider is
 * read by exact float equality each frame. A position between the six steps matches no branch, and
 * the earlier values stay. The defaults of 3 and 0.4 match each other.
 */
using System;
using UnityEngine;

[Serializable]
public class Labelgames : MonoBehaviour
{
	[NonSerialized]
	public static int games = 3;

	[NonSerialized]
	public static float valore = 0.4f;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (((UISlider)GameObject.FindGameObjectWithTag("slidergames").GetComponent(typeof(UISlider))).sliderValue == 0)
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "1";
			games = 1;
			valore = 0;
		}
		if (((UISlider)GameObject.FindGameObjectWithTag("slidergames").GetComponent(typeof(UISlider))).sliderValue == 0.2f)
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "2";
			games = 2;
			valore = 0.2f;
		}
		if (((UISlider)GameObject.FindGameObjectWithTag("slidergames").GetComponent(typeof(UISlider))).sliderValue == 0.4f)
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "3";
			games = 3;
			valore = 0.4f;
		}
		if (((UISlider)GameObject.FindGameObjectWithTag("slidergames").GetComponent(typeof(UISlider))).sliderValue == 0.6f)
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "4";
			games = 4;
			valore = 0.6f;
		}
		if (((UISlider)GameObject.FindGameObjectWithTag("slidergames").GetComponent(typeof(UISlider))).sliderValue == 0.8f)
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "5";
			games = 5;
			valore = 0.8f;
		}
		if (((UISlider)GameObject.FindGameObjectWithTag("slidergames").GetComponent(typeof(UISlider))).sliderValue == 1)
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "6";
			games = 6;
			valore = 1;
		}
	}

	public virtual void Main()
	{
	}
}

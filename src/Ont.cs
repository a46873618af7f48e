/*
 * Mirrors an NGUI checkbox into the static tg. Awake sets the checkbox's starting state from tg,
 * and each Update copies isChecked back, so the choice outlives this object.
 */
using System;
using UnityEngine;

[Serializable]
public class Ont : MonoBehaviour
{
	[NonSerialized]
	public static bool tg;

	public Ont()
	{
	}

	public virtual void Awake()
	{
		bool flag = true;
		if (tg == flag)
		{
			((UICheckbox)GetComponent(typeof(UICheckbox))).startsChecked = true;
		}
		if (!tg)
		{
			((UICheckbox)GetComponent(typeof(UICheckbox))).startsChecked = false;
		}
	}

	public virtual void Update()
	{
		bool flag = true;
		if (((UICheckbox)GetComponent(typeof(UICheckbox))).isChecked == flag)
		{
			tg = true;
		}
		else
		{
			tg = false;
		}
	}

	public virtual void Main()
	{
	}
}

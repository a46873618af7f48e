/*
 * Mirrors an NGUI checkbox into the static th. Awake sets the checkbox's starting state from th,
 * and each Update copies isChecked back, so the choice outlives this object.
 */
using System;
using UnityEngine;

[Serializable]
public class Onv : MonoBehaviour
{
	[NonSerialized]
	public static bool th;

	public Onv()
	{
	}

	public virtual void Awake()
	{
		bool flag = true;
		if (th == flag)
		{
			((UICheckbox)GetComponent(typeof(UICheckbox))).startsChecked = true;
		}
		if (!th)
		{
			((UICheckbox)GetComponent(typeof(UICheckbox))).startsChecked = false;
		}
	}

	public virtual void Update()
	{
		bool flag = true;
		if (((UICheckbox)GetComponent(typeof(UICheckbox))).isChecked == flag)
		{
			th = true;
		}
		else
		{
			th = false;
		}
	}

	public virtual void Main()
	{
	}
}

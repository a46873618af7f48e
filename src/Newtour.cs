/*
 * A click activates the assigned check object through NGUITools.
 */
using System;
using UnityEngine;

[Serializable]
public class Newtour : MonoBehaviour
{
	public GameObject check;

	public Newtour()
	{
	}

	public virtual void OnClick()
	{
		NGUITools.SetActive(check, true);
	}

	public virtual void Main()
	{
	}
}

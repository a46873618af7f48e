/*
 * A click deactivates the assigned check object through NGUITools.
 */
using System;
using UnityEngine;

[Serializable]
public class No : MonoBehaviour
{
	public GameObject check;

	public No()
	{
	}

	public virtual void OnClick()
	{
		NGUITools.SetActive(check, false);
	}

	public virtual void Main()
	{
	}
}

/*
 * Empty behaviour: its Start and Update callbacks do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Stopm : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}

/*
 * Loads the named scene from Update on the first frame, so this object serves only as a redirect
 * into that scene.
 */
using System;
using UnityEngine;

[Serializable]
public class fw : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Application.LoadLevel("Tennis Single Serve1p");
	}

	public virtual void Main()
	{
	}
}

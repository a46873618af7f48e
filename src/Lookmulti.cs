/*
 * Turns this object in full 3D toward the ball, found lazily by name, while smooth is true.
 */
using System;
using UnityEngine;

[Serializable]
public class Lookmulti : MonoBehaviour
{
	public bool smooth;

	[NonSerialized]
	public static float damping = 1.5f;

	public GameObject ball;

	public Lookmulti()
	{
		smooth = true;
	}

	public virtual void LateUpdate()
	{
		// With no ball found, the target stays the current rotation, so the Slerp leaves it
		// unchanged.
		Quaternion quaternion = transform.rotation;
		if (smooth)
		{
			if (ball == null)
			{
				ball = GameObject.Find("Ball(Clone)");
			}
			if (ball != null)
			{
				quaternion = Quaternion.LookRotation(ball.transform.position - transform.position);
			}
			transform.rotation = Quaternion.Slerp(transform.rotation, quaternion, Time.deltaTime * damping);
		}
	}

	public virtual void Start()
	{
		// A rigidbody, if present, has its rotation frozen so physics does not undo the turn.
		if ((bool)rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
	}

	public virtual void Main()
	{
	}
}

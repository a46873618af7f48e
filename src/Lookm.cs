/*
 * Turns this object level toward the ball about the vertical axis.
 */
using System;
using UnityEngine;

[Serializable]
public class Lookm : MonoBehaviour
{
	public GameObject ball;

	[NonSerialized]
	public static int damping = 5;

	public virtual void LateUpdate()
	{
		// The ball is found by name only while the reference is null. If the ball is destroyed,
		// Unity's null check clears the reference, and the search runs again each frame until a
		// new ball exists.
		if (ball == null)
		{
			ball = GameObject.Find("Ball(Clone)");
		}
		if (ball != null)
		{
			Vector3 vector = ball.transform.position - transform.position;
			vector.y = 0;
			Quaternion quaternion = Quaternion.LookRotation(vector);
			transform.rotation = Quaternion.Slerp(transform.rotation, quaternion, Time.deltaTime * damping);
		}
	}

	public virtual void Main()
	{
	}
}

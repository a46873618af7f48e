/*
 * Stops the assigned ball's motion when an object tagged Ball enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class Netcollidertutorial : MonoBehaviour
{
	public GameObject ball;

	public Netcollidertutorial()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Ball")
		{
			ball.rigidbody.velocity = Vector3.zero;
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Stops the ball when it hits the net. From then on it disables the Player1 character controller
 * every frame, since playerstop stays true once set.
 */
using System;
using UnityEngine;

[Serializable]
public class Netcollider : MonoBehaviour
{
	public GameObject ball;

	public bool playerstop;

	public Netcollider()
	{
	}

	public virtual void Start()
	{
		playerstop = false;
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.transform.tag == "Ball")
		{
			playerstop = true;
			ball.rigidbody.velocity = Vector3.zero;
		}
	}

	public virtual void Update()
	{
		bool flag = true;
		if (playerstop == flag)
		{
			((CharacterController)GameObject.FindWithTag("Player1").GetComponent(typeof(CharacterController)))
				.enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}

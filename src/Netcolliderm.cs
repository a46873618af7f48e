/*
 * On the server only, stops the networked ball when it enters the net trigger. It sets Dentro0m or
 * Dentro1m rimbalzo to 2, depending on which Effetto flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class Netcolliderm : MonoBehaviour
{
	public Netcolliderm()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		bool flag = true;
		if (Network.isServer && other.tag == "Ball(Clone)")
		{
			GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = Vector3.zero;
			if (Effetto.colpita1 == flag)
			{
				Dentro0m.rimbalzo = 2;
			}
			if (Effetto.colpita0 == flag)
			{
				Dentro1m.rimbalzo = 2;
			}
		}
	}

	public virtual void Main()
	{
	}
}

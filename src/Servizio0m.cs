/*
 * Serves for the client in a networked match, with the same lancio steps 1, 2 and 3 as the local
 * serve but driven by Joystick0pm. Update runs serve1 each frame only on a client. On release it
 * plays serve1 on the Male00 player, enables Charge0m and sends the Serve RPC so the other peers
 * launch the ball. State 3 ends when Effetto.colpita0 turns true, which clears up and the pressed
 * flag.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Servizio0m : MonoBehaviour
{
	[NonSerialized]
	public static bool prima = true;

	[NonSerialized]
	public static bool serve = true;

	[NonSerialized]
	public static bool up = false;

	[NonSerialized]
	public static int lancio = 1;

	public GameObject ball;

	[NonSerialized]
	public static bool lunch = true;

	public virtual void Start()
	{
		GameObject.FindWithTag("Male00").animation["serve1"].speed = 2.8f;
		GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = false;
		this.collider.enabled = false;
		Charge1m.tiro = false;
		((CharacterController)base.GetComponent(typeof(CharacterController))).enabled = false;
	}

	public virtual void Update()
	{
		if (Network.isClient == true)
		{
			StartCoroutine(this.serve1());
			if (ball == null)
				this.ball = GameObject.FindWithTag("Ball(Clone)");
		}
	}

	public virtual IEnumerator serve1()
	{
		bool yes = true;
		if (Servizio0m.lancio == 1 && Joystick0pm.pressed == yes)
		{
			Servizio0m.lancio = 2;
		}
		if (Servizio0m.lancio == 2 && !Joystick0pm.pressed)
		{
			Servizio0m.up = true;
			Lookmulti.damping = 2.3f;
			Charge0m.anim0 = 9;
			GameObject.FindWithTag("Male00").animation.Play("serve1");
			if (!Onas.tf)
			{
				this.collider.enabled = true;
				// OthersBuffered runs Serve on every other peer, including ones that connect
				// later, but not on this one.
				this.networkView.RPC("Serve", RPCMode.OthersBuffered, new object[0]);
				((Charge0m)base.GetComponent(typeof(Charge0m))).enabled = true;
				Servizio0m.lancio = 3;
			}
			if (Onas.tf == yes)
			{
				((Charge0m)base.GetComponent(typeof(Charge0m))).enabled = true;
				// lancio stays 2 through the half-second wait while a new coroutine starts each
				// frame, so lunch limits the RPC to a single send.
				if (Servizio0m.lunch == yes)
				{
					this.networkView.RPC("Serve", RPCMode.OthersBuffered, new object[0]);
					Servizio0m.lunch = false;
				}
				yield return new WaitForSeconds(0.5f);
				this.collider.enabled = true;
				((Charge0m)base.GetComponent(typeof(Charge0m))).enabled = true;
				Joystick0pm.pressed = true;
				Servizio0m.lancio = 3;
			}
		}
		if (Servizio0m.lancio == 3 && Effetto.colpita0 == yes)
		{
			Servizio0m.up = false;
			Joystick0pm.pressed = false;
		}
	}

	[RPC]
	public virtual void Serve()
	{
		GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = true;
		Effetto.posball = 3;
		GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = new Vector3(0f, 5.7f, 0f);
	}

	public virtual void Main()
	{
	}
}

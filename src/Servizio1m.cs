/*
 * Serves for the server in a networked match, driven by Joystick1pm, with serve1 run each frame
 * only while this peer is the server. Unlike the client serve, it launches the ball itself: it
 * turns on gravity, sets Effetto.posball to 3, throws the ball straight up at 5.7 and enables
 * Charge1m. State 3 ends when Effetto.colpita1 turns true, which clears up and the pressed flag.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Servizio1m : MonoBehaviour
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
		GameObject.FindWithTag("Male01").animation["serve1"].speed = 2.8f;
		GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = false;
		this.collider.enabled = false;
		Charge1m.tiro = false;
		((CharacterController)base.GetComponent(typeof(CharacterController))).enabled = false;
	}

	public virtual void Update()
	{
		if (Network.isServer == true)
		{
			StartCoroutine(this.serve1());
			// serve1 throws the ball held in this field, which Update fills by tag whenever it is
			// null.
			if (ball == null)
				this.ball = GameObject.FindWithTag("Ball(Clone)");
		}
	}

	public virtual IEnumerator serve1()
	{
		bool yes = true;
		if (Servizio1m.lancio == 1 && Joystick1pm.pressed == yes)
		{
			Servizio1m.lancio = 2;
		}
		if (Servizio1m.lancio == 2 && !Joystick1pm.pressed)
		{
			Servizio1m.up = true;
			Lookmulti.damping = 2.3f;
			Charge1m.anim1 = 9;
			GameObject.FindWithTag("Male01").animation.Play("serve1");
			if (!Onas.tf)
			{
				this.collider.enabled = true;
				this.ball.rigidbody.useGravity = true;
				Effetto.posball = 3;
				this.ball.rigidbody.velocity = new Vector3(0f, 5.7f, 0f);
				((Charge1m)base.GetComponent(typeof(Charge1m))).enabled = true;
				Servizio1m.lancio = 3;
			}
			if (Onas.tf == yes)
			{
				((Charge1m)base.GetComponent(typeof(Charge1m))).enabled = true;
				// lunch limits the launch to one while lancio stays 2 for the half-second wait.
				if (Servizio1m.lunch == yes)
				{
					this.ball.rigidbody.useGravity = true;
					Effetto.posball = 3;
					this.ball.rigidbody.velocity = new Vector3(0f, 5.7f, 0f);
					Servizio1m.lunch = false;
				}
				yield return new WaitForSeconds(0.5f);
				this.collider.enabled = true;
				((Charge1m)base.GetComponent(typeof(Charge1m))).enabled = true;
				Joystick1pm.pressed = true;
				Servizio1m.lancio = 3;
			}
		}
		if (Servizio1m.lancio == 3 && Effetto.colpita1 == yes)
		{
			Servizio1m.up = false;
			Joystick1pm.pressed = false;
		}
	}

	public virtual void Main()
	{
	}
}

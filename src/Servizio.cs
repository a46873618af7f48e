/*
 * Runs the player's serve as a small state machine kept in the static lancio. In state 1 it waits
 * for a press once Cameramotion.stopfilm is set, and state 2 waits for the release. The release
 * shows the bar, slows time, plays the serve animation and tosses the ball, then moves to 3.
 * Update starts a fresh serve1 coroutine every frame, so each coroutine reads the shared statics
 * and moves the state one step at most. In state 3, up is cleared once Interact.colpita1 turns
 * true.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Servizio : MonoBehaviour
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

	public GameObject male;

	[NonSerialized]
	public static bool lunch = true;

	public GameObject bar;

	public virtual void Start()
	{
		NGUITools.SetActive(this.bar, false);
		this.male = GameObject.FindWithTag("Male00");
		Interact.colpita0 = false;
		Interact.colpita1 = false;
		// Statics keep their values across scene loads, so Start resets the serve to step 1 and
		// rearms the one-shot toss through lunch.
		Servizio.serve = true;
		Servizio.lancio = 1;
		Servizio.lunch = true;
		if (Application.loadedLevelName == "Tennis Help")
		{
			Cameramotion.stopfilm = true;
		}
		this.male.animation["serve"].speed = 1.9f;
		// The ball hangs in place until the toss turns gravity on.
		this.ball.rigidbody.useGravity = false;
		Charge1.tiro = false;
		((CharacterController)base.GetComponent(typeof(CharacterController))).enabled = false;
	}

	public virtual void Update()
	{
		if(male == null) {
			this.male = GameObject.FindWithTag("Male00");
			this.male.animation["serve"].speed = 1.9f;
		}
		StartCoroutine(this.serve1());
	}

	public virtual IEnumerator serve1()
	{
		bool yes = true;
		if (Servizio.lancio == 1 && Cameramotion.stopfilm == yes && Joystick1.pressed == yes)
		{
			Servizio.lancio = 2;
		}
		if (Servizio.lancio == 2 && !Joystick1.pressed)
		{
			NGUITools.SetActive(this.bar, true);
			Servizio.up = true;
			Look.damping = 3;
			Time.timeScale = 0.6f;
			this.male.animation.Play("serve");
			if (!Onas.tf)
			{
				if (PlayerPrefs.GetInt("Camera") != 0)
				{
					Look.target = GameObject.FindWithTag("Ball");
				}
				yield return new WaitForSeconds(0.1f);
				this.ball.rigidbody.useGravity = true;
				if (Servizio.lunch == yes)
				{
					this.ball.rigidbody.velocity = new Vector3(0.2f, 6.2f, -0.5f);
					Servizio.lunch = false;
				}
				((Charge1)base.GetComponent(typeof(Charge1))).enabled = true;
				Servizio.lancio = 3;
			}
			// lancio stays 2 until the first coroutine's wait ends (0.1 s, or about 0.94 s with
			// Onas.tf set), so coroutines started on later frames also enter these branches; lunch
			// lets only the first of them set the toss velocity.
			if (Onas.tf == yes)
			{
				if (PlayerPrefs.GetInt("Camera") != 0)
				{
					Look.target = GameObject.FindWithTag("Ball");
				}
				((Charge1)base.GetComponent(typeof(Charge1))).enabled = false;
				yield return new WaitForSeconds(0.1f);
				this.ball.rigidbody.useGravity = true;
				if (Servizio.lunch == yes)
				{
					this.ball.rigidbody.velocity = new Vector3(0.2f, 6.2f, -0.5f);
					Servizio.lunch = false;
				}
				yield return new WaitForSeconds(0.84f);
				((Charge1)base.GetComponent(typeof(Charge1))).enabled = true;
				Servizio.lancio = 3;
			}
		}
		if (Servizio.lancio == 3 && Interact.colpita1 == yes)
		{
			Servizio.up = false;
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Watches one half of a single-player court for ball bounces and ends the point on the second one,
 * crediting Dentro0.counter0. Update polls the shared static count. When the count hits two,
 * Update calls stop to disable both players, the In and Out colliders and the serve state, then
 * starts loadlevel to show the scoreboard and load the next scene. Its stop and loadlevel have the
 * same steps as Dentro0's. Both read the same static counters, so whichever half ends the point,
 * the next scene is chosen the same way.
 */
using System;
using UnityEngine;

[Serializable]
public class Dentro1 : MonoBehaviour
{
	public AudioSource audio1;

	public AudioSource audio2;

	public GameObject fault;

	public GameObject scoreboard;

	public GameObject player0;

	public GameObject player1;

	public GameObject in0;

	public GameObject in1;

	public GameObject ins;

	public GameObject[] outs;

	public GameObject scndserve;

	public bool ballstop;

	public AsyncOperation op;

	/// <summary>
	/// Shared by every instance of this class, and zeroed by stop here and in Dentro0 when any
	/// point ends.
	/// </summary>
	[NonSerialized]
	public static int rimbalzo;

	/// <summary>
	/// Only Dentro0.Update increments this; the sum with Dentro0.counter0 drives the tiebreak scene
	/// rotation.
	/// </summary>
	[NonSerialized]
	public static int counter1;

	/// <summary>
	/// The Out colliders are collected and ballstop reset immediately; the animation settings are
	/// applied one second later.
	/// </summary>
	public virtual System.Collections.IEnumerator Start()
	{
		outs = GameObject.FindGameObjectsWithTag("Out");
		ballstop = false;
		yield return new WaitForSeconds(1);
		// Putting the clips on layer 2 lets them override animations on lower layers of the legacy
		// Animation component.
		GameObject.FindWithTag("Male00").animation["esultanza"].layer = 2;
		GameObject.FindWithTag("Male01").animation["esultanza"].layer = 2;
		GameObject.FindWithTag("Male00").animation["fermo"].layer = 2;
		GameObject.FindWithTag("Male01").animation["fermo"].layer = 2;
		// At speed 1.2, a clip of 3 seconds finishes in 2.5 seconds.
		GameObject.FindWithTag("Male00").animation["esultanza"].speed = 1.2f;
		GameObject.FindWithTag("Male01").animation["esultanza"].speed = 1.2f;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Counts only objects tagged "Ball", and only until stop sets ballstop.
		if (other.tag == "Ball" && !ballstop)
		{
			rimbalzo++;
		}
	}

	// A second bounce in this half: the point goes to the other side.
	public virtual void Update()
	{
		// The reset inside stop is what keeps this from firing again next frame; remove it and
		// Dentro0.counter0 would grow every frame.
		if (rimbalzo >= 2)
		{
			Dentro0.counter0++;
			stop();
			StartCoroutine(loadlevel());
		}
	}

	/// <summary>
	/// Halts play by disabling player input, charge, character movement and AI, stopping both
	/// characters' animations and switching off the In and Out colliders. It then clears the
	/// per-point state so the next serve starts fresh.
	/// </summary>
	public virtual void stop()
	{
		((FirstPersonControl)player1.GetComponent(typeof(FirstPersonControl))).enabled = false;
		Cameramotion.stopfilm = true;
		Look.target = GameObject.FindWithTag("Player0");
		((Charge1)player1.GetComponent(typeof(Charge1))).enabled = false;
		((CharacterController)player1.GetComponent(typeof(CharacterController))).enabled = false;
		GameObject.FindWithTag("Male00").animation.Stop();
		GameObject.FindWithTag("Male01").animation.Stop();
		((AI)player0.GetComponent(typeof(AI))).enabled = false;
		Charge1.tiro = false;
		ballstop = true;
		// With these colliders off, no trigger can add a bounce between the end of the point and
		// the scene load.
		player0.collider.enabled = false;
		Charge1.colliderok = false;
		in0.collider.enabled = false;
		in1.collider.enabled = false;
		ins.collider.enabled = false;
		foreach (GameObject up in outs)
		{
			up.collider.enabled = false;
		}
		// Clears the counts of all three bounce zones, so a bounce left in another half cannot
		// carry into the next point.
		Dentro0.rimbalzo = 0;
		rimbalzo = 0;
		DentroS.rimbalzo = 0;
		Interact.colpita0 = false;
		Interact.colpita1 = false;
		// Returns both serve scripts to the serving state.
		Servizio.serve = true;
		Servizio.lancio = 1;
		Servizio.lunch = true;
		Servizio0.serve = true;
		Servizio0.lunch = true;
		Servizio0.lancio = true;
		DentroS.entrata = false;
	}

	/// <summary>
	/// The Fermapulsanti flag lets only one call through per scene, so if both halves end a point,
	/// only one load sequence runs.
	/// </summary>
	public virtual System.Collections.IEnumerator loadlevel()
	{
		// Always true; "== flag" below just means the value is true.
		bool flag = true;
		if (!Fermapulsanti.fermapulsanti)
		{
			Fermapulsanti.fermapulsanti = true;
			// The next point begins with a first serve.
			Servizio.prima = true;
			Servizio0.prima = true;
			yield return new WaitForSeconds(1);
			((Score)scoreboard.GetComponent(typeof(Score))).enabled = true;
			yield return new WaitForSeconds(3);
			// Outside a tiebreak: from 0p or 0ps the next scene is 1p, and 1p and 1ps swap each
			// point.
			if (Score.onservice == flag && !Score.tiebreak)
			{
				if (Application.loadedLevelName == "Tennis Single Serve0p")
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
				if (Application.loadedLevelName == "Tennis Single Serve0ps")
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
				if (Application.loadedLevelName == "Tennis Single Serve1p")
				{
					Application.LoadLevel("Tennis Single Serve1ps");
				}
				if (Application.loadedLevelName == "Tennis Single Serve1ps")
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
			}
			// From 1p or 1ps the next scene is 0p, and 0p and 0ps swap; Servizio0.serve is set
			// before every load here.
			if (!Score.onservice && !Score.tiebreak)
			{
				if (Application.loadedLevelName == "Tennis Single Serve1p")
				{
					Servizio0.serve = true;
					Application.LoadLevel("Tennis Single Serve0p");
				}
				if (Application.loadedLevelName == "Tennis Single Serve1ps")
				{
					Servizio0.serve = true;
					Application.LoadLevel("Tennis Single Serve0p");
				}
				if (Application.loadedLevelName == "Tennis Single Serve0p")
				{
					Servizio0.serve = true;
					Application.LoadLevel("Tennis Single Serve0ps");
				}
				if (Application.loadedLevelName == "Tennis Single Serve0ps")
				{
					Servizio0.serve = true;
					Application.LoadLevel("Tennis Single Serve0p");
				}
			}
			// In a tiebreak, the total points, including the one just credited, pick the scene in
			// the repeating order 1p, 0ps, 0p, 1ps. A total of 6 lands on 0p.
			if (Score.onservice == flag && Score.tiebreak == flag)
			{
				if (Dentro0.counter0 + counter1 == 0)
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
				if (Dentro0.counter0 + counter1 == 1)
				{
					Application.LoadLevel("Tennis Single Serve0ps");
				}
				if (Dentro0.counter0 + counter1 == 2)
				{
					Application.LoadLevel("Tennis Single Serve0p");
				}
				if (Dentro0.counter0 + counter1 == 3)
				{
					Application.LoadLevel("Tennis Single Serve1ps");
				}
				if (Dentro0.counter0 + counter1 == 4)
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
				if (Dentro0.counter0 + counter1 == 5)
				{
					Application.LoadLevel("Tennis Single Serve0ps");
				}
				if (Dentro0.counter0 + counter1 == 6)
				{
					Application.LoadLevel("Tennis Single Serve0p");
				}
				if (Dentro0.counter0 + counter1 == 7)
				{
					Application.LoadLevel("Tennis Single Serve1ps");
				}
				if (Dentro0.counter0 + counter1 == 8)
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
				if (Dentro0.counter0 + counter1 == 9)
				{
					Application.LoadLevel("Tennis Single Serve0ps");
				}
				if (Dentro0.counter0 + counter1 == 10)
				{
					Application.LoadLevel("Tennis Single Serve0p");
				}
				if (Dentro0.counter0 + counter1 == 11)
				{
					Application.LoadLevel("Tennis Single Serve1ps");
				}
				if (Dentro0.counter0 + counter1 == 12)
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
				if (Dentro0.counter0 + counter1 == 13)
				{
					Application.LoadLevel("Tennis Single Serve0ps");
				}
				if (Dentro0.counter0 + counter1 == 14)
				{
					Application.LoadLevel("Tennis Single Serve0p");
				}
				if (Dentro0.counter0 + counter1 == 15)
				{
					Application.LoadLevel("Tennis Single Serve1ps");
				}
				if (Dentro0.counter0 + counter1 == 16)
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
				if (Dentro0.counter0 + counter1 == 17)
				{
					Application.LoadLevel("Tennis Single Serve0ps");
				}
				if (Dentro0.counter0 + counter1 == 18)
				{
					Application.LoadLevel("Tennis Single Serve0p");
				}
				if (Dentro0.counter0 + counter1 == 19)
				{
					Application.LoadLevel("Tennis Single Serve1ps");
				}
				if (Dentro0.counter0 + counter1 == 20)
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
				if (Dentro0.counter0 + counter1 == 21)
				{
					Application.LoadLevel("Tennis Single Serve0ps");
				}
				if (Dentro0.counter0 + counter1 == 22)
				{
					Application.LoadLevel("Tennis Single Serve0p");
				}
				if (Dentro0.counter0 + counter1 == 23)
				{
					Application.LoadLevel("Tennis Single Serve1ps");
				}
				if (Dentro0.counter0 + counter1 == 24)
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
				// The array repeats that order, so total % 4 continues it: 25 % 4 = 1 gives 0ps.
				if (Dentro0.counter0 + counter1 > 24)
				{
					Application.LoadLevel(new[] { "Tennis Single Serve1p", "Tennis Single Serve0ps", "Tennis Single Serve0p", "Tennis Single Serve1ps" }[(Dentro0.counter0 + counter1) % 4]);
				}
			}
			// The same rotation started two steps later: 0p, 1ps, 1p, 0ps.
			if (!Score.onservice && Score.tiebreak == flag)
			{
				if (Dentro0.counter0 + counter1 == 0)
				{
					Application.LoadLevel("Tennis Single Serve0p");
				}
				if (Dentro0.counter0 + counter1 == 1)
				{
					Application.LoadLevel("Tennis Single Serve1ps");
				}
				if (Dentro0.counter0 + counter1 == 2)
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
				if (Dentro0.counter0 + counter1 == 3)
				{
					Application.LoadLevel("Tennis Single Serve0ps");
				}
				if (Dentro0.counter0 + counter1 == 4)
				{
					Application.LoadLevel("Tennis Single Serve0p");
				}
				if (Dentro0.counter0 + counter1 == 5)
				{
					Application.LoadLevel("Tennis Single Serve1ps");
				}
				if (Dentro0.counter0 + counter1 == 6)
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
				if (Dentro0.counter0 + counter1 == 7)
				{
					Application.LoadLevel("Tennis Single Serve0ps");
				}
				if (Dentro0.counter0 + counter1 == 8)
				{
					Application.LoadLevel("Tennis Single Serve0p");
				}
				if (Dentro0.counter0 + counter1 == 9)
				{
					Application.LoadLevel("Tennis Single Serve1ps");
				}
				if (Dentro0.counter0 + counter1 == 10)
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
				if (Dentro0.counter0 + counter1 == 11)
				{
					Application.LoadLevel("Tennis Single Serve0ps");
				}
				if (Dentro0.counter0 + counter1 == 12)
				{
					Application.LoadLevel("Tennis Single Serve0p");
				}
				if (Dentro0.counter0 + counter1 == 13)
				{
					Application.LoadLevel("Tennis Single Serve1ps");
				}
				if (Dentro0.counter0 + counter1 == 14)
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
				if (Dentro0.counter0 + counter1 == 15)
				{
					Application.LoadLevel("Tennis Single Serve0ps");
				}
				if (Dentro0.counter0 + counter1 == 16)
				{
					Application.LoadLevel("Tennis Single Serve0p");
				}
				if (Dentro0.counter0 + counter1 == 17)
				{
					Application.LoadLevel("Tennis Single Serve1ps");
				}
				if (Dentro0.counter0 + counter1 == 18)
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
				if (Dentro0.counter0 + counter1 == 19)
				{
					Application.LoadLevel("Tennis Single Serve0ps");
				}
				if (Dentro0.counter0 + counter1 == 20)
				{
					Application.LoadLevel("Tennis Single Serve0p");
				}
				if (Dentro0.counter0 + counter1 == 21)
				{
					Application.LoadLevel("Tennis Single Serve1ps");
				}
				if (Dentro0.counter0 + counter1 == 22)
				{
					Application.LoadLevel("Tennis Single Serve1p");
				}
				if (Dentro0.counter0 + counter1 == 23)
				{
					Application.LoadLevel("Tennis Single Serve0ps");
				}
				if (Dentro0.counter0 + counter1 == 24)
				{
					Application.LoadLevel("Tennis Single Serve0p");
				}
				if (Dentro0.counter0 + counter1 > 24)
				{
					// 28 % 4 = 0 selects 0p, the scene for totals 0, 4, 8 and so on.
					Application.LoadLevel(new[] { "Tennis Single Serve0p", "Tennis Single Serve1ps", "Tennis Single Serve1p", "Tennis Single Serve0ps" }[(Dentro0.counter0 + counter1) % 4]);
				}
			}
		}
	}
}

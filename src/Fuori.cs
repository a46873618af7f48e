/*
 * Referees a single-player point: when a hit ball enters an out trigger, it freezes play through
 * stop, then either reloads the same scene for a second serve or credits the point and picks the
 * next serve scene in loadlevel. It reads and resets static state kept by the hit, court and serve
 * scripts (Interact, Dentro0/1/S, Servizio/Servizio0), so any value a call needs must be copied
 * before stop clears it. ballstop and Fermapulsanti.fermapulsanti keep an out and a scene change
 * from being handled twice.
 */
using UnityEngine;
using System.Collections;

public class Fuori : MonoBehaviour
{
	public AudioSource audio1;
	public AudioSource audio2;
	public AudioSource audio3;
	public AudioSource audio4;
	public GameObject fault;
	public GameObject scoreboard;
	public GameObject player0;
	public GameObject player1;
	public GameObject in0;
	public GameObject in1;
	public GameObject ins;
	/// <summary>
	/// Every object tagged Out, gathered in Start; stop turns off all their colliders so no further
	/// out can fire in this scene.
	/// </summary>
	public GameObject[] outs;
	public GameObject scndserve;
	/// <summary>
	/// Set by stop; while true, OnTriggerEnter ignores the ball. Only Start clears it, so it resets
	/// once per scene load.
	/// </summary>
	public bool ballstop;
	public AsyncOperation op;
	
	
	public IEnumerator Start () 
	{
		outs = GameObject.FindGameObjectsWithTag ("Out");
		ballstop = false;
		yield return new WaitForSeconds (1);
		// Layer 2 gives these clips priority over clips on lower layers when they play together;
		// the celebration clip also runs at 1.2 times normal speed.
		GameObject.FindWithTag("Male00").animation["esultanza"].layer = 2;
		GameObject.FindWithTag("Male01").animation["esultanza"].layer = 2;
		GameObject.FindWithTag("Male00").animation["fermo"].layer = 2;
		GameObject.FindWithTag("Male01").animation["fermo"].layer = 2;
		GameObject.FindWithTag("Male00").animation["esultanza"].speed = 1.2f;
		GameObject.FindWithTag("Male01").animation["esultanza"].speed = 1.2f;
	}
	
	// A ball out after a hit: a serve out is a fault (on the first serve the second-serve path);
	// otherwise the hitter loses the point, unless the ball had bounced in first (then the other
	// side missed it). A ball nobody has hit yet (the toss) is not called.
	public void OnTriggerEnter (Collider other)
	{
		if(other.tag == "Ball" && !ballstop && (Interact.colpita0 || Interact.colpita1))
		{
			// Copied before stop, which clears the hit flags, the bounce counts and
			// DentroS.entrata; read after it, they would always be false or zero.
			bool colpita1 = Interact.colpita1;
			// The ball counts as a serve until DentroS.entrata marks it as having entered the
			// service box.
			bool serve = !DentroS.entrata;
			bool prima = colpita1 ? Servizio.prima : Servizio0.prima;
			// The bounce that matters is on the other half: player 1's shot is checked against
			// Dentro0, player 0's against Dentro1.
			bool dentro = colpita1 ? Dentro0.rimbalzo > 0 : Dentro1.rimbalzo > 0;
			stop();
			// The fault object is shown for every serve out, first or second; only a first serve
			// also takes the second-serve path.
			if(serve) fault.SetActive(true);
			if(serve && prima)
			{
				scndserve.SetActive(true);
				StartCoroutine(colpita1 ? secondserve1() : secondserve0());
			}
			else
			{
				// Worked cases: player 1 hits and nothing bounced in (true != false) gives
				// counter0; player 1 hits after a bounce on Dentro0 (true == true) gives counter1;
				// player 0 hits with no bounce (false == false) gives counter1.
				if(colpita1 == dentro) Dentro1.counter1++; else Dentro0.counter0++;
				StartCoroutine(loadlevel());
			}
		}
	}
	
	/// <summary>
	/// Freezes the point: turns off player 1's movement, charging and controller, player 0's AI,
	/// the camera motion and every court collider, then returns hit flags, bounce counts and both
	/// servers' serve state to their start values.
	/// </summary>
	public void stop () 
	{
		player1.GetComponent<FirstPersonControl>().enabled = false;
		Cameramotion.stopfilm = true;
		Look.target = GameObject.FindWithTag("Player0");
		player1.GetComponent<Charge1>().enabled = false;
		player1.GetComponent<CharacterController>().enabled = false;
		GameObject.FindWithTag("Male00").animation.Stop();
		GameObject.FindWithTag("Male01").animation.Stop();
		player0.GetComponent<AI>().enabled = false;
		Charge1.tiro = false;
		// Set here so any later out trigger in this scene is ignored.
		ballstop = true;
		player0.collider.enabled = false;
		Charge1.colliderok = false;
		in0.collider.enabled = false;
		in1.collider.enabled = false;
		ins.collider.enabled = false;
		foreach(GameObject up in outs)up.collider.enabled = false;
		Dentro0.rimbalzo = 0;
		Dentro1.rimbalzo = 0;
		DentroS.rimbalzo = 0;
		Interact.colpita0 = false;
		Interact.colpita1 = false;
		Servizio.serve = true;
		Servizio.lancio = 1;
		Servizio.lunch = true;
		Servizio0.serve = true;
		Servizio0.lunch = true;
		Servizio0.lancio = true;
		DentroS.entrata = false;
	}
	
	/// <summary>
	/// Marks player 1's next serve as the second, waits 2 s, plays audio1 at a pitch equal to
	/// Time.timeScale, and after 2 s more reloads the current scene. Servizio.prima is static, so
	/// the false value lasts past the reload.
	/// </summary>
	public IEnumerator secondserve1 ()
	{	
		Servizio.prima = false;
		yield return new WaitForSeconds (2);
		audio1.pitch = Time.timeScale;
		audio1.Play();
		yield return new WaitForSeconds (2);
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	/// <summary>
	/// Same sequence as secondserve1 for the player-0 server, through Servizio0.prima.
	/// </summary>
	public IEnumerator secondserve0 ()
	{	
		Servizio0.prima = false;
		yield return new WaitForSeconds (2);
		audio1.pitch = Time.timeScale;
		audio1.Play();
		yield return new WaitForSeconds (2);
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	/// <summary>
	/// Sets both first-serve flags back to true, enables the Score component after 1 s, and after 3
	/// s more chooses the next scene from Score.onservice and Score.tiebreak. While the
	/// Fermapulsanti flag stays set, another call does nothing.
	/// </summary>
	public IEnumerator loadlevel () 
	{
		bool z = true;
		if(Fermapulsanti.fermapulsanti == false)
		{
			Fermapulsanti.fermapulsanti = true;
			Servizio.prima = true;
			Servizio0.prima = true;
			
			yield return new WaitForSeconds (1);
			scoreboard.GetComponent<Score>().enabled = true;
			yield return new WaitForSeconds (3);
			// Outside a tie-break the next scene depends on the current one: Serve0p and Serve0ps
			// lead to Serve1p, while Serve1p and Serve1ps alternate.
			if (Score.onservice == z && Score.tiebreak == false)
			{
				if(Application.loadedLevelName == "Tennis Single Serve0p")Application.LoadLevel("Tennis Single Serve1p");
				if(Application.loadedLevelName == "Tennis Single Serve0ps")Application.LoadLevel("Tennis Single Serve1p");
				if(Application.loadedLevelName == "Tennis Single Serve1p")Application.LoadLevel("Tennis Single Serve1ps");
				if(Application.loadedLevelName == "Tennis Single Serve1ps")Application.LoadLevel("Tennis Single Serve1p");
			}
			
			// Servizio0.serve is set before each load so the player-0 server is ready to serve;
			// Serve1p and Serve1ps lead to Serve0p, while Serve0p and Serve0ps alternate.
			if (Score.onservice == false && Score.tiebreak == false)
			{
				if(Application.loadedLevelName == "Tennis Single Serve1p"){Servizio0.serve = true;Application.LoadLevel("Tennis Single Serve0p");}
				if(Application.loadedLevelName == "Tennis Single Serve1ps"){Servizio0.serve = true;Application.LoadLevel("Tennis Single Serve0p");}
				if(Application.loadedLevelName == "Tennis Single Serve0p"){Servizio0.serve = true;Application.LoadLevel("Tennis Single Serve0ps");}
				if(Application.loadedLevelName == "Tennis Single Serve0ps"){Servizio0.serve = true;Application.LoadLevel("Tennis Single Serve0p");}
			}
			// In a tie-break the scene follows the points played, counter0 + counter1, in a cycle
			// of four: 1p, 0ps, 0p, 1ps. Example: 6 points gives 6 % 4 = 2, Serve0p; past 24 the
			// cycle is indexed directly, so 25 gives index 1, Serve0ps. The serving number thus
			// changes after the first point, then every two points.
			if (Score.onservice == z && Score.tiebreak == z) 
			{
				if (Dentro0.counter0 + Dentro1.counter1 == 0)Application.LoadLevel("Tennis Single Serve1p");
				if (Dentro0.counter0 + Dentro1.counter1 == 1)Application.LoadLevel("Tennis Single Serve0ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 2)Application.LoadLevel("Tennis Single Serve0p");
				if (Dentro0.counter0 + Dentro1.counter1 == 3)Application.LoadLevel("Tennis Single Serve1ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 4)Application.LoadLevel("Tennis Single Serve1p");
				if (Dentro0.counter0 + Dentro1.counter1 == 5)Application.LoadLevel("Tennis Single Serve0ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 6)Application.LoadLevel("Tennis Single Serve0p");
				if (Dentro0.counter0 + Dentro1.counter1 == 7)Application.LoadLevel("Tennis Single Serve1ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 8)Application.LoadLevel("Tennis Single Serve1p");
				if (Dentro0.counter0 + Dentro1.counter1 == 9)Application.LoadLevel("Tennis Single Serve0ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 10)Application.LoadLevel("Tennis Single Serve0p");
				if (Dentro0.counter0 + Dentro1.counter1 == 11)Application.LoadLevel("Tennis Single Serve1ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 12)Application.LoadLevel("Tennis Single Serve1p");
				if (Dentro0.counter0 + Dentro1.counter1 == 13)Application.LoadLevel("Tennis Single Serve0ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 14)Application.LoadLevel("Tennis Single Serve0p");
				if (Dentro0.counter0 + Dentro1.counter1 == 15)Application.LoadLevel("Tennis Single Serve1ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 16)Application.LoadLevel("Tennis Single Serve1p");
				if (Dentro0.counter0 + Dentro1.counter1 == 17)Application.LoadLevel("Tennis Single Serve0ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 18)Application.LoadLevel("Tennis Single Serve0p");
				if (Dentro0.counter0 + Dentro1.counter1 == 19)Application.LoadLevel("Tennis Single Serve1ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 20)Application.LoadLevel("Tennis Single Serve1p");
				if (Dentro0.counter0 + Dentro1.counter1 == 21)Application.LoadLevel("Tennis Single Serve0ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 22)Application.LoadLevel("Tennis Single Serve0p");
				if (Dentro0.counter0 + Dentro1.counter1 == 23)Application.LoadLevel("Tennis Single Serve1ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 24)Application.LoadLevel("Tennis Single Serve1p");
				if (Dentro0.counter0 + Dentro1.counter1 > 24)Application.LoadLevel(new[] { "Tennis Single Serve1p", "Tennis Single Serve0ps", "Tennis Single Serve0p", "Tennis Single Serve1ps" }[(Dentro0.counter0 + Dentro1.counter1) % 4]);
			}
			// The same cycle for the other starting server: 0p, 1ps, 1p, 0ps; 6 points played
			// gives index 2, Serve1p.
			if (Score.onservice == false && Score.tiebreak == z) 
			{
				if (Dentro0.counter0 + Dentro1.counter1 == 0)Application.LoadLevel("Tennis Single Serve0p");
				if (Dentro0.counter0 + Dentro1.counter1 == 1)Application.LoadLevel("Tennis Single Serve1ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 2)Application.LoadLevel("Tennis Single Serve1p");
				if (Dentro0.counter0 + Dentro1.counter1 == 3)Application.LoadLevel("Tennis Single Serve0ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 4)Application.LoadLevel("Tennis Single Serve0p");
				if (Dentro0.counter0 + Dentro1.counter1 == 5)Application.LoadLevel("Tennis Single Serve1ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 6)Application.LoadLevel("Tennis Single Serve1p");
				if (Dentro0.counter0 + Dentro1.counter1 == 7)Application.LoadLevel("Tennis Single Serve0ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 8)Application.LoadLevel("Tennis Single Serve0p");
				if (Dentro0.counter0 + Dentro1.counter1 == 9)Application.LoadLevel("Tennis Single Serve1ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 10)Application.LoadLevel("Tennis Single Serve1p");
				if (Dentro0.counter0 + Dentro1.counter1 == 11)Application.LoadLevel("Tennis Single Serve0ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 12)Application.LoadLevel("Tennis Single Serve0p");
				if (Dentro0.counter0 + Dentro1.counter1 == 13)Application.LoadLevel("Tennis Single Serve1ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 14)Application.LoadLevel("Tennis Single Serve1p");
				if (Dentro0.counter0 + Dentro1.counter1 == 15)Application.LoadLevel("Tennis Single Serve0ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 16)Application.LoadLevel("Tennis Single Serve0p");
				if (Dentro0.counter0 + Dentro1.counter1 == 17)Application.LoadLevel("Tennis Single Serve1ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 18)Application.LoadLevel("Tennis Single Serve1p");
				if (Dentro0.counter0 + Dentro1.counter1 == 19)Application.LoadLevel("Tennis Single Serve0ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 20)Application.LoadLevel("Tennis Single Serve0p");
				if (Dentro0.counter0 + Dentro1.counter1 == 21)Application.LoadLevel("Tennis Single Serve1ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 22)Application.LoadLevel("Tennis Single Serve1p");
				if (Dentro0.counter0 + Dentro1.counter1 == 23)Application.LoadLevel("Tennis Single Serve0ps");
				if (Dentro0.counter0 + Dentro1.counter1 == 24)Application.LoadLevel("Tennis Single Serve0p");
				if (Dentro0.counter0 + Dentro1.counter1 > 24)Application.LoadLevel(new[] { "Tennis Single Serve0p", "Tennis Single Serve1ps", "Tennis Single Serve1p", "Tennis Single Serve0ps" }[(Dentro0.counter0 + Dentro1.counter1) % 4]);
			}
			yield break;
		}			
		
	}
	
}

using UnityEngine;
using System.Collections;

public class Fuorim : MonoBehaviour {
	
	public AudioSource audio1;
	public AudioSource audio2;
	public AudioSource audio3;
	public AudioSource audio4;
	public GameObject[] outs;
	public GameObject in0;
	public GameObject in1;
	public GameObject ins;
	public bool ballstop;
	
	
	
	// Use this for initialization
	public void Start () 
	{
		outs = GameObject.FindGameObjectsWithTag ("Out");
		ins = GameObject.FindWithTag("InS");
		in0 = GameObject.FindWithTag("In0");
		in1 = GameObject.FindWithTag("In1");
		ballstop = false;
	}

	public void sendposition () 
	{
		Effetto.posball = 2;
	}
	
	// The referee, on the server: a hit ball that lands out gives the point to the other side, or
	// to the hitter if it bounced in first; landing here before a serve went into the box is a
	// fault, as in Dentro0m.
	public void OnTriggerEnter (Collider other)
	{
		if(Network.isServer && other.tag == "Ball(Clone)" && !ballstop && (Effetto.colpita0 || Effetto.colpita1))
		{
			sendposition();
			bool p1 = Effetto.colpita1;
			bool first = p1 ? Servizio1m.prima : Servizio0m.prima;
			bool bounced = (p1 ? Dentro1m.rimbalzo : Dentro0m.rimbalzo) + DentroSm.rimbalzo > 0;
			if(!DentroSm.entrata && first)
			{
				stop();
				StartCoroutine(p1 ? secondserve1() : secondserve0());
				return;
			}
			if(p1 == (bounced && DentroSm.entrata)) Dentro1m.counter1++; else Dentro0m.counter0++;
			stop();
			StartCoroutine(loadlevel());
		}
	}
	
	public void stop () 
	{
		ballstop = true;
		
		GameObject.FindWithTag("Player0m(Clone)").GetComponent<Interactm>().st();
		
		if(Network.isClient)
		{
			
			GameObject.FindWithTag("Player0m(Clone)").GetComponent<CharacterController>().enabled = false;
			GameObject.FindWithTag("Player0m(Clone)").GetComponent<Charge0m>().enabled = false;
			GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;
			Charge0m.tiro = false;
		}
		if(Network.isServer)
		{
			
			GameObject.FindWithTag("Player1m(Clone)").GetComponent<CharacterController>().enabled = false;
			GameObject.FindWithTag("Player1m(Clone)").GetComponent<Charge1m>().enabled = false;
			GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;
			Charge1m.tiro = false;
		}
		GameObject.FindWithTag("In0").collider.enabled = false;
		GameObject.FindWithTag("In1").collider.enabled = false;
		GameObject.FindWithTag("InS").collider.enabled = false;
		foreach(GameObject up in outs)up.collider.enabled = false;
		Dentro0m.rimbalzo = 0;
		Dentro1m.rimbalzo = 0;
		DentroSm.rimbalzo = 0;
		Effetto.colpita0 = false;
		Effetto.colpita1 = false;
		Servizio1m.serve = true;
		Servizio0m.serve = true;
		DentroSm.entrata = false;
	}
	
	// A first serve missed the box: the server tells the client (Interactm faulted and
	// secondserve1/0) and, after the same 2 s, both open the serve scene again for the second serve.
	public IEnumerator secondserve1 ()
	{	
		Servizio1m.prima = false;
		GameObject.FindWithTag("Player0m(Clone)").GetComponent<Interactm>().fault();
		GameObject.FindWithTag("Player0m(Clone)").GetComponent<Interactm>().ss1();
		yield return new WaitForSeconds (2);
		Servizio1m.serve = true;
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	public IEnumerator secondserve0 ()
	{
		Servizio0m.prima = false;
		GameObject.FindWithTag("Player0m(Clone)").GetComponent<Interactm>().fault();
		GameObject.FindWithTag("Player0m(Clone)").GetComponent<Interactm>().ss0();
		yield return new WaitForSeconds (2);
		Servizio0m.serve = true;
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	// A point is over: the server hands the score and the scene change to the client (which runs
	// this too, from Interactm.loadlevel), and both open the next serve scene as the single-player
	// referee does: by Scorem.onservice, and in a tie-break by the points played.
	public IEnumerator loadlevel () 
	{
		bool z = true;
		if(Network.isServer)
		{
			GameObject.FindWithTag("Player0m(Clone)").GetComponent<Interactm>().scoring();
			GameObject.FindWithTag("Player0m(Clone)").GetComponent<Interactm>().ll();
		}
		Servizio1m.prima = true;
		Servizio0m.prima = true;
		yield return new WaitForSeconds (4);
		int played = Dentro0m.counter0 + Dentro1m.counter1;
		if(Scorem.onservice == z && Scorem.tiebreak == false)
			Application.LoadLevel(Application.loadedLevelName == "Tennis Multi Serve1p" ? "Tennis Multi Serve1ps" : "Tennis Multi Serve1p");
		if(Scorem.onservice == false && Scorem.tiebreak == false)
			Application.LoadLevel(Application.loadedLevelName == "Tennis Multi Serve0p" ? "Tennis Multi Serve0ps" : "Tennis Multi Serve0p");
		if(Scorem.onservice == z && Scorem.tiebreak == z)
			Application.LoadLevel("Tennis Multi Serve" + new[] { "1p", "0ps", "0p", "1ps" }[played % 4]);
		if(Scorem.onservice == false && Scorem.tiebreak == z)
			Application.LoadLevel("Tennis Multi Serve" + new[] { "0p", "1ps", "1p", "0ps" }[played % 4]);
	}
	
}

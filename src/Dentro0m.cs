using System;
using UnityEngine;

[Serializable]
public class Dentro0m : MonoBehaviour
{
	public AudioSource audio1;

	public AudioSource audio2;

	public GameObject[] outs;

	public GameObject in0;

	public GameObject in1;

	public GameObject ins;

	public bool ballstop;

	[NonSerialized]
	public static int rimbalzo;

	[NonSerialized]
	public static int counter0;

	public virtual void Start()
	{
		outs = GameObject.FindGameObjectsWithTag("Out");
		ins = GameObject.FindWithTag("InS");
		in0 = GameObject.FindWithTag("In0");
		in1 = GameObject.FindWithTag("In1");
		ballstop = false;
	}

	public virtual void sendposition()
	{
		Effetto.posball = 2;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (Network.isServer && other.tag == "Ball(Clone)" && !ballstop)
		{
			rimbalzo++;
			sendposition();
			// The referee, on the server. Player 0's shots land in this half, so a second bounce
			// here (one in the service box counts too) is player 0's point. A hit ball landing
			// here before a serve went into the box is a fault: the same player serves again, or
			// after a second serve the receiver has the point.
			Fuorim referee = (Fuorim)outs[0].GetComponent(typeof(Fuorim));
			bool p1 = Effetto.colpita1;
			bool first = p1 ? Servizio1m.prima : Servizio0m.prima;
			if (!DentroSm.entrata && (Effetto.colpita0 || p1))
			{
				if (!first && p1) counter0++;
				if (!first && !p1) Dentro1m.counter1++;
				stop();
				StartCoroutine(first ? (p1 ? referee.secondserve1() : referee.secondserve0()) : referee.loadlevel());
			}
			else if (rimbalzo + DentroSm.rimbalzo >= 2)
			{
				counter0++;
				stop();
				StartCoroutine(referee.loadlevel());
			}
		}
	}

	public virtual void stop()
	{
		ballstop = true;
		((Interactm)GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Interactm))).st();
		if (Network.isClient)
		{
			((CharacterController)GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(CharacterController))).enabled = false;
			((Charge0m)GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Charge0m))).enabled = false;
			GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;
			Charge0m.tiro = false;
		}
		if (Network.isServer)
		{
			((CharacterController)GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(CharacterController))).enabled = false;
			((Charge1m)GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Charge1m))).enabled = false;
			GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;
			Charge1m.tiro = false;
		}
		GameObject.FindWithTag("In0").collider.enabled = false;
		GameObject.FindWithTag("In1").collider.enabled = false;
		GameObject.FindWithTag("InS").collider.enabled = false;
		foreach (GameObject up in outs)
		{
			up.collider.enabled = false;
		}
		rimbalzo = 0;
		Dentro1m.rimbalzo = 0;
		DentroSm.rimbalzo = 0;
		Effetto.colpita0 = false;
		Effetto.colpita1 = false;
		Servizio1m.serve = true;
		Servizio0m.serve = true;
		DentroSm.entrata = false;
	}
}

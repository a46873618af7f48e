using System;
using UnityEngine;
using Boo.Lang.Runtime;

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
		int num = 0;
		GameObject[] obj = outs;
		for (int length = ((Array)obj).Length; num < length; num++)
		{
			obj[num].collider.enabled = false;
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

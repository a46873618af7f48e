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
	
	public IEnumerator secondserve1 ()
	{	
		yield break;
	}
	
	public IEnumerator secondserve0 ()
	{
		yield break;	
	}
	
	public IEnumerator loadlevel () 
	{
		yield break;
	}
	
}

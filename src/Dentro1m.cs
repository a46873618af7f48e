/// <summary>
/// Counts, on the server, each entry of the networked ball into this half and decides what it ends:
/// a fault while the serve has not reached DentroSm's box, or the point once the bounces here and
/// in the box add up to two. Both cases call stop, which freezes the players and every court
/// trigger, and then start a coroutine of the Fuorim on the first Out object.
/// </summary>
[System.Serializable]
public class Dentro1m : UnityEngine.MonoBehaviour {
	public UnityEngine.AudioSource audio1;

	public UnityEngine.AudioSource audio2;

	public UnityEngine.GameObject[] outs;

	public UnityEngine.GameObject in0;

	public UnityEngine.GameObject in1;

	public UnityEngine.GameObject ins;

	[System.NonSerialized]
	public static  int rimbalzo = 0;

	[System.NonSerialized]
	public static  int counter1 = 0;

	public  bool ballstop = false;

	// Use this for initialization
	public virtual void  Start () 
	{
		outs =  UnityEngine.GameObject.FindGameObjectsWithTag("Out");
		ins =  UnityEngine.GameObject.FindWithTag("InS");
		in0 =  UnityEngine.GameObject.FindWithTag("In0");
		in1 =  UnityEngine.GameObject.FindWithTag("In1");
		ballstop = false;
	}
	
    public virtual  void  sendposition ()
	{
		Effetto.posball= 2;
	}
	
	public virtual  void  OnTriggerEnter (UnityEngine.Collider other)
	{
		if (UnityEngine.Network.isServer)
		     if (other.tag=="Ball(Clone)")
		         if (ballstop==false)
		             {
		rimbalzo=rimbalzo+1;
		           sendposition();
		// The referee, on the server, as in Dentro0m: player 1's shots land in this half.
		Fuorim referee = (Fuorim) outs[0].GetComponent(typeof(Fuorim));
		// Read before stop, which clears Effetto.colpita1.
		bool p1 = Effetto.colpita1;
		bool first = p1 ? Servizio1m.prima : Servizio0m.prima;
		// A shot was hit but the serve never reached the box. On a first serve only the
		// second-serve coroutine runs; on a second serve a tally rises first (Dentro0m.counter0 if
		// player 1 hit, counter1 otherwise) and loadlevel follows.
		if (!DentroSm.entrata && (Effetto.colpita0 || p1))
		    {
		    if (!first && p1) Dentro0m.counter0++;
		    if (!first && !p1) counter1++;
		    stop();
		    StartCoroutine(first ? (p1 ? referee.secondserve1() : referee.secondserve0()) : referee.loadlevel());
		    }
		else if (rimbalzo + DentroSm.rimbalzo >= 2)
		    {
		    counter1++;
		    stop();
		    StartCoroutine(referee.loadlevel());
		    }
		             }
	}
	
	public virtual  void  stop ()
	{	
		// Set first, so any later entry of the ball into this trigger is ignored.
		ballstop=true;
		((Interactm) UnityEngine.GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Interactm))).st();
		// Each peer freezes only the player it controls: the client freezes Player0m and the
		// server freezes Player1m.
		if (UnityEngine.Network.isClient)
        	     {
	       UnityEngine.GameObject.FindWithTag("Player0m(Clone)").GetComponent<UnityEngine.CharacterController>().enabled=false;
		   ((UnityEngine.Behaviour) UnityEngine.GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Charge0m))).enabled = false; 
		   UnityEngine.GameObject.FindWithTag("Player0m(Clone)").collider.enabled=false;
		           Charge0m.tiro=false;
		         }

	     if (UnityEngine.Network.isServer)
        	     {
	              UnityEngine.GameObject.FindWithTag("Player1m(Clone)").GetComponent<UnityEngine.CharacterController>().enabled=false;
		 ((UnityEngine.Behaviour) (UnityEngine.GameObject.FindWithTag("Player1m(Clone)")).GetComponent(typeof(Charge1m))).enabled = false; 
		 UnityEngine.GameObject.FindWithTag("Player1m(Clone)").collider.enabled=false;
		           Charge1m.tiro=false;
	             }
		
		UnityEngine.GameObject.FindWithTag("In0").collider.enabled=false;
		UnityEngine.GameObject.FindWithTag("In1").collider.enabled=false;
		UnityEngine.GameObject.FindWithTag("InS").collider.enabled=false;
		foreach(UnityEngine.GameObject up in outs)
		    {
			  up.collider.enabled=false;
		    }
		
		// Zeroing every bounce count and hit flag lets the next serve start counting from nothing.
		Dentro0m.rimbalzo = 0;
		rimbalzo=0;
		DentroSm.rimbalzo = 0;
		Effetto.colpita0=false;
		Effetto.colpita1=false;
		Servizio1m.serve=true;
		Servizio0m.serve=true;
		DentroSm.entrata = false;
	}
	public virtual System.Collections.IEnumerator  secondserve (){
		yield return new UnityEngine.WaitForSeconds(2.0f);
		// Pitch follows Time.timeScale, so the sound keeps pace with a slowed or sped-up game.
		audio1.pitch = UnityEngine.Time.timeScale;
		    audio1.Play();
		
	}
	public virtual System.Collections.IEnumerator  loadlevel (){
		yield return new UnityEngine.WaitForSeconds(3.0f);
		// After three seconds, clears the hit flags again and removes the six body objects by tag
		// across the network.
		Effetto.colpita0=false;
		Effetto.colpita1=false;
		UnityEngine.Network.Destroy(UnityEngine.GameObject.FindWithTag("Head"));
		UnityEngine.Network.Destroy(UnityEngine.GameObject.FindWithTag("Torso"));
		UnityEngine.Network.Destroy(UnityEngine.GameObject.FindWithTag("Hips"));
		UnityEngine.Network.Destroy(UnityEngine.GameObject.FindWithTag("Hipso"));
		UnityEngine.Network.Destroy(UnityEngine.GameObject.FindWithTag("Torsoo"));
		UnityEngine.Network.Destroy(UnityEngine.GameObject.FindWithTag("Heado"));
     }
	public virtual void Main () {}
}

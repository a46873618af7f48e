/// <summary>
/// Judges the serve in the single-player match from the service-box trigger. Until the ball enters
/// the box, Update treats any bounce counted by Dentro0 or Dentro1 as a fault. The entry itself
/// marks the serve in, lets Charge1 answer and switches this component off. A fault or the end of a
/// point calls stop, which freezes both players, the camera and all court triggers and resets the
/// shared rally flags. Then secondserve reloads the same scene, or loadlevel shows the score and
/// picks the next serving scene.
/// </summary>
[System.Serializable]
public class DentroS : UnityEngine.MonoBehaviour {
	public UnityEngine.AudioSource audio1;

	public UnityEngine.AudioSource audio2;

	public UnityEngine.GameObject fault;

	public UnityEngine.GameObject scoreboard;

	public UnityEngine.GameObject player0;

	public UnityEngine.GameObject player1;

	public UnityEngine.GameObject in0;

	public UnityEngine.GameObject in1;

	public UnityEngine.GameObject ins;

	[System.NonSerialized]
	public static  int rimbalzo = 0;

	[System.NonSerialized]
	public static  bool entrata = false;

	public UnityEngine.GameObject[] outs;

	/// <summary>
	/// Activated only on a fault of a first serve, alongside fault.
	/// </summary>
	public UnityEngine.GameObject scndserve;

	/// <summary>
	/// Set by stop, so a ball entering the box after the rally is over is not counted.
	/// </summary>
	public  bool ballstop = false;
	
	public  UnityEngine.AsyncOperation op = null;

	// Use this for initialization
	public virtual System.Collections.IEnumerator  Start (){
		outs = UnityEngine.GameObject.FindGameObjectsWithTag("Out");
		ballstop=false;
		// After this one-second wait, any Male00 or Male01 objects destroyed in Awake, as
		// Destroyplayer and Destroyopponent do, are gone, so FindWithTag reaches the character
		// that was kept.
		yield return new UnityEngine.WaitForSeconds(1);
		// Layer 2 is above the default layer 0, so the esultanza and fermo clips take precedence
		// over clips left on lower layers, and esultanza plays at 1.2 times its speed.
		UnityEngine.GameObject.FindWithTag("Male00").animation["esultanza"].layer =2;
		UnityEngine.GameObject.FindWithTag("Male01").animation["esultanza"].layer =2;
		UnityEngine.GameObject.FindWithTag("Male00").animation["fermo"].layer =2;
		UnityEngine.GameObject.FindWithTag("Male01").animation["fermo"].layer =2;
		UnityEngine.GameObject.FindWithTag("Male00").animation["esultanza"].speed = 1.2f;
		UnityEngine.GameObject.FindWithTag("Male01").animation["esultanza"].speed = 1.2f;
	}
	
	public virtual void  OnTriggerEnter (UnityEngine.Collider other){
		if (other.tag=="Ball")
		     if (ballstop==false)
		       {
		rimbalzo=rimbalzo+1;
		// Marks the serve in; from now on AI may return the ball, and disabling this component
		// below ends the Update fault check.
		entrata = true;
		// Lets the player's Charge1 answer, since AI's serve clears this flag until the ball lands
		// in the box.
		Charge1.colliderok =true;
		// Once a serve is in, neither server counts as being on a first serve; loadlevel sets both
		// back to true for the next point.
		Servizio.prima = false;
		Servizio0.prima = false;
		// The Look camera follows the ball after the bounce; stop points it back at Player0.
		Look.target = UnityEngine.GameObject.FindWithTag("Ball");
		((DentroS)GetComponent(typeof(DentroS))).enabled = false; 
       }
	}
	
	// Until the serve lands in the box (which switches this off), a bounce anywhere else is a fault:
	// on the first serve the second-serve path, on the second the point to the receiver.
	public virtual void  Update (){
		// Example: a serve that bounces where Dentro0 counts, before reaching the box, makes
		// Dentro0.rimbalzo 1 while entrata is still false, so this branch calls the fault.
		if ((Dentro0.rimbalzo>0 || Dentro1.rimbalzo>0) && entrata==false)
		{
		// Both values are read before stop, which clears Interact.colpita1. Because stop also
		// zeroes the Dentro0 and Dentro1 counts, this branch runs only once per fault.
		bool colpita1 = Interact.colpita1;
		bool prima = colpita1 ? Servizio.prima : Servizio0.prima;
		stop();
		fault.SetActive(true);
		// A second-serve fault raises Dentro0.counter0 if Interact.colpita1 was set, or
		// Dentro1.counter1 otherwise, before loadlevel runs.
		if (prima) {scndserve.SetActive(true); StartCoroutine(secondserve());}
		else {if (colpita1) Dentro0.counter0++; else Dentro1.counter1++; StartCoroutine(loadlevel());}
		}
	}
	
	public virtual void  stop (){
		((UnityEngine.Behaviour) player1.GetComponent(typeof(FirstPersonControl))).enabled = false; 
		Cameramotion.stopfilm = true;
		Look.target = UnityEngine.GameObject.FindWithTag("Player0");
		((UnityEngine.Behaviour) player1.GetComponent(typeof(Charge1))).enabled = false; 
		((UnityEngine.Collider) player1.GetComponent(typeof(UnityEngine.CharacterController))).enabled = false; 
		UnityEngine.GameObject.FindWithTag("Male00").animation.Stop();
		UnityEngine.GameObject.FindWithTag("Male01").animation.Stop();
		((UnityEngine.Behaviour) player0.GetComponent(typeof(AI))).enabled = false; 
		Charge1.tiro =false;
		ballstop = true;
		player0.collider.enabled=false;
		Charge1.colliderok=false;
		// Court triggers and every Out are switched off, so the ball rolling on after the rally
		// adds no bounces.
		in0.collider.enabled=false;
		in1.collider.enabled=false;
		ins.collider.enabled=false;
		
		foreach(UnityEngine.GameObject up in  outs)
		    {
			  up.collider.enabled=false;
		    }
		// Counts and flags return to their pre-serve values. Servizio0.lancio set to true, with
		// both hit flags false, is the state in which AI hits its serve once the toss is in reach.
		Dentro0.rimbalzo=0;
		Dentro1.rimbalzo=0;
		rimbalzo=0;
		Interact.colpita0=false;
		Interact.colpita1=false;
		Servizio.serve=true;
		Servizio.lancio=1;
		Servizio.lunch=true;
		Servizio0.serve=true;
		Servizio0.lunch=true;
		Servizio0.lancio=true;
		entrata = false;
	}
	/// <summary>
	/// prima is static and survives the reload, so the replayed scene starts as a second serve, and
	/// its next fault ends the point.
	/// </summary>
	public virtual System.Collections.IEnumerator  secondserve (){
		Servizio.prima = false;
		Servizio0.prima = false;
		yield return new UnityEngine.WaitForSeconds(2.0f);
		// Pitch follows Time.timeScale, as for every sound in these referees.
		audio1.pitch = UnityEngine.Time.timeScale;
		    audio1.Play();
		yield return new UnityEngine.WaitForSeconds(2.0f);
		// Reloads the scene that is running, by its name.
		UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevelName);
	}
	public virtual System.Collections.IEnumerator  loadlevel (){
		// flag is only true, so comparing Score.onservice to it is the same as testing for true.
		bool flag = true;
		// Fermapulsanti.fermapulsanti stops a second run, so the score and the scene change happen
		// once; this method never clears it.
		if (Fermapulsanti.fermapulsanti==false)
		{
		Fermapulsanti.fermapulsanti=true;
		// Resets prima, so the next point begins with a first serve.
		Servizio.prima = true;
		Servizio0.prima = true;
		yield return new UnityEngine.WaitForSeconds(1);
		((UnityEngine.Behaviour) scoreboard.GetComponent(typeof(Score))).enabled = true; 
        yield return new UnityEngine.WaitForSeconds(3.0f);
        // Outside a tiebreak, the same side keeps serving and the scene alternates between its two
        // variants. With onservice true, Serve0p or Serve0ps lead to Serve1p, Serve1p leads to
        // Serve1ps, and Serve1ps leads back to Serve1p.
        if (Score.onservice==flag && Score.tiebreak==false)
        	{
        	if(UnityEngine.Application.loadedLevelName == "Tennis Single Serve0p") UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
        	if(UnityEngine.Application.loadedLevelName == "Tennis Single Serve0ps") UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
        	if(UnityEngine.Application.loadedLevelName == "Tennis Single Serve1p") UnityEngine.Application.LoadLevel("Tennis Single Serve1ps");
		    if(UnityEngine.Application.loadedLevelName == "Tennis Single Serve1ps") UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
		    }
		    
		// With onservice false, the mapping mirrors onto the Serve0 scenes, and Servizio0.serve is
		// set before each load.
		if (Score.onservice==false && Score.tiebreak==false)
		    {
		    if(UnityEngine.Application.loadedLevelName == "Tennis Single Serve1p") {Servizio0.serve=true;UnityEngine.Application.LoadLevel("Tennis Single Serve0p");}
		    if(UnityEngine.Application.loadedLevelName == "Tennis Single Serve1ps") {Servizio0.serve=true;UnityEngine.Application.LoadLevel("Tennis Single Serve0p");}
		    if(UnityEngine.Application.loadedLevelName == "Tennis Single Serve0p") {Servizio0.serve=true;UnityEngine.Application.LoadLevel("Tennis Single Serve0ps");}
		    if(UnityEngine.Application.loadedLevelName == "Tennis Single Serve0ps") {Servizio0.serve=true;UnityEngine.Application.LoadLevel("Tennis Single Serve0p");}
		    }
		//LIVELLI CON TIEBREAK
		if (Score.onservice==true && Score.tiebreak==true)
		    {
		    // In a tiebreak, the scene follows the points played, Dentro0.counter0 plus
		    // Dentro1.counter1, in a cycle of four: 1p, 0ps, 0p, 1ps. The serving side changes
		    // after the first point and then every two points, while the variant alternates each
		    // point.
		    if((Dentro0.counter0+Dentro1.counter1)==0) UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
		    if((Dentro0.counter0+Dentro1.counter1)==1) UnityEngine.Application.LoadLevel("Tennis Single Serve0ps");
		    if((Dentro0.counter0+Dentro1.counter1)==2) UnityEngine.Application.LoadLevel("Tennis Single Serve0p");
		    if((Dentro0.counter0+Dentro1.counter1)==3) UnityEngine.Application.LoadLevel("Tennis Single Serve1ps");
		    
		    if((Dentro0.counter0+Dentro1.counter1)==4) UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
        	if((Dentro0.counter0+Dentro1.counter1)==5) UnityEngine.Application.LoadLevel("Tennis Single Serve0ps");
		    if((Dentro0.counter0+Dentro1.counter1)==6) UnityEngine.Application.LoadLevel("Tennis Single Serve0p");
		    if((Dentro0.counter0+Dentro1.counter1)==7) UnityEngine.Application.LoadLevel("Tennis Single Serve1ps");
		    
		    if((Dentro0.counter0+Dentro1.counter1)==8) UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
		    if((Dentro0.counter0+Dentro1.counter1)==9) UnityEngine.Application.LoadLevel("Tennis Single Serve0ps");
		    if((Dentro0.counter0+Dentro1.counter1)==10) UnityEngine.Application.LoadLevel("Tennis Single Serve0p");
		    if((Dentro0.counter0+Dentro1.counter1)==11) UnityEngine.Application.LoadLevel("Tennis Single Serve1ps");
		    
		    if((Dentro0.counter0+Dentro1.counter1)==12) UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
		    if((Dentro0.counter0+Dentro1.counter1)==13) UnityEngine.Application.LoadLevel("Tennis Single Serve0ps");
		    if((Dentro0.counter0+Dentro1.counter1)==14) UnityEngine.Application.LoadLevel("Tennis Single Serve0p");
		    if((Dentro0.counter0+Dentro1.counter1)==15) UnityEngine.Application.LoadLevel("Tennis Single Serve1ps");
		    
		    if((Dentro0.counter0+Dentro1.counter1)==16) UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
        	if((Dentro0.counter0+Dentro1.counter1)==17) UnityEngine.Application.LoadLevel("Tennis Single Serve0ps");
		    if((Dentro0.counter0+Dentro1.counter1)==18) UnityEngine.Application.LoadLevel("Tennis Single Serve0p");
		    if((Dentro0.counter0+Dentro1.counter1)==19) UnityEngine.Application.LoadLevel("Tennis Single Serve1ps");
		    
		    if((Dentro0.counter0+Dentro1.counter1)==20) UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
		    if((Dentro0.counter0+Dentro1.counter1)==21) UnityEngine.Application.LoadLevel("Tennis Single Serve0ps");
		    if((Dentro0.counter0+Dentro1.counter1)==22) UnityEngine.Application.LoadLevel("Tennis Single Serve0p");
		    if((Dentro0.counter0+Dentro1.counter1)==23) UnityEngine.Application.LoadLevel("Tennis Single Serve1ps");
		    
		    if((Dentro0.counter0+Dentro1.counter1)==24) UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
		    // Past 24, the same cycle is read from the array by total % 4. Example: a total of 26
		    // gives index 2, Tennis Single Serve0p, as 2, 6 or 22 would.
		    if((Dentro0.counter0+Dentro1.counter1)>24) UnityEngine.Application.LoadLevel(new[] { "Tennis Single Serve1p", "Tennis Single Serve0ps", "Tennis Single Serve0p", "Tennis Single Serve1ps" }[(Dentro0.counter0+Dentro1.counter1)%4]);
		    
		    
		    }
		    // With onservice false, the cycle starts on the other side: 0p, 1ps, 1p, 0ps.
		    if (Score.onservice==false && Score.tiebreak==true)
		    {
		    if((Dentro0.counter0+Dentro1.counter1)==0) UnityEngine.Application.LoadLevel("Tennis Single Serve0p");
		    if((Dentro0.counter0+Dentro1.counter1)==1) UnityEngine.Application.LoadLevel("Tennis Single Serve1ps");
		    if((Dentro0.counter0+Dentro1.counter1)==2) UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
		    if((Dentro0.counter0+Dentro1.counter1)==3) UnityEngine.Application.LoadLevel("Tennis Single Serve0ps");
		    
		    if((Dentro0.counter0+Dentro1.counter1)==4) UnityEngine.Application.LoadLevel("Tennis Single Serve0p");
        	if((Dentro0.counter0+Dentro1.counter1)==5) UnityEngine.Application.LoadLevel("Tennis Single Serve1ps");
		    if((Dentro0.counter0+Dentro1.counter1)==6) UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
		    if((Dentro0.counter0+Dentro1.counter1)==7) UnityEngine.Application.LoadLevel("Tennis Single Serve0ps");
		    
		    if((Dentro0.counter0+Dentro1.counter1)==8) UnityEngine.Application.LoadLevel("Tennis Single Serve0p");
		    if((Dentro0.counter0+Dentro1.counter1)==9) UnityEngine.Application.LoadLevel("Tennis Single Serve1ps");
		    if((Dentro0.counter0+Dentro1.counter1)==10) UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
		    if((Dentro0.counter0+Dentro1.counter1)==11) UnityEngine.Application.LoadLevel("Tennis Single Serve0ps");
		    
		    if((Dentro0.counter0+Dentro1.counter1)==12) UnityEngine.Application.LoadLevel("Tennis Single Serve0p");
		    if((Dentro0.counter0+Dentro1.counter1)==13) UnityEngine.Application.LoadLevel("Tennis Single Serve1ps");
		    if((Dentro0.counter0+Dentro1.counter1)==14) UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
		    if((Dentro0.counter0+Dentro1.counter1)==15) UnityEngine.Application.LoadLevel("Tennis Single Serve0ps");
		    
		    if((Dentro0.counter0+Dentro1.counter1)==16) UnityEngine.Application.LoadLevel("Tennis Single Serve0p");
        	if((Dentro0.counter0+Dentro1.counter1)==17) UnityEngine.Application.LoadLevel("Tennis Single Serve1ps");
		    if((Dentro0.counter0+Dentro1.counter1)==18) UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
		    if((Dentro0.counter0+Dentro1.counter1)==19) UnityEngine.Application.LoadLevel("Tennis Single Serve0ps");
		    
		    if((Dentro0.counter0+Dentro1.counter1)==20) UnityEngine.Application.LoadLevel("Tennis Single Serve0p");
		    if((Dentro0.counter0+Dentro1.counter1)==21) UnityEngine.Application.LoadLevel("Tennis Single Serve1ps");
		    if((Dentro0.counter0+Dentro1.counter1)==22) UnityEngine.Application.LoadLevel("Tennis Single Serve1p");
		    if((Dentro0.counter0+Dentro1.counter1)==23) UnityEngine.Application.LoadLevel("Tennis Single Serve0ps");
		    
		    if((Dentro0.counter0+Dentro1.counter1)==24) UnityEngine.Application.LoadLevel("Tennis Single Serve0p");
		    // Example: a total of 27 gives index 3, Tennis Single Serve0ps, the same scene as for
		    // 3 or 23.
		    if((Dentro0.counter0+Dentro1.counter1)>24) UnityEngine.Application.LoadLevel(new[] { "Tennis Single Serve0p", "Tennis Single Serve1ps", "Tennis Single Serve1p", "Tennis Single Serve0ps" }[(Dentro0.counter0+Dentro1.counter1)%4]);
		    
		    
		    }        	
		}
     }
	
	public virtual void Main () {}
}

/*
 * Runs a networked tennis player on the client: each frame it picks a run or stroke animation from
 * joystick and swipe input, slides the body toward the ball during a stroke, and sends a shot or
 * serve velocity to the server by RPC once the ball is inside the trigger and close enough. The
 * clip is stored as a numeric code in static anim0, which OnSerializeNetworkView sends so
 * receivers replay it on the object tagged Male00. tiro arms a stroke, stopanimation blocks
 * restarting it, tirato blocks a second hit, and the wait coroutine clears all three after 0.6
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class Charge0m : MonoBehaviour {
	
	
	/// <summary>
	/// True while a collider tagged Ball(Clone) is inside this trigger; every shot, power and serve
	/// block in Update requires it.
	/// </summary>
	public bool inTrigger = false;
	public JoystickCircle0m moveTouchPad;
	/// <summary>
	/// Static and shared by all instances; set by the press handling in Update when the Effetto
	/// flags allow it, and cleared by wait.
	/// </summary>
	public static  bool tiro;
	private Transform myTransform;
	/// <summary>
	/// Static base speed of the next shot, chosen in Update from net distance and input direction;
	/// feeds the z of shoothit.
	/// </summary>
	public static int shotforce;
	/// <summary>
	/// Static extra height, 0 or 1, added to the y of shoothit; only far-from-net backward input
	/// gives 1.
	/// </summary>
	public static int shothigh;
	/// <summary>
	/// Set when a shot or serve is sent and cleared by wait, so the shot blocks can't fire again
	/// before then.
	/// </summary>
	public bool tirato;
	public GameObject  netcollide;
	public GameObject  ball;
	private CharacterController character;
	/// <summary>
	/// forehand and backhand mark the first stroke stage: while either is set, Update disables the
	/// controller and slides the player toward the ball, and the second-stage check clears it.
	/// </summary>
	public  bool forehand;
	public  bool backhand;
	public Vector3 servehit;
	public Vector3 shoothit;
    public  float topspin;
    public GameObject  male00;
    /// <summary>
    /// Static clip code: 0 idle, 1 to 4 run directions, 5 to 14 stroke, serve and volley clips,
    /// matching the table in OnSerializeNetworkView.
    /// </summary>
    public static int   anim0;
    /// <summary>
    /// Static; set when a stroke clip starts so the idle crossfade and the first-stage checks don't
    /// restart it; cleared by wait.
    /// </summary>
    public static bool stopanimation;
    public EnergyBar bar;
    
    
    
    
    
    /// <summary>
    /// On read the value replaces anim0 and the matching clip plays on Male00: codes 0 to 4
    /// crossfade, 5 to 14 play at once, and any other value changes nothing.
    /// </summary>
    public void  OnSerializeNetworkView ( BitStream  stream ,   NetworkMessageInfo  info  ) {
        if  (  stream . isWriting  )
            stream . Serialize (ref anim0 );
        else {
        	int temp = 0;
            stream . Serialize (ref temp );
            anim0 = temp;
            if(anim0 == 0)
            	GameObject.FindWithTag("Male00").animation.CrossFade("idle");
            if(anim0 == 1)
            	GameObject.FindWithTag("Male00").animation.CrossFade("run");
            if(anim0 == 2)
            	GameObject.FindWithTag("Male00").animation.CrossFade("runright");
            if(anim0 == 3)
            	GameObject.FindWithTag("Male00").animation.CrossFade("runleft");
            if(anim0 == 4)
            	GameObject.FindWithTag("Male00").animation.CrossFade("runback");
            if(anim0 == 5)
            	GameObject.FindWithTag("Male00").animation.Play("forehand1");	
            if(anim0 == 6)
            	GameObject.FindWithTag("Male00").animation.Play("backhand1");	
            if(anim0 == 7)
            	GameObject.FindWithTag("Male00").animation.Play("forehand2");	
            if(anim0 == 8)
            	GameObject.FindWithTag("Male00").animation.Play("backhand2");	
            if(anim0 == 9)
            	GameObject.FindWithTag("Male00").animation.Play("serve1");	
            if(anim0 == 10)
            	GameObject.FindWithTag("Male00").animation.Play("serve2");
            if(anim0 == 11)
            	GameObject.FindWithTag("Male00").animation.Play("volleyfor1");
            if(anim0 == 12)
            	GameObject.FindWithTag("Male00").animation.Play("volleyback1");
            if(anim0 == 13)
            	GameObject.FindWithTag("Male00").animation.Play("volleyfor2");
            if(anim0 == 14)
            	GameObject.FindWithTag("Male00").animation.Play("volleyback2");
        }
    }
    
    
    	
 	/// <summary>
 	/// OnTriggerExit clears the flag with the same tag check, so it tracks only objects tagged
 	/// Ball(Clone).
 	/// </summary>
 	public void OnTriggerEnter(Collider other) {
		if(other.tag == "Ball(Clone)")
			inTrigger = true;
	}
	
	
	public void OnTriggerExit(Collider other) {
		if(other.tag == "Ball(Clone)")
			inTrigger = false;
	}
	
	
	
	public void Awake(){
		DontDestroyOnLoad(this);
	}
	
	
	/// <summary>
	/// Only clients set up state here, and myTransform is cached only in this branch; Update's body
	/// likewise runs only on clients.
	/// </summary>
	public void Start () {
		if(Network.isClient){
			forehand = false;
			backhand = false;
			tirato = false;
			tiro = false;
			stopanimation = false;
			myTransform = transform;
			if(male00 == null){
				male00 = GameObject.FindWithTag("Male00");
			}
			// Run, idle, stroke and volley clips go on layer 1 and serve2 on layer 0; in Unity's
			// legacy animation higher layers take weight first.
			male00.animation["run"].layer = 1;
			male00.animation["runright"].layer = 1;
			male00.animation["runleft"].layer = 1;
			male00.animation["runback"].layer = 1;
			male00.animation["run"].speed = 0.8f;
			male00.animation["runright"].speed = 0.8f;
			male00.animation["runleft"].speed = 0.8f;
			male00.animation["runback"].speed = 0.8f;
			male00.animation["idle"].layer = 1;
			male00.animation["forehand1"].layer = 1;
			male00.animation["backhand1"].layer = 1;
			male00.animation["forehand2"].layer = 1;
			male00.animation["forehand2"].speed = 1.5f;
			male00.animation["backhand2"].layer = 1;
			male00.animation["backhand2"].speed = 1.2f;
			male00.animation["volleyfor1"].layer = 1;
			male00.animation["volleyback1"].layer = 1;
			male00.animation["volleyfor2"].layer = 1;
			male00.animation["volleyback2"].layer = 1;
			male00.animation["serve2"].layer = 0;
			male00.animation["serve2"].speed = 1.8f;
			// ClampForever holds the last frame of the four ground strokes after they end, so the
			// pose stays until another clip is played.
			male00.animation["forehand1"].wrapMode = WrapMode.ClampForever;
			male00.animation["backhand1"].wrapMode = WrapMode.ClampForever;
			male00.animation["forehand2"].wrapMode = WrapMode.ClampForever;
			male00.animation["backhand2"].wrapMode = WrapMode.ClampForever;
			}

	}
	
	
	public void Update () {
		// regolabase is just true, so the run test below requires the controller to be enabled.
		var regolabase = true;
		if(Network.isClient){
		// Scene objects are looked up each frame until found, so they may appear after this
		// object, which DontDestroyOnLoad keeps across loads.
		if (bar == null)
			bar = (EnergyBar)GameObject.FindWithTag("Powerbar").GetComponent("EnergyBar");
		if (moveTouchPad == null)
            moveTouchPad = (JoystickCircle0m)GameObject.Find("SingleJoystick").GetComponent(typeof(JoystickCircle0m));
        if (ball == null)
			ball = GameObject.FindWithTag("Ball(Clone)");
		if (netcollide == null)
			netcollide = GameObject.FindWithTag("Net Colliderm");
		if(character == null)
			character = (CharacterController)GetComponent(typeof(CharacterController));
        var outputabs = new Vector2(Mathf.Abs(JoystickCircle0m.outputXY.x), 
                                    Mathf.Abs(JoystickCircle0m.outputXY.y));
        var netdistance = Vector3.Distance(myTransform.position, netcollide.transform.position);
        float distance2 = 0;
        // distance2 stays 0 without a ball; each first-stage stroke check also tests ball != null,
        // so that 0 can't start a stroke.
        if(ball != null)
            distance2 = Vector3.Distance(myTransform.position, ball.transform.position);
        // Run, idle and stroke clips are chosen only while Servizio0m is disabled; wait disables
        // it after each shot.
        if (!((Servizio0m)GetComponent(typeof(Servizio0m))).enabled) {
            if ((outputabs.x >= 0.1f) && character.enabled == regolabase) {
                    // outputAngleRad picks the clip: within ±0.85 run, 0.85 to 2.15 runright,
                    // −2.15 to −0.85 runleft, beyond ±2.15 runback; e.g. 1.2 gives runright and
                    // anim0 2. At an exact boundary two tests pass and the later one wins.
                    if ((moveTouchPad.outputAngleRad <= 0.85f) && (moveTouchPad.outputAngleRad >= -0.85f)) {
                        anim0 = 1;
                        male00.animation.CrossFade("run");
                    }
                    if ((moveTouchPad.outputAngleRad >= 0.85f) && (moveTouchPad.outputAngleRad <= 2.15f)) {
                        anim0 = 2;
                        male00.animation.CrossFade("runright");
                    }
                    if ((moveTouchPad.outputAngleRad <= -0.85f) && (moveTouchPad.outputAngleRad >= -2.15f)) {
                        anim0 = 3;
                        male00.animation.CrossFade("runleft");
                    }
                    if (moveTouchPad.outputAngleRad <= -2.15f) {
                        anim0 = 4;
                        male00.animation.CrossFade("runback");
                    }
                    if (moveTouchPad.outputAngleRad >= 2.15f) {
                        anim0 = 4;
                        male00.animation.CrossFade("runback");
                    }
            }
            else {
                // Without Onar.te idle plays when joystick x is zero or Joystick0pm is pressed;
                // with it, only when not pressed. Both skip while stopanimation holds a stroke.
                if (!Onar.te) {
                    if ((outputabs.x == 0) && !stopanimation) {
                        anim0 = 0;
                        male00.animation.CrossFade("idle");
                    }
                    if ((!stopanimation && Joystick0pm.pressed == true)) {
                        anim0 = 0;
                        male00.animation.CrossFade("idle");
                    }
                }
                if (Onar.te == true && !stopanimation && !Joystick0pm.pressed) {
                    anim0 = 0;
                    male00.animation.CrossFade("idle");
                }
            }
            // First stage away from the net (over 7.5) with the ball within 4: forehand when the
            // player's x is at or past the ball's, else backhand. Ground stroke if joystick y and
            // swipe y are both non-negative, otherwise a volley. Setting stopanimation stops the
            // backhand test also firing at equal x.
            if (ball != null && netdistance > 7.5 & (myTransform.position.x >= ball.transform.position.x) && !stopanimation && tiro == true && distance2 <= 4) {
                forehand = true;
                if (JoystickCircle0m.outputXY.y >= 0 && Joystick0pm.swipeangle.y >= 0) {
                    anim0 = 5;
                    male00.animation.Play("forehand1");
                } else {
                    anim0 = 11;
                    male00.animation.Play("volleyfor1");
                }
                stopanimation = true;
            }
            if (ball != null && netdistance > 7.5 & (myTransform.position.x <= ball.transform.position.x) && !stopanimation && tiro == true && distance2 <= 4) {
                backhand = true;
                if (JoystickCircle0m.outputXY.y >= 0 && Joystick0pm.swipeangle.y >= 0) {
                    anim0 = 6;
                    male00.animation.Play("backhand1");
                } else {
                    anim0 = 12;
                    male00.animation.Play("volleyback1");
                }
                stopanimation = true;
           }
           // Second stage once the ball is within 2: play the follow-through and clear the flag,
           // ending the slide. If the ball is already that close, both stages run in one frame and
           // this clip replaces the first.
           if (netdistance > 7.5 && forehand == true && distance2 <= 2) {
                if (JoystickCircle0m.outputXY.y >= 0 && Joystick0pm.swipeangle.y >= 0) {
                    anim0 = 7;
                    male00.animation.Play("forehand2");
                } else {
                    anim0 = 13;
                    male00.animation.Play("volleyfor2");
                }
                forehand = false;
           }
           if (netdistance > 7.5 && backhand == true && distance2 <= 2) {
                if (JoystickCircle0m.outputXY.y >= 0 && Joystick0pm.swipeangle.y >= 0) {
                    anim0 = 8;
                    male00.animation.Play("backhand2");
                } else {
                    anim0 = 14;
                    male00.animation.Play("volleyback2");
                }
                backhand = false;
           }
           // Near the net (7.5 or less) the same two stages always use volley clips, whatever the
           // input direction.
           if (ball != null && netdistance <= 7.5 & (myTransform.position.x >= ball.transform.position.x) && !stopanimation && tiro == true && distance2 <= 4) {
                forehand = true;
                anim0 = 11;
                male00.animation.Play("volleyfor1");
                stopanimation = true;
           }
           if (ball != null && netdistance <= 7.5 & (myTransform.position.x <= ball.transform.position.x) && !stopanimation && tiro == true && distance2 <= 4) {
                backhand = true;
                anim0 = 12;
                male00.animation.Play("volleyback1");
                stopanimation = true;
           }
           if (netdistance <= 7.5 && forehand == true && distance2 <= 2) {
                anim0 = 13;
                male00.animation.Play("volleyfor2");
                forehand = false;
           }
           if (netdistance <= 7.5 && backhand == true && distance2 <= 2) {
                anim0 = 14;
                male00.animation.Play("volleyback2");
                backhand = false;
           }
       }
       // The controller is off and the position eased directly: x toward ball x plus 0.6 at
       // 3×deltaTime, z toward ball z at 0.5×deltaTime. E.g. deltaTime 0.02, x 0, target 1.6 gives
       // new x 0.096.
       if(forehand == true){
            character.enabled = false;
            var x = Mathf.Lerp (myTransform.position.x, ball.transform.position.x + 0.6f, Time.deltaTime * 3);
		    myTransform.position=new Vector3(x,myTransform.position.y,myTransform.position.z);
		    var z = Mathf.Lerp (myTransform.position.z, ball.transform.position.z, Time.deltaTime * 0.5f);
		    myTransform.position=new Vector3(myTransform.position.x,myTransform.position.y,z);
       }
       // Same slide as the forehand, but the x target is the ball's x minus 0.6.
       if(backhand == true){
            character.enabled = false;
        	var x1 = Mathf.Lerp (myTransform.position.x, ball.transform.position.x - 0.6f, Time.deltaTime * 3);
		    myTransform.position=new Vector3(x1,myTransform.position.y,myTransform.position.z);
		    var z1 = Mathf.Lerp (myTransform.position.z, ball.transform.position.z, Time.deltaTime * 0.5f);
		    myTransform.position=new Vector3(myTransform.position.x,myTransform.position.y,z1);
       }
       // A press re-enables the controller, but with Onar.te off an armed stroke keeps it
       // disabled. tiro arms only when colpita1 is set and colpita0 clear; every hit here sets the
       // opposite, so re-arming needs those flags changed elsewhere.
       if(Joystick0pm.pressed == true){
       		character.enabled = true;
       		if(Onar.te == false && tiro == true)
       			character.enabled = false;
			if(Effetto.colpita0 == false && Effetto.colpita1 == true)
				tiro = true;
       }
       // Shot table as shotforce/shothigh: far and forward 17/0, near and forward 8/0, far and
       // backward 10/1, near and backward 5/0. The three blocks differ only in the input read:
       // joystick y without Onar.te or when pressed, swipe y otherwise.
       if(inTrigger == true && Onar.te == false){
       		if (netdistance > 7.5f && JoystickCircle0m.outputXY.y >= 0) {
                  shotforce = 17;
       		  	  shothigh = 0;
       	    }
       	    if (netdistance <= 7.5f && JoystickCircle0m.outputXY.y >= 0) {
                  shotforce = 8;
       		  	  shothigh = 0;
     	    }
       	    if (netdistance > 7.5f && JoystickCircle0m.outputXY.y < 0) {
                  shotforce = 10;
       		  	  shothigh = 1;
       	    }
       	    if (netdistance <= 7.5f && JoystickCircle0m.outputXY.y < 0) {
                  shotforce = 5;
       		  	  shothigh = 0;
     	    }  
       }
       if(inTrigger == true && Onar.te == true && !Joystick0pm.pressed){
       		if (netdistance > 7.5f && Joystick0pm.swipeangle.y >= 0) {
                  shotforce = 17;
       		  	  shothigh = 0;
       	    }
       	    if (netdistance <= 7.5f && Joystick0pm.swipeangle.y >= 0) {
                  shotforce = 8;
       		  	  shothigh = 0;
     	    }
       	    if (netdistance > 7.5f && Joystick0pm.swipeangle.y < 0) {
                  shotforce = 10;
       		  	  shothigh = 1;
       	    }
       	    // Only the swipe path sets Effetto.effetto, to 0.9, for a near-net backward shot.
       	    if (netdistance <= 7.5f && Joystick0pm.swipeangle.y < 0) {
       	    	Effetto.effetto = 0.9f;
                shotforce = 5;
       		  	shothigh = 0;	
     	    }  
       }
       if(inTrigger == true && Onar.te == true && Joystick0pm.pressed == true){
       		if (netdistance > 7.5f && JoystickCircle0m.outputXY.y >= 0) {
                  shotforce = 17;
       		  	  shothigh = 0;
       	    }
       	    if (netdistance <= 7.5f && JoystickCircle0m.outputXY.y >= 0) {
                  shotforce = 8;
       		  	  shothigh = 0;
     	    }
       	    if (netdistance > 7.5f && JoystickCircle0m.outputXY.y < 0) {
                  shotforce = 10;
       		  	  shothigh = 1;
       	    }
       	    if (netdistance <= 7.5f && JoystickCircle0m.outputXY.y < 0) {
       	    	shotforce = 5;
       		  	shothigh = 0;	
     	    }  
       }
       // Fires once per arming when the ball's z is at most 0.3 beyond the player's and the ball
       // is within 1.3. Velocity x is −joystick x×4 plus (1945 − player x), y is 80 − ball y +
       // shothigh, z is shotforce + 4 + thePower/10 capped at shotforce + 7; e.g. shotforce 17
       // with thePower 20 gives 23, with 50 the cap 24.
       if(Onar.te == false && inTrigger == true && tiro == true && !tirato)
       	  if((ball.transform.position.z - myTransform.position.z <= 0.3f) & distance2 <= 1.3f){
       	   shoothit = new Vector3(-JoystickCircle0m.outputXY.x * 4 + (1945 - transform.position.x), 80 - ball.transform.position.y +  shothigh, Mathf.Min(shotforce + 4 + (Joystick0pm.thePower) / 10, shotforce + 7));
    	   // The server applies the velocity; then power, bar and bounce counters reset,
    	   // colpita0/colpita1 mark this side's hit, and wait undoes the locks after 0.6 seconds.
    	   networkView.RPC ("Shootgeneral", RPCMode.Server, shoothit);
    	   audio.Play();
	       Joystick0pm.increasing = false;
           Joystick0pm.thePower = 0;
           EnergyBar.valuer = 0;
           Lookmulti.damping = 1.5f;
		   tirato = true;
           Dentro0m.rimbalzo = 0;
           Dentro1m.rimbalzo = 0;
           DentroSm.rimbalzo = 0;
           Effetto.colpita1 = false;
           Effetto.colpita0 = true;
	       StartCoroutine(wait());
	  }
	  if(Onar.te == true && inTrigger == true && tiro == true && !tirato)
       	  if((ball.transform.position.z - myTransform.position.z <= 0.3f) & distance2 <= 1.3f){
       	   // With Onar.te the horizontal aim comes from the joystick when pressed and from swipe x
       	   // otherwise; the rest matches the block above.
       	   if(Joystick0pm.pressed == true){
       	   		shoothit = new Vector3(-JoystickCircle0m.outputXY.x * 4 + (1945 - transform.position.x), 80 - ball.transform.position.y +  shothigh, Mathf.Min(shotforce + 4 + (Joystick0pm.thePower) / 10, shotforce + 7));
    	        networkView.RPC ("Shootgeneral", RPCMode.Server, shoothit);
    	   }
    	   if(!Joystick0pm.pressed){
    	   		shoothit = new Vector3(-Joystick0pm.swipeangle.x * 4 + (1945 - transform.position.x), 80 - ball.transform.position.y +  shothigh, Mathf.Min(shotforce + 4 + (Joystick0pm.thePower) / 10, shotforce + 7));
    	        networkView.RPC ("Shootgeneral", RPCMode.Server, shoothit);
    	   }
    	   audio.Play();
	       Joystick0pm.increasing = false;
           Joystick0pm.thePower = 0;
           EnergyBar.valuer = 0;
           Lookmulti.damping = 1.5f;
		   tirato = true;
           Dentro0m.rimbalzo = 0;
           Dentro1m.rimbalzo = 0;
           DentroSm.rimbalzo = 0;
           Effetto.colpita1 = false;
           Effetto.colpita0 = true;
	       StartCoroutine(wait());
	  }
       // A serve fires on a press inside the trigger while neither colpita flag is set, and
       // setting colpita0 keeps it from repeating next frame. servehit is (input x×10, 3, 15 +
       // thePower/6), e.g. thePower 30 gives z 20.
       if(Onar.te == false && Joystick0pm.pressed == true && inTrigger == true && Effetto.colpita1 == false && Effetto.colpita0 == false){
       	   anim0 = 10;
           male00.animation.Play("serve2");
    	   servehit = new Vector3(JoystickCircle0m.outputXY.x * 10, 3,  15 + Joystick0pm.thePower / 6);
    	   networkView.RPC ("Shootserve", RPCMode.Server, servehit);
    	   audio.Play();
	       Joystick0pm.increasing = false;
           Joystick0pm.thePower = 0;
           EnergyBar.valuer = 0;
		   tirato = true;
           Dentro0m.rimbalzo = 0;
           Dentro1m.rimbalzo = 0;
           DentroSm.rimbalzo = 0;
           Effetto.colpita1 = false;
           Effetto.colpita0 = true;
           Servizio1m.serve = false;
	       StartCoroutine(wait());
	  } 
	  // Same serve, aimed with swipe x when Onar.te is set.
	  if(Onar.te == true && Joystick0pm.pressed == true && inTrigger == true && Effetto.colpita1 == false && Effetto.colpita0 == false){
          anim0 = 10;
          male00.animation.Play("serve2");	  	
    	   servehit = new Vector3(Joystick0pm.swipeangle.x * 10, 3,  15 + Joystick0pm.thePower / 6);
    	   networkView.RPC ("Shootserve", RPCMode.Server, servehit);
    	   audio.Play();
	       Joystick0pm.increasing = false;
           Joystick0pm.thePower = 0;
           EnergyBar.valuer = 0;
		   tirato = true;
           Dentro0m.rimbalzo = 0;
           Dentro1m.rimbalzo = 0;
           DentroSm.rimbalzo = 0;
           Effetto.colpita1 = false;
           Effetto.colpita0 = true;
           Servizio1m.serve = false;
	       StartCoroutine(wait());
	  } 
	  }
	}
	
	
	
	/// <summary>
	/// After 0.6 seconds re-enables the controller and clears tirato, tiro and stopanimation so a
	/// new stroke can start; disabling Servizio0m lets Update pick run and stroke clips again.
	/// </summary>
	public IEnumerator wait () {
		yield return new WaitForSeconds(0.6f);
		character.enabled = true;
		tirato = false;
		tiro = false;
		stopanimation = false;
		((Servizio0m)GetComponent(typeof(Servizio0m))).enabled = false;
	}
	
	
	/// <summary>
	/// Runs where the RPC arrives, here the server: zeroes the ball's velocity, sets the new one
	/// around a gravity toggle, and repeats the sound and flag resets the sender did.
	/// </summary>
	[RPC]
	public void Shootgeneral (Vector3 shoothit) {
		GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = Vector3.zero;
    	GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = false;
        GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = shoothit;
        GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = true;
        audio.Play();
		Dentro0m.rimbalzo = 0;
        Dentro1m.rimbalzo = 0;
        DentroSm.rimbalzo = 0;
        Effetto.colpita1 = false;
        Effetto.colpita0 = true;
	}
	
	/// <summary>
	/// Applies servehit exactly as Shootgeneral applies shoothit.
	/// </summary>
	[RPC]
	public void Shootserve (Vector3 servehit) {
		GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = Vector3.zero;
    	GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = false;
        GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = servehit;
        GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = true;
        audio.Play();
		Dentro0m.rimbalzo = 0;
        Dentro1m.rimbalzo = 0;
        DentroSm.rimbalzo = 0;
        Effetto.colpita1 = false;
        Effetto.colpita0 = true;
	}
	
}

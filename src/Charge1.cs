using UnityEngine;
using System.Collections;

[System.Serializable]
public class Charge1 : MonoBehaviour {
public AudioSource hitsound;
public AudioSource grunt;
public AudioSource gruntfem;
public bool inTrigger;
[System.NonSerialized]
public static bool tiro;
public JoystickCircle moveTouchPad;

private Transform myTransform;
/// <summary>
/// Feeds both up_speed (as volley/6) and target_z in the stroke trajectory methods. It is 0 for a
/// ground stroke, .5 for a volley away from the net, and -2.8 near the net. For example, -2.8 makes
/// up_speed 1.2 - 0.467 = 0.733.
/// </summary>
public float volley;
/// <summary>
/// While true, the controller stays off (when Onar.te is false and Joystick1 is not pressed) and
/// the intercept steering is skipped. It is forced true whenever the Servizio component is enabled,
/// and cleared only by wait.
/// </summary>
public bool tirato;
public GameObject netcollider;
public GameObject ball;
private CharacterController character;
public bool forehand;
public bool backhand;

[System.NonSerialized]
public static bool stopanimation;

public GameObject male00;
public float strength;
public float strengthmod;
public float accuracy;
public float accuracymod;
public float racpow;
public float racpowmod;
public float racacc;
public float racaccmod;
public float speed;

public GameObject racket;

public Transform spawnTarget;
public Transform obiettivotiro;
public Transform obiettivoservizio;
public float horizontalOffset;
public float lob = 1.0f;
public Vector3 startingVelocity;
[System.NonSerialized]
public static Vector3 posizionerimbalzo;
[System.NonSerialized]
public static Vector3 posizionepl0;
public EnergyBar bar;

[System.NonSerialized]
public static bool colliderok = true;

/// <summary>
/// Reads four ratings from PlayerPrefs, where a missing key gives 0, and scales them into
/// modifiers. For example, Strength 50 gives strengthmod 1 and Accuracy 125 gives accuracymod 0.5.
/// The scene needs an object tagged Powerbar, or the GetComponent call fails.
/// </summary>
public virtual void  Awake (){
strength = PlayerPrefs.GetFloat ("Strength");
accuracy = PlayerPrefs.GetFloat ("Accuracy");
racpow = PlayerPrefs.GetFloat ("Racpow");
racacc = PlayerPrefs.GetFloat ("Racacc");

strengthmod = strength / 50;
accuracymod = accuracy / 250;
racpowmod = racpow / 100;
racaccmod = racacc / 250;

if (Application.loadedLevelName == "Tennis Help" || Application.loadedLevelName == "Tennis Help 1" || Application.loadedLevelName == "Tennis Help 3"){
accuracymod = 1;
racaccmod = .5f;
}
// Zeroing the power modifiers means strength and racket power neither shorten the flight frames
// nor pull target_z back.
if (Application.loadedLevelName == "Tennis Help 3") {
strengthmod = 0;
racpowmod = 0;

}
bar = (EnergyBar)GameObject.FindWithTag("Powerbar").GetComponent(typeof(EnergyBar));
}
/// <summary>
/// Statics keep their values across scene loads, so each flag is reset here before the first
/// physics step.
/// </summary>
public virtual void  Start (){
speed = PlayerPrefs.GetFloat ("Speed") / 50;
Time.timeScale = 1;
forehand = false;
backhand = false;
colliderok = true;
tiro = false;
stopanimation = false;

myTransform = transform;
}
public virtual void  FixedUpdate (){
	// isTrue is only compared against colliderok. The controller and racket are fetched lazily on
	// the first step that finds them null.
	bool  isTrue=true;	if (character ==null)
character = (CharacterController)GetComponent(typeof(CharacterController));

	if (racket ==null)
	racket = GameObject.FindWithTag("polysurface");
	
	
	
	// Male00 is configured only on the first step that finds it. All listed clips go on layer 1,
	// and the four ground-stroke clips play once and stop.
	if (male00 ==null) {
	male00 = GameObject.FindWithTag("Male00");
	male00.animation["run"].layer = 1;
	male00.animation["runback"].layer = 1;
	male00.animation["run"].speed = 1;
	male00.animation["runback"].speed = 1;
	male00.animation["idle"].layer = 1;
	male00.animation["forehand1"].layer = 1;	
	male00.animation["backhand1"].layer = 1;
	male00.animation["forehand1"].speed = 1.5f;
	male00.animation["backhand1"].speed = 1.5f;
	male00.animation["forehand2"].layer = 1;
	male00.animation["forehand2"].speed = 1.8f;
	male00.animation["backhand2"].layer = 1;
	male00.animation["backhand2"].speed = .9f;
	male00.animation["volleyfor1"].layer = 1;	
	male00.animation["volleyback1"].layer = 1;
	male00.animation["volleyfor2"].layer = 1;
	male00.animation["volleyback2"].layer = 1;
	
	
	male00.animation["forehand1"].wrapMode = WrapMode.Once;
	male00.animation["backhand1"].wrapMode = WrapMode.Once;
	male00.animation["forehand2"].wrapMode = WrapMode.Once;
	male00.animation["backhand2"].wrapMode = WrapMode.Once;

	}
	
	// Holds the absolute joystick axes. Only x is tested later: 0.1 or more counts as running,
	// exactly 0 as standing.
	Vector2 ballx=new Vector2(Mathf.Abs(JoystickCircle.outputXY.x),Mathf.Abs(JoystickCircle.outputXY.y));
	float dnet=Vector3.Distance(transform.position,netcollider.transform.position);
	float dball=Vector3.Distance(transform.position,ball.transform.position);
	
	// The ball is in reach within 1.9 units. The actual hit below needs 1.4 or less.
	if (dball<=1.9f && colliderok==isTrue) inTrigger=true; else inTrigger=false;

	if (((Servizio)GetComponent(typeof(Servizio))).enabled==true) tirato=true;
	
if (Onar.te==false)
{
if (Joystick1.pressed==true){character.enabled=false;}
else{
if (tirato==false) {character.enabled=true;}
if (tirato==true){character.enabled=false;}
}
}

// Once the player's z is at or past the ball's z, any pending stroke is dropped: both side flags
// and tiro are cleared and Joystick1.increasing is stopped.
if (transform.position.z<=ball.transform.position.z){
forehand=false; backhand=false;Joystick1.increasing=false; tiro=false;}



	// Only pil_x starts at 0. On a step where no branch computes it, the stroke-start checks
	// compare the player's x against 0.
	float posf_y,posf_z,pos_m,polig_y,v2,polig_x,x_1,pil_x=0;
	Vector3 direzione;Quaternion guarda;
	Vector3 ppp;
	float ppp_x;
	Vector3 ppp2;
	float ppp2_x;
	Vector3 ppp4;
	float ppp4_x;
	Vector3 ppp5;
	float ppp5_x;
	
	if (Onar.te==true){
	if(tirato==false && tiro==true){
	// Extends the line from posizionepl0 through posizionerimbalzo, in the x–z plane, to the
	// player's z. For example, pl0 at x0 z0 and bounce at x2 z10 with the player at z14 give
	// posf_y 10, posf_z 2, pos_m 0.2, v2 14, polig_x 2.8, x_1 0.8, so pil_x is 2.8. Equal z values
	// make pos_m infinite or NaN.
	posf_y=posizionerimbalzo.z-posizionepl0.z;
	posf_z=posizionerimbalzo.x-posizionepl0.x;
	pos_m=posf_z/posf_y;
	polig_y=myTransform.position.z - posizionerimbalzo.z;
	v2=posf_y+polig_y;
	polig_x=v2*pos_m;
	x_1=polig_x-posf_z;
	pil_x=posizionerimbalzo.x+x_1;
	if(Joystick1.pressed==false){
	// Only x moves. In FixedUpdate, deltaTime is the fixed step, so with 0.02 and speed 1 the t
	// value is 0.14 and SmoothStep covers about 5.3% of the gap per step.
	ppp_x=Mathf.SmoothStep (myTransform.position.x, pil_x, Time.deltaTime *(speed+6));
	ppp= myTransform.position;ppp.x = ppp_x;myTransform.position = ppp;

    // Aims at the bounce point from one unit behind it in z. Flattening y keeps the turn to yaw
    // only. The run clip speed is half that distance, capped at 1.
    direzione = posizionerimbalzo - new Vector3 (myTransform.position.x, 0, posizionerimbalzo.z+1);
	direzione.y = 0;
	guarda = Quaternion.LookRotation (direzione);
	male00.transform.rotation = Quaternion.Slerp (male00.transform.rotation, guarda, Time.deltaTime * 6);	
	male00.animation["run"].speed = Mathf.Clamp(direzione.magnitude/2, 0, 1);
	male00.animation.Play("run");
	}}
	
	}
	else{
	// Same intercept steering as above, but it runs even while Joystick1 is pressed.
	if(tirato==false && tiro==true){
	posf_y=posizionerimbalzo.z-posizionepl0.z;
	posf_z=posizionerimbalzo.x-posizionepl0.x;
	pos_m=posf_z/posf_y;
	polig_y=myTransform.position.z - posizionerimbalzo.z;
	v2=posf_y+polig_y;
	polig_x=v2*pos_m;
	x_1=polig_x-posf_z;
	pil_x=posizionerimbalzo.x+x_1;
	
	ppp2_x=Mathf.SmoothStep (myTransform.position.x, pil_x, Time.deltaTime *(speed+6));
	ppp2= myTransform.position;ppp2.x = ppp2_x;myTransform.position = ppp2;
	
	direzione = posizionerimbalzo - new Vector3 (myTransform.position.x, 0, posizionerimbalzo.z+1);
	direzione.y = 0;
	guarda = Quaternion.LookRotation (direzione);
	male00.transform.rotation = Quaternion.Slerp (male00.transform.rotation, guarda, Time.deltaTime * 6);	
	male00.animation["run"].speed = Mathf.Clamp(direzione.magnitude/2, 0, 1);
	male00.animation.Play("run");

	}
	


}
///////////////////////////////////////////////
	if (((Servizio)GetComponent(typeof(Servizio))).enabled==false){
	
	// With no serve in progress, an x axis of 0.1 or more plays run at the joystick force with
	// Look1 off. Angles at or beyond ±2.15 rad switch to runback with Look1 back on.
	if (ballx.x>=0.1f && character.enabled==true){
	((Look1)male00.GetComponent(typeof(Look1))).enabled = false;
		
	male00.animation["run"].speed = JoystickCircle.outputForce;
	male00.animation.CrossFade("run");
	
	if(moveTouchPad.outputAngleRad<= -2.15f){((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
	male00.animation.CrossFade("runback");

	}


	
		if (moveTouchPad.outputAngleRad >= 2.15f){((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
		male00.animation.CrossFade("runback");

		}
	}
	else
	{if (Onar.te==false)
	{if (ballx.x==0 && stopanimation==false){((Look1)male00.GetComponent(typeof(Look1))).enabled = true;male00.animation.CrossFade("idle");}
	if (stopanimation==false && Joystick1.pressed==true)  {((Look1)male00.GetComponent(typeof(Look1))).enabled = true;male00.animation.CrossFade("idle");}}
	
	if (Onar.te==true && stopanimation==false) if (Joystick1.pressed==false) {((Look1)male00.GetComponent(typeof(Look1))).enabled = true;male00.animation.CrossFade("idle");}
	}

// Away from the net, a stroke starts when tiro is set and the player is within 2 units of pil_x.
// When x equals pil_x, this forehand branch wins, because it sets stopanimation and that blocks
// the backhand branch below.
if (dnet>7.5f){
	if (myTransform.position.x >=pil_x && stopanimation==false && tiro==true) {if (Mathf.Abs(myTransform.position.x-pil_x)<=2) {
	((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
	Joystick1.increasing = true;
	forehand=true;
	tirato=true;
	
	// A downward joystick or swipe selects the volley clip and the .5 volley value. Otherwise the
	// ground-stroke clip plays with volley 0.
	if (JoystickCircle.outputXY.y<0 || Joystick1.swipeangle.y<0){
	male00.animation.Play("volleyfor1");
	volley=.5f;
	}
	else{
	male00.animation.Play("forehand1");
	volley=0;
	}
	
	
	
	stopanimation=true;	
	
	}}}
	
if (dnet>7.5f){
	if (myTransform.position.x <= pil_x && stopanimation==false && tiro==true) {if (Mathf.Abs(myTransform.position.x-pil_x)<=2) {
	((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
	Joystick1.increasing = true;
	backhand=true;
	tirato=true;
	
	if (JoystickCircle.outputXY.y<0 || Joystick1.swipeangle.y<0){
	male00.animation.Play("volleyback1");
	volley=.5f;
	}
	else{
	male00.animation.Play("backhand1");
	volley=0;
	}
	
	

	
	stopanimation=true;
	}}
}	

if (dnet>7.5f){
// Follow-through: once a forehand is flagged and the ball comes within 3 units (2 for backhand),
// the second clip plays, the flag clears and wait is scheduled.
if (forehand==true && dball<=3){((Look1)male00.GetComponent(typeof(Look1))).enabled = true; 
	
	if (JoystickCircle.outputXY.y<0 || Joystick1.swipeangle.y<0){
	male00.animation.Play("volleyfor2");
	volley=.5f;
	}
	else{	
	male00.animation.Play("forehand2");
	volley=0;
	}
	
	
	forehand=false;

StartCoroutine(wait());
}

if (backhand==true && dball<=2){((Look1)male00.GetComponent(typeof(Look1))).enabled = true; 
	
	if (JoystickCircle.outputXY.y<0 || Joystick1.swipeangle.y<0){
	male00.animation.Play("volleyback2");
	volley=.5f;
	}
	else{
	male00.animation.Play("backhand2");
	volley=0;
	}
	
	backhand=false;

StartCoroutine(wait());
}
}

// Near the net, the side is decided against the bounce x rather than pil_x, the ball must be
// within 4, and only volley clips with volley -2.8 are used.
if (dnet<=7.5f){ //switch dritto

	
	if (myTransform.position.x >=posizionerimbalzo.x && stopanimation==false && tiro==true && dball<=4) {
	((Look1)male00.GetComponent(typeof(Look1))).enabled = true;

	forehand=true;
	tirato=true;
	male00.animation.Play("volleyfor1");
	volley=-2.8f;
	
	stopanimation=true;	
	
	}
}

	
if (dnet<=7.5f){
	if (myTransform.position.x <= posizionerimbalzo.x && stopanimation==false && tiro==true && dball<=4) {
	((Look1)male00.GetComponent(typeof(Look1))).enabled = true;

	backhand=true;
	tirato=true;
	
	male00.animation.Play("volleyback1");
	volley=-2.8f;

	
	stopanimation=true;
	}
	
}	

if (dnet<=7.5f){
// Near-net follow-through needs the ball within 2 for either side.
if (forehand==true && dball<=2){
((Look1)male00.GetComponent(typeof(Look1))).enabled = true; 
	
	male00.animation.Play("volleyfor2");
	volley=-2.8f;
	
	
	
	forehand=false;

StartCoroutine(wait());
}

if (backhand==true && dball<=2){((Look1)male00.GetComponent(typeof(Look1))).enabled = true; 
	
	
	
	male00.animation.Play("volleyback2");
		volley=-2.8f;
	backhand=false;

StartCoroutine(wait());
}
}
	}


if (forehand==true){
	// Calculate a rotation a step closer to the target and applies rotation to this object
	direzione = ball.transform.position - male00.transform.position;
	direzione.y = 0;
	guarda = Quaternion.LookRotation (direzione);
	male00.transform.rotation = Quaternion.Slerp (male00.transform.rotation, guarda, Time.deltaTime * 6);

	    	posf_y=posizionerimbalzo.z-posizionepl0.z;
			posf_z=posizionerimbalzo.x-posizionepl0.x;
			pos_m=posf_z/posf_y;
			polig_y=myTransform.position.z - posizionerimbalzo.z;
			v2=posf_y+polig_y;
			polig_x=v2*pos_m;
			x_1=polig_x-posf_z;
			pil_x=posizionerimbalzo.x+x_1;

	character.enabled=false;
	ppp4_x=Mathf.SmoothStep (myTransform.position.x, pil_x+.5f, Time.deltaTime *(speed+7));
	ppp4= myTransform.position;ppp4.x = ppp4_x;myTransform.position = ppp4;
	
}

if (backhand==true){
	// Calculate a rotation a step closer to the target and applies rotation to this object
	direzione = ball.transform.position - male00.transform.position;
	direzione.y = 0;
	guarda = Quaternion.LookRotation (direzione);
	male00.transform.rotation = Quaternion.Slerp (male00.transform.rotation, guarda, Time.deltaTime * 6);
	
			posf_y=posizionerimbalzo.z-posizionepl0.z;
			posf_z=posizionerimbalzo.x-posizionepl0.x;
			pos_m=posf_z/posf_y;
			polig_y=myTransform.position.z - posizionerimbalzo.z;
			v2=posf_y+polig_y;
			polig_x=v2*pos_m;
			x_1=polig_x-posf_z;
			pil_x=posizionerimbalzo.x+x_1;


	character.enabled=false;
	ppp5_x=Mathf.SmoothStep (myTransform.position.x, pil_x-.3f, Time.deltaTime *(speed+7));
	ppp5= myTransform.position;ppp5.x = ppp5_x;myTransform.position = ppp5;

}






if (Joystick1.pressed==true)
{
// tiro can be armed only while Joystick1 is pressed and the Interact flags show colpita0 set and
// colpita1 clear. A hit flips both flags, so it cannot re-arm at once.
if (Interact.colpita1==false && Interact.colpita0==true){tiro=true;}
}


if (Onar.te==false)
{

///////////////////////////////////////////////tiro classico
if (inTrigger==true && tiro==true)if(male00.transform.position.z-ball.transform.position.z>.5f){} else if (dball>1.4f) {} else{
Time.timeScale = 1;
ball.rigidbody.velocity = Vector3.zero;
startingVelocity = GetTrajectoryVelocitytirojoypad(spawnTarget.position, obiettivotiro.position, lob,Physics.gravity);
ball.rigidbody.velocity = startingVelocity;
hitsound.Play();
Look.damping=1.5f;
tirato=true;
Dentro0.rimbalzo=0;Dentro1.rimbalzo=0;DentroS.rimbalzo=0;
Interact.colpita1=true;Interact.colpita0=false;Servizio0.lancio=false;tiro=false;
StartCoroutine(wait());
}
}


else{	

// The swipe hit also empties the shot power (thePower, the energy bar value and increasing), so
// the next shot charges from zero.
if (inTrigger==true && tiro==true)if(male00.transform.position.z-ball.transform.position.z>.5f){} else if (dball>1.4f) {} else{

ball.rigidbody.velocity = Vector3.zero;
startingVelocity = GetTrajectoryVelocitytiroswipe(spawnTarget.position, obiettivotiro.position, lob,Physics.gravity);
ball.rigidbody.velocity = startingVelocity;
hitsound.Play();
Look.damping=1.5f;
Joystick1.increasing=false;
Joystick1.thePower=0;
EnergyBar.valuer=0;
tirato=true;
Dentro0.rimbalzo=0;Dentro1.rimbalzo=0;DentroS.rimbalzo=0;
Interact.colpita1=true;Interact.colpita0=false;Servizio0.lancio=false;tiro=false;

StartCoroutine(wait());
}
}

///////////////////////////////////////////////Servizio

if (Onar.te==false){
// A serve fires when Servizio.lancio is 3, the ball is within 2 and neither Interact flag is set.
// Setting colpita1 afterwards stops it from firing again on later steps.
if (Servizio.lancio==3 && dball<=2 && Interact.colpita1==false && Interact.colpita0==false){

ball.rigidbody.velocity = Vector3.zero;
startingVelocity = GetTrajectoryVelocityserviziojoypad(spawnTarget.position, obiettivoservizio.position, lob,Physics.gravity);
ball.rigidbody.velocity = startingVelocity;
hitsound.Play();
Time.timeScale = 1;
Look.damping=3;
tirato=true;
Dentro0.rimbalzo=0;Dentro1.rimbalzo=0;DentroS.rimbalzo=0;
Interact.colpita1=true;Interact.colpita0=false;Servizio0.lancio=false;

StartCoroutine(wait());
}
}
else{	
if (Servizio.lancio==3 && dball<=2 && Interact.colpita1==false && Interact.colpita0==false){

ball.rigidbody.velocity = Vector3.zero;
startingVelocity = GetTrajectoryVelocityservizioswipe(spawnTarget.position, obiettivoservizio.position, lob,Physics.gravity);
ball.rigidbody.velocity = startingVelocity;
hitsound.Play();
Time.timeScale = 1;
Joystick1.increasing=false;
Joystick1.thePower=0;
EnergyBar.valuer=0;
Look.damping=3;
tirato=true;
Dentro0.rimbalzo=0;Dentro1.rimbalzo=0;DentroS.rimbalzo=0;
Interact.colpita1=true;Interact.colpita0=false;Servizio0.lancio=false;

StartCoroutine(wait());
}
}
}

/// <summary>
/// Each call schedules its own reset 0.6 s later, so two calls in one stroke reset twice. The reset
/// also hands control from Servizio back to FirstPersonControl.
/// </summary>
public virtual IEnumerator  wait (){
	yield return new WaitForSeconds (.6f);
	Joystick1.increasing=false;

	character.enabled=true;
	tirato=false;
	tiro=false;
	stopanimation=false;
	((Servizio)GetComponent(typeof(Servizio))).enabled=false;
	((FirstPersonControl)GetComponent(typeof(FirstPersonControl))).enabled=true;
}
/// <summary>
/// Solves for a velocity that lands the ball on the target after N fixed steps. The formula is v =
/// (target - pos)/N - (N+1)·dt²·g/2, then divided by dt to get units per second. With dt 0.02,
/// thePower 0 and zero mods, about 60 frames times up_speed 1.2 gives N≈72. Power 100 cuts the
/// frames to about 40.
/// </summary>
public virtual Vector3  GetTrajectoryVelocitytirojoypad (object startingPosition, object targetPosition, object lob, object gravity){
		float sdt_time = Time.fixedDeltaTime;
		float numPhysFrames = Mathf.Ceil((1.2f-(Joystick1.thePower/250)-(strengthmod/50)-(racpowmod/50))/Time.fixedDeltaTime);
		float up_speed = (1.2f + (volley/6));
		
		Vector3 force = Physics.gravity;
		float noteGaScer = (numPhysFrames * up_speed);
		Vector3 noteGaVec = (sdt_time * sdt_time * force);
		
		// The random scatter only scales the joystick offset: the multiplier is 3 + 1.5R. A
		// centred joystick leaves target_x exactly on obiettivotiro.
		float target_x = obiettivotiro.position.x + (-JoystickCircle.outputXY.x)*(3+(Random.Range(-1.1f+accuracymod+racaccmod, 1.1f-accuracymod-racaccmod))*1.5f);
		// The power terms net to -thePower/50 plus volley·thePower/15. For example, power 100 with
		// volley 0 and zero mods moves the target 2 units in -z, and volley .5 turns that into
		// +1.33.
		float target_z = obiettivotiro.position.z + volley*(Joystick1.thePower/15) - strengthmod/2 - racpowmod/2 - -((Joystick1.thePower/50))-Joystick1.thePower/25;
		Vector3 target = new Vector3(target_x, obiettivotiro.position.y,target_z);		
		// Publishes the chosen target and the player's position to AI statics.
		Vector3 pos = (Vector3)startingPosition;AI.posizionerimbalzo=target;
		AI.posizionepl1=transform.position;
		Vector3 returnValue = (pos + (noteGaScer * noteGaScer + noteGaScer) * noteGaVec /2.0f - target)*(-1) / noteGaScer;
		
		
		// At power 90 or more, Player pref 1 or a missing key plays grunt, and 2 plays gruntfem.
		// Any other stored value stays silent.
		if (Joystick1.thePower>=90){
		if (PlayerPrefs.HasKey ("Player")) {
					if (PlayerPrefs.GetInt ("Player") == 1 ) {
						grunt.Play();
					}
			
		
					if (PlayerPrefs.GetInt ("Player") == 2 ) {
						gruntfem.Play();
					}
				}
				
				else{
				grunt.Play();
				}
		
		}
		returnValue = returnValue / sdt_time;
		return returnValue;}
/// <summary>
/// Identical to the joypad stroke except that the aim comes from Joystick1.swipeangle.x.
/// </summary>
public virtual Vector3  GetTrajectoryVelocitytiroswipe (object startingPosition, object targetPosition, object lob, object gravity){
		float sdt_time = Time.fixedDeltaTime;
		float numPhysFrames = Mathf.Ceil((1.2f-(Joystick1.thePower/250)-(strengthmod/50)-(racpowmod/50))/Time.fixedDeltaTime);
		float up_speed = (1.2f + (volley/6));
		
		Vector3 force = Physics.gravity;
		float noteGaScer = (numPhysFrames * up_speed);
		Vector3 noteGaVec = (sdt_time * sdt_time * force);
		
		float target_x = obiettivotiro.position.x + (-Joystick1.swipeangle.x)*(3+(Random.Range(-1.1f+accuracymod+racaccmod, 1.1f-accuracymod-racaccmod))*1.5f);
		float target_z = obiettivotiro.position.z + volley*(Joystick1.thePower/15) - strengthmod/2 - racpowmod/2 - -((Joystick1.thePower/50))-Joystick1.thePower/25;
		Vector3 target = new Vector3(target_x, obiettivotiro.position.y,target_z);		
		Vector3 pos = (Vector3)startingPosition;AI.posizionerimbalzo=target;
		AI.posizionepl1=transform.position;
		Vector3 returnValue = (pos + (noteGaScer * noteGaScer + noteGaScer) * noteGaVec /2.0f - target)*(-1) / noteGaScer;
		
		
		if (Joystick1.thePower>=90){
		if (PlayerPrefs.HasKey ("Player")) {
					if (PlayerPrefs.GetInt ("Player") == 1 ) {
						grunt.Play();
					}
			
		
					if (PlayerPrefs.GetInt ("Player") == 2 ) {
						gruntfem.Play();
					}
				}
				
				else{
				grunt.Play();
				}
		
		}
		returnValue = returnValue / sdt_time;
		return returnValue;}
/// <summary>
/// Serve version: flight frames come from 0.7 - thePowerserve/400, and up_speed is fixed at 1.4.
/// The x scatter of ±(1 - mods) is added directly, alongside 0.8 times the reversed stick x. The z
/// target is pulled back by the power mods plus 1.5. There is no grunt.
/// </summary>
public virtual Vector3  GetTrajectoryVelocityserviziojoypad (object startingPosition, object targetPosition, object lob, object gravity){
		float sdt_time = Time.fixedDeltaTime;
		float numPhysFrames = Mathf.Ceil((0.7f-(Joystick1.thePowerserve/400))/Time.fixedDeltaTime);
		float up_speed = (1.4f);
		
		Vector3 force = Physics.gravity;
		float noteGaScer = (numPhysFrames * up_speed);
		Vector3 noteGaVec = (sdt_time * sdt_time * force);
		
		float target_x = obiettivoservizio.position.x + Random.Range(-1+accuracymod+racaccmod, 1-accuracymod-racaccmod)+(-JoystickCircle.outputXY.x)*(.8f);
		float target_z = obiettivoservizio.position.z - strengthmod/2 - racpowmod/2 - 1.5f;
		Vector3 target = new Vector3(target_x, obiettivoservizio.position.y,target_z);		
		Vector3 pos = (Vector3)startingPosition;AI.posizionerimbalzo=target;
		AI.posizionepl1=transform.position;
		Vector3 returnValue = (pos + (noteGaScer * noteGaScer + noteGaScer) * noteGaVec /2.0f - target)*(-1) / noteGaScer;
		
		returnValue = returnValue / sdt_time;
		return returnValue;}
/// <summary>
/// Identical to the joypad serve except that the aim comes from Joystick1.swipeangle.x.
/// </summary>
public virtual Vector3  GetTrajectoryVelocityservizioswipe (object startingPosition, object targetPosition, object lob, object gravity){
		float sdt_time = Time.fixedDeltaTime;
		float numPhysFrames = Mathf.Ceil((0.7f-(Joystick1.thePowerserve/400))/Time.fixedDeltaTime);
		float up_speed = (1.4f);
		
		Vector3 force = Physics.gravity;
		float noteGaScer = (numPhysFrames * up_speed);
		Vector3 noteGaVec = (sdt_time * sdt_time * force);
		
		float target_x = obiettivoservizio.position.x + Random.Range(-1+accuracymod+racaccmod, 1-accuracymod-racaccmod)+(-Joystick1.swipeangle.x)*(.8f);
		float target_z = obiettivoservizio.position.z - strengthmod/2 - racpowmod/2 - 1.5f;
		Vector3 target = new Vector3(target_x, obiettivoservizio.position.y,target_z);		
		Vector3 pos = (Vector3)startingPosition;AI.posizionerimbalzo=target;
		AI.posizionepl1=transform.position;
		Vector3 returnValue = (pos + (noteGaScer * noteGaScer + noteGaScer) * noteGaVec /2.0f - target)*(-1) / noteGaScer;
		
		returnValue = returnValue / sdt_time;
		return returnValue;}
public virtual  void  Main (){}
}

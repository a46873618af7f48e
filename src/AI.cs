// The computer opponent of the single-player match, on player0: the mirror of the player's Charge1,
// firing the ball as Torretta does. It runs toward the line of the player's shot (from posizionepl1
// through posizionerimbalzo, which Charge1 writes), returns the ball into the player's half once it
// is in reach of its collider, and hits its own serve from Servizio0's toss into the player's
// service box. "Difficulty" (0 Easy, 1 Normal, 2 Hard) sets how fast it runs and how near its aim
// the ball lands.
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AI : MonoBehaviour {
public AudioSource hitsound;
public GameObject ball;
public GameObject male01;
public Transform obiettivotiro;
public Transform obiettivoservizio;
public float lob = 1.0f;
public Vector3 startingVelocity;
public int difficulty = 1;
public float speed;
public float accuracy;
private Transform myTransform;
[System.NonSerialized]
public static Vector3 posizionerimbalzo;
[System.NonSerialized]
public static Vector3 posizionepl1;

public virtual void  Start (){
if (PlayerPrefs.HasKey ("Difficulty")) difficulty = PlayerPrefs.GetInt ("Difficulty");
speed = 3 + difficulty * 3;
accuracy = 1.5f - difficulty * .5f;
myTransform = transform;
male01 = GameObject.FindWithTag("Male01");
}

public virtual void  FixedUpdate (){
float dball=Vector3.Distance(myTransform.position,ball.transform.position);
bool inTrigger = collider.enabled && dball <= ((SphereCollider)collider).radius;

///////////////////////////////////////////////the player's shot: run to its line, return it once the serve was in
if (Interact.colpita1==true){
	float pil_x = posizionepl1.x + (posizionerimbalzo.x - posizionepl1.x) / (posizionerimbalzo.z - posizionepl1.z) * (myTransform.position.z - posizionepl1.z);
	Vector3 ppp = myTransform.position; ppp.x = Mathf.SmoothStep (ppp.x, pil_x, Time.deltaTime * speed); myTransform.position = ppp;
	male01.animation.CrossFade("run");
	if (inTrigger==true && DentroS.entrata==true){
	if (ball.transform.position.x >= myTransform.position.x) male01.animation.Play("forehand2"); else male01.animation.Play("backhand2");
	Tiro(obiettivotiro.position + new Vector3(Random.Range(-2.5f, 2.5f), 0, 0));
	}
}

///////////////////////////////////////////////Servizio: the toss comes into reach
if (Servizio0.lancio==true && Interact.colpita0==false && Interact.colpita1==false && inTrigger==true){
	Tiro(obiettivoservizio.position);
	// the player may answer only once the serve lands in the box (DentroS gives colliderok back)
	Charge1.colliderok = false;
}
}

public virtual void  Tiro (Vector3 target){
ball.rigidbody.useGravity = true;
ball.rigidbody.velocity = Vector3.zero;
startingVelocity = GetTrajectoryVelocitytiro(ball.transform.position, target, lob, Physics.gravity);
ball.rigidbody.velocity = startingVelocity;
hitsound.Play();
Dentro0.rimbalzo=0;Dentro1.rimbalzo=0;DentroS.rimbalzo=0;
Interact.colpita0=true;Interact.colpita1=false;
}

public virtual Vector3  GetTrajectoryVelocitytiro (object startingPosition, object targetPosition, object lob, object gravity){
		float fixedtimestamp = Time.fixedDeltaTime;
		float randombounce = Random.Range(0.1f, 0.3f);
		float physicsframecount = Mathf.Ceil((0.9f + randombounce) / fixedtimestamp);
		float _timetoApex = 1.1f;
		Vector3 gravity2 = Physics.gravity;
		float _timetoApexSquared = _timetoApex * physicsframecount;
		Vector3 _physVelocityDrop = fixedtimestamp * fixedtimestamp * gravity2;
		Vector3 aim = (Vector3)targetPosition;
		Vector3 targetPosition1 = new Vector3(aim.x + Random.Range(-accuracy, accuracy), aim.y, aim.z);
		Vector3 startingPosition1 = (Vector3)startingPosition;
		Charge1.posizionerimbalzo = targetPosition1;
		Charge1.posizionepl0 = transform.position;
		Vector3 startvelocity = (startingPosition1 + (_timetoApexSquared * _timetoApexSquared + _timetoApexSquared) * _physVelocityDrop / 2f - targetPosition1) * -1 / _timetoApexSquared;
		startvelocity /= fixedtimestamp;
		return startvelocity;}
}

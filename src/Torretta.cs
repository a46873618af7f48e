/*
 * Launches the ball at a randomised spot near obiettivotiro: Tiro waits, plays a sound, marks the
 * hit flags and sets the ball's velocity from GetTrajectoryVelocitytiro, which also publishes the
 * landing point on Charge1.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Torretta : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject ball;
	
	public UnityEngine.GameObject player1;
	
	public UnityEngine.GameObject great;
	
	public UnityEngine.Transform spawnTarget;
	
	public UnityEngine.Transform obiettivotiro;
	
	public float horizontalOffset;
	
	public float lob;
	
	public UnityEngine.Vector3 startingVelocity;
	
	public Torretta()
	{
		lob = 1f;
	}
	
	public virtual void Start()
	{
		Interact.colpita0 = true;
		Interact.colpita1 = false;
	}
	
	/// <summary>
	/// Gravity goes on and the old velocity is cleared before launch, so the flight follows the
	/// drop term that the velocity formula assumes.
	/// </summary>
	public virtual System.Collections.IEnumerator Tiro()
	{
		yield return new UnityEngine.WaitForSeconds(1.5f);
		((AudioSource) GetComponent(typeof(AudioSource))).Play();
		Interact.colpita0 = true;
		Interact.colpita1 = false;
		ball.rigidbody.useGravity = true;
		ball.rigidbody.velocity = UnityEngine.Vector3.zero;
		startingVelocity = GetTrajectoryVelocitytiro(spawnTarget.position, obiettivotiro.position, lob, UnityEngine.Physics.gravity);
		ball.rigidbody.velocity = startingVelocity;
	}
	
	public virtual UnityEngine.Vector3 GetTrajectoryVelocitytiro(object startingPosition, object targetPosition, object lob, object gravity)
	{
		float fixedtimestamp = UnityEngine.Time.fixedDeltaTime;
		float randombounce = UnityEngine.Random.Range(0.1f, 0.3f);
		// Counts frames for a random 1.0 to 1.2 seconds of flight; with a 0.02 second step and 0.2
		// added, this is ceil(1.1/0.02) = 55.
		float physicsframecount = UnityEngine.Mathf.Ceil((0.9f + randombounce) / fixedtimestamp);
		float _timetoApex = 1.1f;
		UnityEngine.Vector3 gravity2 = UnityEngine.Physics.gravity;
		// Step count n used below is 1.1 times the frames, so 60.5 in that example.
		float _timetoApexSquared = _timetoApex * physicsframecount;
		UnityEngine.Vector3 _physVelocityDrop = fixedtimestamp * fixedtimestamp * gravity2;
		UnityEngine.Vector3 targetPosition1;
		float x = obiettivotiro.position.x + UnityEngine.Random.Range(-2.5f, 2.5f);
		float y = obiettivotiro.position.y;
		UnityEngine.Vector3 _position = obiettivotiro.position;
		targetPosition1 = new UnityEngine.Vector3(x, y, _position.z);
		UnityEngine.Vector3 startingPosition1 = (UnityEngine.Vector3) startingPosition;
		Charge1.posizionerimbalzo = targetPosition1;
		Charge1.posizionepl0 = transform.position;
		// Solves target = start + n*v*dt + g*dt*dt*(n*n+n)/2 for v, the position after n fixed
		// steps when each step adds gravity to velocity before moving; dividing by dt below gives
		// the velocity per second.
		UnityEngine.Vector3 startvelocity = (startingPosition1 + (_timetoApexSquared * _timetoApexSquared + _timetoApexSquared) * _physVelocityDrop / 2f - targetPosition1) * -1 / _timetoApexSquared;
		startvelocity /= fixedtimestamp;
		return startvelocity;
	}
}

/*
 * Throws the ball straight up for the serve in the single-player and tutorial scenes. Start picks
 * by scene name: Tennis Help 3 and the Serve0p and Serve0ps scenes set lancio true and run Serve0
 * at once, while the Serve1p and Serve1ps scenes only set lancio false. Serve0 holds the ball
 * still and turns this collider off for 0.3 seconds, then launches the ball upward at 8.5 and
 * widens the sphere collider to radius 2. The collider comes back on 0.3 seconds later and returns
 * to radius 1 after two more seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Servizio0 : MonoBehaviour
{
	[NonSerialized]
	public static bool prima = true;

	[NonSerialized]
	public static bool serve = true;

	[NonSerialized]
	public static bool lancio = false;

	public GameObject male;

	public GameObject ball;

	[NonSerialized]
	public static bool lunch = true;

	public virtual void Start()
	{
		Servizio0.lunch = true;
		if (Application.loadedLevelName == "Tennis Help 3")
		{
			Servizio0.serve = true;
			Servizio0.lancio = true;
			StartCoroutine(this.Serve0());
		}
		if (Application.loadedLevelName == "Tennis Single Serve0p")
		{
			Servizio0.lancio = true;
			StartCoroutine(this.Serve0());
		}
		if (Application.loadedLevelName == "Tennis Single Serve0ps")
		{
			Servizio0.lancio = true;
			StartCoroutine(this.Serve0());
		}
		if (Application.loadedLevelName == "Tennis Single Serve1p")
		{
			Servizio0.lancio = false;
		}
		if (Application.loadedLevelName == "Tennis Single Serve1ps")
		{
			Servizio0.lancio = false;
		}
	}

	public virtual void Update()
	{
		if(male ==null) { 
			this.male = GameObject.FindWithTag("Male01");
			this.male.animation.Play("serve");
		}
	}

	public virtual IEnumerator Serve0()
	{
		bool yes = true;
		this.ball.rigidbody.useGravity = false;
		this.collider.enabled = false;
		yield return new WaitForSeconds(0.3f);
		this.ball.rigidbody.useGravity = true;
		// Start rearms lunch (a static, kept across scene loads), so each serve scene throws once.
		if (Servizio0.lunch == yes)
		{
			this.ball.rigidbody.velocity = Vector3.zero;
			this.ball.rigidbody.velocity = new Vector3(0f, 8.5f, 0f);
			Servizio0.lunch = false;
			((SphereCollider)this.collider).radius = 2f;
		}
		yield return new WaitForSeconds(0.3f);
		this.collider.enabled = true;
		yield return new WaitForSeconds(2f);
		((SphereCollider)this.collider).radius = 1f;
	}

	public virtual void Main()
	{
	}
}

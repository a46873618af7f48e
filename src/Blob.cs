/*
 * Each frame copies the ball's x and z onto this object while keeping its own y. The ball is
 * looked up by tag once, in Start.
 */
using UnityEngine;

[System.Serializable]
public class Blob : MonoBehaviour
{
	public GameObject ball;
	private Transform myTransform;
	
	public virtual void Start (  ) 
	{
		myTransform = transform;
		ball = GameObject.FindWithTag ( "Ball" );
	}
	
	public virtual void Update (  ) 
	{
		float palla=ball.transform.position.x;
		Vector3 x=myTransform.position;
		x.x=palla;
		myTransform.position=x;
		palla=ball.transform.position.z;
		x=myTransform.position;
		x.z=palla;
		myTransform.position=x;
	}
}

/*
 * Moves the character controller each frame from the shared JoystickCircle output. It also turns
 * the tagged male00 model toward its horizontal velocity unless that model's Look1 is enabled.
 * Speed is a fixed base per direction plus a bonus taken from the stored Speed preference.
 */
using UnityEngine;

public class FirstPersonControl : MonoBehaviour {

	public static float  forwardSpeed = 4.5f;
	public static float  backwardSpeed = 4.5f;
	public static float  sidestepSpeed = 4.5f;

	public JoystickCircle  moveTouchPad;

	private static bool  enumeratedJoysticks ;
	private Transform  thisTransform ;
	private CharacterController  character ;
	private Vector3 cameraVelocity ;
	public int speed;
	public GameObject male00;

	public virtual void  Start (){
		thisTransform = (Transform) GetComponent(typeof(Transform));
		character = (CharacterController) GetComponent(typeof(CharacterController));
		
		// Integer division: a stored Speed of 230 gives 230/50 = 4, so every direction speed gains
		// 4.
		speed = (int)(PlayerPrefs.GetFloat ("Speed")) / 50 ;
	    if(male00 == null) male00 = GameObject.FindWithTag("Male00");
		
	}

	public virtual void  OnEndGame (){
		enabled = false;
	}
	
	public virtual void  Update (){	
		bool  doMove = true;

	    if(male00 == null) male00 = GameObject.FindWithTag("Male00");
	
		Vector3 movement = thisTransform.TransformDirection (new Vector3 ( JoystickCircle.outputXY.x, 0 ,  JoystickCircle.outputXY.y));
		movement.y = 0;			
		movement.Normalize ();
		
		Vector2 absJoyPos = new Vector2(Mathf.Abs(JoystickCircle.outputXY.x),Mathf.Abs(JoystickCircle.outputXY.y));
		// The dominant stick axis picks the speed: forward or backward by the sign of Y, otherwise
		// sidestep. The unit direction is then scaled by that axis magnitude and outputForce.
		if (absJoyPos.y > absJoyPos.x) {
			if (JoystickCircle.outputXY.y > 0)
				movement *= (forwardSpeed + speed) * absJoyPos.y * JoystickCircle.outputForce;
			else
				movement *= (backwardSpeed + speed) * absJoyPos.y * JoystickCircle.outputForce;
		} else {
			movement *= (sidestepSpeed + speed) * absJoyPos.x * JoystickCircle.outputForce;
		}
		
		
		
		movement *= Time.deltaTime;
		if(character.enabled == doMove)
			character.Move (movement);
		
		Vector3 flatVelocity = character.velocity;
		flatVelocity.y = 0;
		
		if(flatVelocity.magnitude > 0.1f && !((Look1) male00.GetComponent(typeof(Look1))).enabled)
		{
				// Z is forced negative before blending, so the model always turns toward negative
				// world Z.
				flatVelocity.z = -Mathf.Abs(flatVelocity.z);
			male00.transform.forward = male00.transform.forward + flatVelocity.normalized*Time.deltaTime*8;
		}			
		}
	}

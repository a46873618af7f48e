/*
 * Moves the character controller from JoystickCircle0m output only while this peer is a network
 * client. If no joystick is assigned, it takes the one on the object named SingleJoystick.
 */
using UnityEngine;

[RequireComponent (typeof(CharacterController))]

public class FirstPersonControl2 : MonoBehaviour {

	public static float  forwardSpeed = 4.5f;
	public static float  backwardSpeed = 4;
	public static float  sidestepSpeed = 4;

	public JoystickCircle0m  moveTouchPad;

	private static bool  enumeratedJoysticks ;
	private Transform  thisTransform ;
	private CharacterController  character ;
	private Vector3 cameraVelocity ;

	public virtual void  Start (){
		thisTransform = transform;
		character = (CharacterController) GetComponent(typeof(CharacterController));
	}

	public virtual void  OnEndGame (){
		enabled = false;
	}
	
	public virtual void  Update (){	
		
		
		bool  doMove = true;
		
		if(Network.isClient)
		{
		if(moveTouchPad == null) 
			moveTouchPad = ((JoystickCircle0m) GameObject.Find("SingleJoystick").GetComponent(typeof(JoystickCircle0m)));

		
		if( moveTouchPad != null){
				
			

		
			// TransformDirection makes the stick relative to this object's facing, and zeroing Y
			// then normalising keeps the motion flat.
			Vector3 movement = thisTransform.TransformDirection (new Vector3 ( JoystickCircle0m.outputXY.x, 0 ,  JoystickCircle0m.outputXY.y));
			movement.y = 0;
			movement.Normalize ();
			
			Vector2 absJoyPos = new Vector2(Mathf.Abs(JoystickCircle0m.outputXY.x),Mathf.Abs(JoystickCircle0m.outputXY.y));
			// Positive Y uses backwardSpeed (4) and negative Y uses forwardSpeed (4.5). With
			// output (0, 0.5) and force 1, the step is 4*0.5 = 2 units per second before
			// deltaTime.
			if (absJoyPos.y > absJoyPos.x) {
				if (JoystickCircle0m.outputXY.y > 0)
					movement *= backwardSpeed * absJoyPos.y * JoystickCircle0m.outputForce;
				else
					movement *= forwardSpeed * absJoyPos.y * JoystickCircle0m.outputForce;
			} else {
				movement *= sidestepSpeed * absJoyPos.x * JoystickCircle0m.outputForce;
			}
			
			
			
			movement *= Time.deltaTime;
			if(character.enabled == doMove)
				character.Move (movement);
				
			}
		
			}
		}
	}

/*
 * Moves the character controller from JoystickCircle1m output only while this peer is the network
 * server. If no joystick is assigned, it takes the one on the object named SingleJoystick. The
 * movement maths matches the single-player control but has no stored speed bonus.
 */
using UnityEngine;

[RequireComponent (typeof(CharacterController))]

public class FirstPersonControl1 : MonoBehaviour {

	public static float  forwardSpeed = 4.5f;
	public static float  backwardSpeed = 4;
	public static float  sidestepSpeed = 4;

	public JoystickCircle1m  moveTouchPad;

	private static bool  enumeratedJoysticks ;
	private Transform  thisTransform ;
	private CharacterController  character ;
	private Vector3 cameraVelocity ;

	public virtual void  Start (){
		thisTransform = (Transform) GetComponent(typeof(Transform));
		character = (CharacterController) GetComponent(typeof(CharacterController));
	}

	public virtual void  OnEndGame (){
		enabled = false;
	}
	
	public virtual void  Update (){	
		bool  doMove = true;
		if(Network.isServer)
		{
			if(moveTouchPad == null) 
				moveTouchPad = ((JoystickCircle1m) GameObject.Find("SingleJoystick").GetComponent(typeof(JoystickCircle1m)));

			
			if( moveTouchPad != null){
					

				Vector3 movement = thisTransform.TransformDirection (new Vector3 ( JoystickCircle1m.outputXY.x, 0 ,  JoystickCircle1m.outputXY.y));			
				movement.y = 0;
				movement.Normalize ();
				
				Vector2 absJoyPos = new Vector2(Mathf.Abs(JoystickCircle1m.outputXY.x),Mathf.Abs(JoystickCircle1m.outputXY.y));
				// Example: output (0.3, -0.8) with force 1 takes the backward branch, scaling the
				// unit direction by 4*0.8 = 3.2 units per second before deltaTime.
				if (absJoyPos.y > absJoyPos.x) {
					if (JoystickCircle1m.outputXY.y > 0)
						movement *= forwardSpeed * absJoyPos.y * JoystickCircle1m.outputForce;
					else
						movement *= backwardSpeed * absJoyPos.y * JoystickCircle1m.outputForce;
				} else {
					movement *= sidestepSpeed * absJoyPos.x * JoystickCircle1m.outputForce;
				}
				
				
				
				movement *= Time.deltaTime;
				// doMove is always true, so Move runs only while the controller is enabled.
				if(character.enabled == doMove)
					character.Move (movement);
					
				}
			}
		}
	}

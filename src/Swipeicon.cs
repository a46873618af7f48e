/*
 * Toggles the shared Onar.te flag when a mouse release lands on this object's GUI texture, then
 * reruns setup on the joystick components tagged joystickbutton and joysticksingle.
 */
using System;

[Serializable]
public class Swipeicon : UnityEngine.MonoBehaviour
{
	private UnityEngine.GUITexture gui;
	
	public virtual void Start()
	{
		gui = (UnityEngine.GUITexture) GetComponent(typeof(UnityEngine.GUITexture));
	}
	
	public virtual void Update()
	{
		bool mt = true;
		if (UnityEngine.Input.GetMouseButtonUp(0))
		{
			if (guiTexture.HitTest(UnityEngine.Input.mousePosition))
			{
				// Both branches make the same setup calls after flipping the flag, so those
				// components run their Awake and Start again under the new value.
				if (Onar.te == mt)
				{
					Onar.te = false;
					((Joystick1) UnityEngine.GameObject.FindWithTag("joystickbutton").GetComponent(typeof(Joystick1))).Awake();
					((JoystickCircle) UnityEngine.GameObject.FindWithTag("joysticksingle").GetComponent(typeof(JoystickCircle))).Start();
				}
				else
				{
					Onar.te = true;
					((Joystick1) UnityEngine.GameObject.FindWithTag("joystickbutton").GetComponent(typeof(Joystick1))).Awake();
					((JoystickCircle) UnityEngine.GameObject.FindWithTag("joysticksingle").GetComponent(typeof(JoystickCircle))).Start();
				}
			}
		}
	}
}

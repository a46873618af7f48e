/*
 * Touch and network variant of the same toggle: each touch that ends over this GUI texture flips
 * Onar.te, then reruns setup on one joystick pair chosen by network role.
 */
using System;

[Serializable]
public class Swipeiconm : UnityEngine.MonoBehaviour
{
	private UnityEngine.GUITexture gui;
	
	public virtual void Start()
	{
		gui = (UnityEngine.GUITexture) GetComponent(typeof(UnityEngine.GUITexture));
	}
	
	public virtual void Update()
	{
		bool mt = true;
		if (0 < UnityEngine.Input.touchCount)
		{
			// Touches are checked one by one, so two touches ending over the texture in one frame
			// flip the flag twice and leave it unchanged.
			for (int i = 0; i < UnityEngine.Input.touchCount; i++)
			{
				UnityEngine.Touch t = UnityEngine.Input.GetTouch(i);
				if (t.phase == UnityEngine.TouchPhase.Ended)
				{
					if (guiTexture.HitTest(t.position))
					{
						if (Onar.te == mt)
						{
							Onar.te = false;
							// A client resets the pair tagged buttona0 and singlejoystick0, and
							// the server resets the pair tagged buttona1 and singlejoystick1; with
							// no network role the flag still flips but no joystick is reset.
							if (UnityEngine.Network.isClient)
							{
								((Joystick0pm) UnityEngine.GameObject.FindWithTag("buttona0").GetComponent(typeof(Joystick0pm))).Awake();
								((JoystickCircle0m) UnityEngine.GameObject.FindWithTag("singlejoystick0").GetComponent(typeof(JoystickCircle0m))).Start();
							}
							if (UnityEngine.Network.isServer)
							{
								((Joystick1pm) UnityEngine.GameObject.FindWithTag("buttona1").GetComponent(typeof(Joystick1pm))).Awake();
								((JoystickCircle1m) UnityEngine.GameObject.FindWithTag("singlejoystick1").GetComponent(typeof(JoystickCircle1m))).Start();
							}
						}
						else
						{
							Onar.te = true;
							if (UnityEngine.Network.isClient)
							{
								((Joystick0pm) UnityEngine.GameObject.FindWithTag("buttona0").GetComponent(typeof(Joystick0pm))).Awake();
								((JoystickCircle0m) UnityEngine.GameObject.FindWithTag("singlejoystick0").GetComponent(typeof(JoystickCircle0m))).Start();
							}
							if (UnityEngine.Network.isServer)
							{
								((Joystick1pm) UnityEngine.GameObject.FindWithTag("buttona1").GetComponent(typeof(Joystick1pm))).Awake();
								((JoystickCircle1m) UnityEngine.GameObject.FindWithTag("singlejoystick1").GetComponent(typeof(JoystickCircle1m))).Start();
							}
						}
					}
				}
			}
		}
	}
}

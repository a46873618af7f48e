/*
 * Drives a hold-and-release power meter for shots and sets up the control layout. Awake looks up
 * the power bar, swipe, touch and joystick components by tag, clears the shared power state, then
 * arranges the controls for one of two modes chosen by Onar.te. Each Update grows the power while
 * charging is on and reads mouse input (Onar.te true) or touches (false): a press over the GUI
 * texture zeroes the power, and a release starts charging. The power, flags and swipe angle are
 * static, so other scripts read them directly.
 */
using System;
using UnityEngine;

[Serializable]
public class Joystick1pm : MonoBehaviour
{
	private GUITexture gui;

	[NonSerialized]
	public static bool pressed;

	[NonSerialized]
	public static float thePower;

	[NonSerialized]
	public static bool increasing;

	public bool shooting;

	public EnergyBar bar;

	public Swipe swipe;

	public EasyTouch touchcalc;

	[NonSerialized]
	public static Vector2 swipeangle;

	public JoystickCircle1m joy;

	public virtual void Awake()
	{
		bar = (EnergyBar)GameObject.FindWithTag("Powerbar").GetComponent("EnergyBar");
		swipe = (Swipe)GameObject.FindWithTag("easytouch").GetComponent("Swipe");
		touchcalc = (EasyTouch)GameObject.FindWithTag("easytouch").GetComponent("EasyTouch");
		joy = (JoystickCircle1m)GameObject.FindWithTag("singlejoystick1").GetComponent("JoystickCircle1m");
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		thePower = 0;
		EnergyBar.valuer = 0;
		increasing = false;
		pressed = false;
		// The two switches on Onar.te act as an if/else. When true, the joystick follows the
		// finger and the GUI texture is hidden. Swipe and touch handling are switched on.
		switch (Onar.te)
		{
		case true:
			joy.isDynamicLocation = true;
			joy.areaAvailableRatio = new Rect(0, 0, 1, 0.7f);
			GameObject.FindWithTag("joysinglethumba1").transform.localPosition = new Vector3(0.42f, 0.2f, 0);
			GameObject.FindWithTag("joysinglethumbb1").transform.localPosition = new Vector3(0.42f, 0.2f, 1);
			gui.transform.localScale = new Vector3(10, 1.1f, 1);
			gui.enabled = false;
			touchcalc.enabled = true;
			swipe.enabled = true;
			break;
		}
		switch (Onar.te)
		{
		// When false, the joystick is fixed to the left half of the screen and the GUI texture is
		// shown as a button. Swipe and touch handling are switched off.
		case false:
			joy.isDynamicLocation = false;
			joy.areaAvailableRatio = new Rect(0, 0, 0.5f, 0.7f);
			GameObject.FindWithTag("joysinglethumba1").transform.localPosition = new Vector3(0.15f, 0.2f, 0);
			GameObject.FindWithTag("joysinglethumbb1").transform.localPosition = new Vector3(0.15f, 0.2f, 1);
			gui.transform.localScale = new Vector3(0.25f, 0.37f, 1);
			gui.enabled = true;
			swipe.enabled = false;
			touchcalc.enabled = false;
			break;
		}
	}

	public virtual void Update()
	{
		bool flag = true;
		if (increasing)
		{
			// Power grows only when Charge1m.tiro and the Servizio1m enabled flag differ. This
			// check covers tiro true with service disabled, and the next covers the reverse. At
			// 100 per second it reaches the clamp of 100 after one second; 42.7 is shown on the
			// bar as 42.
			if (Charge1m.tiro == flag && !(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Servizio1m)) as Servizio1m).enabled)
			{
				thePower += Time.deltaTime * 100;
				thePower = Mathf.Clamp(thePower, 0, 100);
				EnergyBar.valuer = (int)thePower;
			}
			if (!Charge1m.tiro && (GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Servizio1m)) as Servizio1m).enabled == flag)
			{
				thePower += Time.deltaTime * 100;
				thePower = Mathf.Clamp(thePower, 0, 100);
				EnergyBar.valuer = (int)thePower;
			}
		}
		if (Onar.te == flag)
		{
			// The swipe vector is copied before a new press clears Swipe.swipexy.
			swipeangle = Swipe.swipexy;
			if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
			{
				pressed = true;
				increasing = false;
				Swipe.swipexy = new Vector2(0, 0);
				thePower = 0;
				EnergyBar.valuer = 0;
			}
			if (Input.GetMouseButtonUp(0))
			{
				pressed = false;
				increasing = true;
			}
		}
		if (Onar.te == false && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				// Any touch not yet ended over the texture restarts the charge. Any ended touch
				// then releases it, even if it is not the touch that began the press.
				if (touch.phase != TouchPhase.Ended && guiTexture.HitTest(touch.position))
				{
					pressed = true;
					increasing = false;
					thePower = 0;
					EnergyBar.valuer = 0;
				}
				if (touch.phase == TouchPhase.Ended && pressed)
				{
					pressed = false;
					increasing = true;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}

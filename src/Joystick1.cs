/*
 * Extends the power button with a serve mode: while Servizio.lancio is 2, the serve power sweeps
 * between 0 and 100 until a press with Servizio.up set freezes it through the static stop flag.
 * Outside that mode, thePower charges while increasing is set. When increasing is clear and
 * Charge1.tiro is false, thePower drops to zero. Awake resets every shared static and picks the
 * layout from Onar.te.
 */
using UnityEngine;

[System.Serializable]
public class Joystick1 : MonoBehaviour
{
	private GUITexture gui;
	public static bool pressed;
	public static float thePower;
	public static float thePowerserve;
	public static bool increasing;
	public static bool increasingserve;

	/// <summary>
	/// Sweep direction; it belongs to each instance, unlike the static serve power it steers.
	/// </summary>
	public bool incrementa = true;

	public bool shooting;
	/// <summary>
	/// Only Awake clears this, so once set the serve sweep stays frozen until the script wakes
	/// again.
	/// </summary>
	public static bool stop;
	public EnergyBar bar;
	public Swipe swipe;
	public EasyTouch touchcalc;
	public static Vector2 swipeangle;
	public JoystickCircle joy;

	public void Awake()
	{
		stop = false;
		bool te = true;
		bar = (EnergyBar)GameObject.FindWithTag("Powerbar").GetComponent("EnergyBar");
		swipe = (Swipe)GameObject.FindWithTag("easytouch").GetComponent("Swipe");
		touchcalc = (EasyTouch)GameObject.FindWithTag("easytouch").GetComponent("EasyTouch");
		joy = (JoystickCircle)GameObject.FindWithTag("joysticksingle").GetComponent("JoystickCircle");
		gui = GetComponent<GUITexture>();
		thePower = 0;
		thePowerserve = 0;

		EnergyBar.valuer = 0;
		increasing = false;
		increasingserve = false;
		pressed = false;

		if (Onar.te == te)
		{
			JoystickCircle.isDynamicLocation = true;
			joy.areaAvailableRatio = new Rect(0, 0, 1, 0.7f);
			GameObject.FindWithTag("joysinglethumba").transform.localPosition = new Vector3(0.42f, 0.2f, 0);
			GameObject.FindWithTag("joysinglethumbb").transform.localPosition = new Vector3(0.42f, 0.2f, 1);
			gui.transform.localScale = new Vector3(10, 1.1f, 1);
			gui.enabled = false;
			touchcalc.enabled = true;
			swipe.enabled = true;
		}
		if (Onar.te == false)
		{
			JoystickCircle.isDynamicLocation = false;
			joy.areaAvailableRatio = new Rect(0, 0, 0.5f, 0.7f);
			GameObject.FindWithTag("joysinglethumba").transform.localPosition = new Vector3(0.15f, 0.2f, 0);
			GameObject.FindWithTag("joysinglethumbb").transform.localPosition = new Vector3(0.15f, 0.2f, 1);
			gui.transform.localScale = new Vector3(0.2f, 0.3f, 1);

			gui.enabled = true;
			swipe.enabled = false;
			touchcalc.enabled = false;
		}
	}

	public void Update()
	{
		bool x = true;
		if (Servizio.lancio == 2 && pressed == x && Servizio.up == x)
		{
			increasingserve = false;
			stop = true;
		}
		if (Servizio.lancio == 2 && pressed == false && !stop) increasingserve = true;
		if (Servizio.lancio == 2 && increasingserve)
		{
			// Direction flips only on exactly 0 or 100, which the clamp makes reachable: at 99
			// with a 0.02 s frame, 99 + 4 clamps to 100 and the next frame runs downward; a full
			// sweep takes half a second.
			if (thePowerserve == 0) incrementa = true;
			if (thePowerserve == 100) incrementa = false;

			if (incrementa == x)
			{
				thePowerserve += Time.deltaTime * 200;
				thePowerserve = Mathf.Clamp(thePowerserve, 0, 100);
				EnergyBar.valuer = (int)thePowerserve;
			}
			else
			{
				thePowerserve -= Time.deltaTime * 200;
				thePowerserve = Mathf.Clamp(thePowerserve, 0, 100);
				EnergyBar.valuer = (int)thePowerserve;
			}
		}
		if (increasing)
		{
			// Uses the same differing-state rule as the other power script, but at 80 per second,
			// so a full bar takes 1.25 s; it is skipped during the serve sweep.
			if (Charge1.tiro == x && !(GameObject.FindWithTag("Player1").GetComponent<Servizio>().enabled) && Servizio.lancio != 2)
			{
				thePower += Time.deltaTime * 80;
				thePower = Mathf.Clamp(thePower, 0, 100);
				EnergyBar.valuer = (int)thePower;
			}
			if (Charge1.tiro == false && GameObject.FindWithTag("Player1").GetComponent<Servizio>().enabled == x && Servizio.lancio != 2)
			{
				thePower += Time.deltaTime * 80;
				thePower = Mathf.Clamp(thePower, 0, 100);
				EnergyBar.valuer = (int)thePower;
			}
		}
		else
			if (Servizio.lancio != 2)
			{
				if (Charge1.tiro == false)
				{
					thePower = 0;
					EnergyBar.valuer = (int)thePower;
				}
			}

		if (Onar.te == true)
		{
			swipeangle = Swipe.swipexy;
			if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
			{
				pressed = true;
				// A press during a serve, or while Charge1.tiro is set, keeps the current power
				// and charging state.
				if (Servizio.lancio != 2 && Charge1.tiro == false) increasing = false;
				Swipe.swipexy = new Vector2(0, 0);
				if (Servizio.lancio != 2 && Charge1.tiro == false)
				{
					thePower = 0;
					EnergyBar.valuer = 0;
				}
			}
			if (Input.GetMouseButtonUp(0))
				pressed = false;
		}
		if (Onar.te == false)	//mobile
		{
			if (Input.touchCount > 0)
			{
				for (int i = 0; i < Input.touchCount; ++i)
				{
					Touch touch = Input.GetTouch(i);
					// Unlike the mouse path, a touch counts as a press only in its Began phase,
					// while an Ended touch anywhere on screen releases.
					if (touch.phase == TouchPhase.Began)
					{
						if (guiTexture.HitTest(touch.position))
						{
							pressed = true;
							if (Servizio.lancio != 2 && Charge1.tiro == false)
							{
								thePower = 0;
								EnergyBar.valuer = 0;
							}
						}
					}

					if (touch.phase == TouchPhase.Ended)
					{
						pressed = false;
						if (Servizio.lancio != 2 && Charge1.tiro == false)
							increasing = false;
					}
				}
			}
		}
	}
}

[System.Serializable]
public class Boundary2
{
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
}

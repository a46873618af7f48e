/*
 * Drives a shot-power meter from an on-screen button: Awake resets the shared static state and
 * picks one of two control layouts from Onar.te. Update turns presses and releases into the
 * pressed and increasing flags, then grows thePower while increasing is set. Each change is copied
 * into EnergyBar.valuer, so other scripts can read either.
 */
using UnityEngine;

[System.Serializable]
public class Joystick0pm : MonoBehaviour
{
	private GUITexture gui;
	public static bool pressed;
	public static float thePower;
	public static bool increasing;
	public bool shooting;
	public EnergyBar bar;
	public Swipe swipe;
	public EasyTouch touchcalc;
	public static Vector2 swipeangle;
	public JoystickCircle0m joy;

	/// <summary>
	/// Static fields outlive any instance, so they are zeroed here; every tag lookup must find its
	/// object or the cast or member access throws.
	/// </summary>
	public void Awake()
	{
		bool te = true;
		bar = (EnergyBar)GameObject.FindWithTag("Powerbar").GetComponent("EnergyBar");
		swipe = (Swipe)GameObject.FindWithTag("easytouch").GetComponent("Swipe");
		touchcalc = (EasyTouch)GameObject.FindWithTag("easytouch").GetComponent("EasyTouch");
		joy = (JoystickCircle0m)GameObject.FindWithTag("singlejoystick0").GetComponent("JoystickCircle0m");
		gui = GetComponent<GUITexture>();
		thePower = 0;

		EnergyBar.valuer = 0;
		increasing = false;
		pressed = false;

		// Exactly one branch runs: the true one hides the button texture, enables the swipe
		// components and gives the joystick a full-width area; the false one shows the button and
		// keeps the joystick to half width.
		if (Onar.te == te)
		{
			joy.isDynamicLocation = true;
			joy.areaAvailableRatio = new Rect(0, 0, 1, 0.7f);
			GameObject.FindWithTag("joysinglethumba0").transform.localPosition = new Vector3(0.42f, 0.2f, 0);
			GameObject.FindWithTag("joysinglethumbb0").transform.localPosition = new Vector3(0.42f, 0.2f, 1);
			gui.transform.localScale = new Vector3(10, 1.1f, 1);
			gui.enabled = false;
			touchcalc.enabled = true;
			swipe.enabled = true;
		}
		if (Onar.te == false)
		{
			joy.isDynamicLocation = false;
			joy.areaAvailableRatio = new Rect(0, 0, 0.5f, 0.7f);
			GameObject.FindWithTag("joysinglethumba0").transform.localPosition = new Vector3(0.15f, 0.2f, 0);
			GameObject.FindWithTag("joysinglethumbb0").transform.localPosition = new Vector3(0.15f, 0.2f, 1);
			gui.transform.localScale = new Vector3(0.25f, 0.37f, 1);

			gui.enabled = true;
			swipe.enabled = false;
			touchcalc.enabled = false;
		}
	}

	public void Update()
	{
		bool x = true;

		if (increasing)
		{
			// Power rises only when Charge0m.tiro and the enabled state of Servizio0m differ, at
			// 100 per second clamped to 0..100; with 0.02 s frames it gains 2 per frame and fills
			// in 50 frames.
			if (Charge0m.tiro == x && !(GameObject.FindWithTag("Player0m(Clone)").GetComponent<Servizio0m>().enabled))
			{
				thePower += Time.deltaTime * 100;
				thePower = Mathf.Clamp(thePower, 0, 100);
				EnergyBar.valuer = (int)thePower;
			}
			if (Charge0m.tiro == false && GameObject.FindWithTag("Player0m(Clone)").GetComponent<Servizio0m>().enabled == x)
			{
				thePower += Time.deltaTime * 100;
				thePower = Mathf.Clamp(thePower, 0, 100);
				EnergyBar.valuer = (int)thePower;
			}
		}

		if (Onar.te == true)
		{
			swipeangle = Swipe.swipexy;
			if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
			{
				pressed = true;
				increasing = false;
				Swipe.swipexy = new Vector2(0, 0);
				thePower = 0;
				EnergyBar.valuer = 0;
			}

			// A release anywhere on screen, not only on the button, starts charging.
			if (Input.GetMouseButtonUp(0))
			{
				pressed = false;
				increasing = true;
			}
		}
		if (Onar.te == false)	//mobile
		{
			if (Input.touchCount > 0)
			{
				for (int i = 0; i < Input.touchCount; ++i)
				{
					Touch touch = Input.GetTouch(i);
					// An unfinished touch over the button keeps resetting power every frame, so
					// charging starts only after an Ended touch.
					if (touch.phase != TouchPhase.Ended)
					{
						if (guiTexture.HitTest(touch.position))
						{
							pressed = true;
							increasing = false;

							thePower = 0;
							EnergyBar.valuer = 0;
						}
					}

					if (touch.phase == TouchPhase.Ended && pressed)
					{
						pressed = false;
						increasing = true;
					}
				}
			}
		}
	}
}

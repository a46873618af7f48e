/*
 * The swipe on the screen, as a direction in the unit circle: a finger that moves and lifts sets
 * the static swipexy, which Joystick1, Joystick0pm and Joystick1pm read and reset. They switch this
 * component on in swipe mode (Onar.te) and off otherwise.
 */
using UnityEngine;

[System.Serializable]
public class Swipe : MonoBehaviour
{
	[System.NonSerialized]
	public static Vector2 swipexy;

	// The shortest move, in pixels, that counts as a swipe rather than a tap.
	public float minimum = 20;

	private Vector2 start;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began)
				start = touch.position;
			if (touch.phase == TouchPhase.Ended && (touch.position - start).magnitude >= minimum)
				swipexy = (touch.position - start).normalized;
		}
	}
}

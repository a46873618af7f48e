/*
 * Each frame pins the texture to the left side, sized as a fraction of the screen.
 */
using UnityEngine;

[System.Serializable]
public class Joystick0ppos : MonoBehaviour
{
	public void Update()
	{
		// Zeroing position and scale leaves pixelInset alone to place the texture.
		transform.position = Vector3.zero;
		transform.localScale = Vector3.zero;

		guiTexture.pixelInset = new Rect(Screen.width * 0.02f, Screen.height * 0.34f, Screen.width * 0.3125f, Screen.height * 0.2083f);
	}
}

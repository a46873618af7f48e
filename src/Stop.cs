/*
 * Toggles a pause state for a tennis match when its texture is clicked, but only while
 * Cameramotion.stopfilm is true. Pausing stores the ball velocity in a static field, zeroes it,
 * sets Time.timeScale to 0, disables the joystick, and shows a scoreboard filled from Score's
 * static counters along with back, swipe and video panels. Resuming reverses each of these steps,
 * puts the stored velocity back on the ball, and starts the musicastop coroutine to fade the pause
 * music out. Every element is looked up by tag on each click, so each tag must resolve to an
 * object in the scene for the chained casts to work.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Stop : MonoBehaviour
{
	/// <summary>
	/// Holds the ball velocity from the moment of pausing. It is static, so every Stop instance
	/// shares it, and it is read back on resume.
	/// </summary>
	[NonSerialized]
	public static Vector3 velocitapalla;

	/// <summary>
	/// Player name written into the paused scoreboard.
	/// </summary>
	public string name1;

	/// <summary>
	/// This object is hidden with NGUITools.SetActive while paused and shown again on resume.
	/// </summary>
	public GameObject bar;

	public AudioSource musicapausa;

	private GUITexture gui;

	public virtual void Start()
	{
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		// Falls back to "Player 1" when no name has been saved under the "Name" key.
		name1 = ((!PlayerPrefs.HasKey("Name")) ? "Player 1" : PlayerPrefs.GetString("Name"));
		// In any other level the pause button responds only if Cameramotion.stopfilm is already
		// true.
		if (Application.loadedLevelName == "Tennis Training")
		{
			Cameramotion.stopfilm = true;
		}
	}

	public virtual void Update()
	{
		// Acts on mouse-button-0 release over this texture, and only while stopfilm is set.
		if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition) && Cameramotion.stopfilm)
		{
			// A time scale of exactly 1 means the game is running, so this click pauses it.
			if (Time.timeScale == 1f)
			{
				// The volume is reset to full because musicastop leaves it at 0.1 or below when it
				// stops the source.
				musicapausa.audio.volume = 1f;
				musicapausa.Play();
				NGUITools.SetActive(bar, false);
				// The velocity is saved before it is zeroed. Swapping these two lines would store
				// zero, and the ball would stay still after resuming.
				velocitapalla = GameObject.FindWithTag("Ball").rigidbody.velocity;
				GameObject.FindWithTag("Ball").rigidbody.velocity = Vector3.zero;
				// A timeScale of 0 halts physics steps and scaled deltaTime until resume sets it
				// back to 1. The scoreboard labels are enabled next, but the "nomecpu" label only
				// has its visibility toggled and its text is left as it was.
				Time.timeScale = 0f;
				((UISprite)GameObject.FindGameObjectWithTag("sprite1").GetComponent(typeof(UISprite))).enabled = true;
				((UISprite)GameObject.FindGameObjectWithTag("sprite2").GetComponent(typeof(UISprite))).enabled = true;
				((UISprite)GameObject.FindGameObjectWithTag("sprite3").GetComponent(typeof(UISprite))).enabled = true;
				((UISprite)GameObject.FindGameObjectWithTag("sprite4").GetComponent(typeof(UISprite))).enabled = true;
				((UISprite)GameObject.FindGameObjectWithTag("sprite5").GetComponent(typeof(UISprite))).enabled = true;
				((UISprite)GameObject.FindGameObjectWithTag("sprite6").GetComponent(typeof(UISprite))).enabled = true;
				((UISprite)GameObject.FindGameObjectWithTag("sprite7").GetComponent(typeof(UISprite))).enabled = true;
				((UISprite)GameObject.FindGameObjectWithTag("sprite8").GetComponent(typeof(UISprite))).enabled = true;
				((UISprite)GameObject.FindGameObjectWithTag("sprite9").GetComponent(typeof(UISprite))).enabled = true;
				((UISprite)GameObject.FindGameObjectWithTag("sprite10").GetComponent(typeof(UISprite))).enabled = true;
				((UISprite)GameObject.FindGameObjectWithTag("sprite11").GetComponent(typeof(UISprite))).enabled = true;
				((UILabel)GameObject.FindGameObjectWithTag("scorelabel").GetComponent(typeof(UILabel))).enabled = true;
				((UILabel)GameObject.FindGameObjectWithTag("1setplayer").GetComponent(typeof(UILabel))).enabled = true;
				((UILabel)GameObject.FindGameObjectWithTag("2setplayer").GetComponent(typeof(UILabel))).enabled = true;
				((UILabel)GameObject.FindGameObjectWithTag("3setplayer").GetComponent(typeof(UILabel))).enabled = true;
				((UILabel)GameObject.FindGameObjectWithTag("1setcpu").GetComponent(typeof(UILabel))).enabled = true;
				((UILabel)GameObject.FindGameObjectWithTag("2setcpu").GetComponent(typeof(UILabel))).enabled = true;
				((UILabel)GameObject.FindGameObjectWithTag("3setcpu").GetComponent(typeof(UILabel))).enabled = true;
				((UILabel)GameObject.FindGameObjectWithTag("punticpu").GetComponent(typeof(UILabel))).enabled = true;
				((UILabel)GameObject.FindGameObjectWithTag("puntiplayer").GetComponent(typeof(UILabel))).enabled = true;
				((UILabel)GameObject.FindGameObjectWithTag("nomeplayer").GetComponent(typeof(UILabel))).enabled = true;
				((UILabel)GameObject.FindGameObjectWithTag("nomecpu").GetComponent(typeof(UILabel))).enabled = true;
				((UILabel)GameObject.FindGameObjectWithTag("scorelabel").GetComponent(typeof(UILabel))).text = "Scoreboard";
				((UILabel)GameObject.FindGameObjectWithTag("1setplayer").GetComponent(typeof(UILabel))).text = Score.game11.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("2setplayer").GetComponent(typeof(UILabel))).text = Score.game21.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("3setplayer").GetComponent(typeof(UILabel))).text = Score.game31.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("1setcpu").GetComponent(typeof(UILabel))).text = Score.game10.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("2setcpu").GetComponent(typeof(UILabel))).text = Score.game20.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("3setcpu").GetComponent(typeof(UILabel))).text = Score.game30.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("punticpu").GetComponent(typeof(UILabel))).text = "[99ff00]" + Score.punto0.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("puntiplayer").GetComponent(typeof(UILabel))).text = "[99ff00]" + Score.punto1.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("nomeplayer").GetComponent(typeof(UILabel))).text = name1;
				((Joystick1)GameObject.FindWithTag("joystickbutton").GetComponent(typeof(Joystick1))).enabled = false;
				((UILabel)GameObject.FindWithTag("pause").GetComponent(typeof(UILabel))).enabled = true;
				((UISprite)GameObject.FindWithTag("play").GetComponent(typeof(UISprite))).enabled = true;
				((Back)GameObject.FindWithTag("Back").GetComponent(typeof(Back))).enabled = true;
				((Swipeicon)GameObject.FindWithTag("swipe").GetComponent(typeof(Swipeicon))).enabled = true;
				((UISprite)GameObject.FindWithTag("backpannello").GetComponent(typeof(UISprite))).enabled = true;
				((UISprite)GameObject.FindWithTag("swipepannello").GetComponent(typeof(UISprite))).enabled = true;
				((UISprite)GameObject.FindWithTag("videopannello").GetComponent(typeof(UISprite))).enabled = true;
			}
			else if (Time.timeScale != 3f / 5f)
			{
				// This branch is reached for any time scale other than 1 and 0.6. A click while
				// the game runs at 0.6 therefore neither pauses nor resumes, while a click from
				// the paused state of 0 restores normal speed.
				Time.timeScale = 1f;
				// The label texts below are rewritten from Score even as the labels are hidden,
				// and the pause branch rewrites them again before showing them.
				NGUITools.SetActive(bar, true);
				((UISprite)GameObject.FindGameObjectWithTag("sprite1").GetComponent(typeof(UISprite))).enabled = false;
				((UISprite)GameObject.FindGameObjectWithTag("sprite2").GetComponent(typeof(UISprite))).enabled = false;
				((UISprite)GameObject.FindGameObjectWithTag("sprite3").GetComponent(typeof(UISprite))).enabled = false;
				((UISprite)GameObject.FindGameObjectWithTag("sprite4").GetComponent(typeof(UISprite))).enabled = false;
				((UISprite)GameObject.FindGameObjectWithTag("sprite5").GetComponent(typeof(UISprite))).enabled = false;
				((UISprite)GameObject.FindGameObjectWithTag("sprite6").GetComponent(typeof(UISprite))).enabled = false;
				((UISprite)GameObject.FindGameObjectWithTag("sprite7").GetComponent(typeof(UISprite))).enabled = false;
				((UISprite)GameObject.FindGameObjectWithTag("sprite8").GetComponent(typeof(UISprite))).enabled = false;
				((UISprite)GameObject.FindGameObjectWithTag("sprite9").GetComponent(typeof(UISprite))).enabled = false;
				((UISprite)GameObject.FindGameObjectWithTag("sprite10").GetComponent(typeof(UISprite))).enabled = false;
				((UISprite)GameObject.FindGameObjectWithTag("sprite11").GetComponent(typeof(UISprite))).enabled = false;
				((UILabel)GameObject.FindGameObjectWithTag("scorelabel").GetComponent(typeof(UILabel))).enabled = false;
				((UILabel)GameObject.FindGameObjectWithTag("1setplayer").GetComponent(typeof(UILabel))).enabled = false;
				((UILabel)GameObject.FindGameObjectWithTag("2setplayer").GetComponent(typeof(UILabel))).enabled = false;
				((UILabel)GameObject.FindGameObjectWithTag("3setplayer").GetComponent(typeof(UILabel))).enabled = false;
				((UILabel)GameObject.FindGameObjectWithTag("1setcpu").GetComponent(typeof(UILabel))).enabled = false;
				((UILabel)GameObject.FindGameObjectWithTag("2setcpu").GetComponent(typeof(UILabel))).enabled = false;
				((UILabel)GameObject.FindGameObjectWithTag("3setcpu").GetComponent(typeof(UILabel))).enabled = false;
				((UILabel)GameObject.FindGameObjectWithTag("punticpu").GetComponent(typeof(UILabel))).enabled = false;
				((UILabel)GameObject.FindGameObjectWithTag("puntiplayer").GetComponent(typeof(UILabel))).enabled = false;
				((UILabel)GameObject.FindGameObjectWithTag("nomeplayer").GetComponent(typeof(UILabel))).enabled = false;
				((UILabel)GameObject.FindGameObjectWithTag("nomecpu").GetComponent(typeof(UILabel))).enabled = false;
				((UILabel)GameObject.FindGameObjectWithTag("scorelabel").GetComponent(typeof(UILabel))).text = "Scoreboard";
				((UILabel)GameObject.FindGameObjectWithTag("1setplayer").GetComponent(typeof(UILabel))).text = Score.game11.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("2setplayer").GetComponent(typeof(UILabel))).text = Score.game21.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("3setplayer").GetComponent(typeof(UILabel))).text = Score.game31.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("1setcpu").GetComponent(typeof(UILabel))).text = Score.game10.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("2setcpu").GetComponent(typeof(UILabel))).text = Score.game20.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("3setcpu").GetComponent(typeof(UILabel))).text = Score.game30.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("punticpu").GetComponent(typeof(UILabel))).text = "[99ff00]" + Score.punto0.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("puntiplayer").GetComponent(typeof(UILabel))).text = "[99ff00]" + Score.punto1.ToString();
				((UILabel)GameObject.FindGameObjectWithTag("nomeplayer").GetComponent(typeof(UILabel))).text = name1;
				((Joystick1)GameObject.FindWithTag("joystickbutton").GetComponent(typeof(Joystick1))).enabled = true;
				((UILabel)GameObject.FindWithTag("pause").GetComponent(typeof(UILabel))).enabled = false;
				((UISprite)GameObject.FindWithTag("play").GetComponent(typeof(UISprite))).enabled = false;
				// The ball found by tag gets the velocity saved at pause time, so play continues
				// with the same speed and direction.
				GameObject.FindWithTag("Ball").rigidbody.velocity = velocitapalla;
				((Back)GameObject.FindWithTag("Back").GetComponent(typeof(Back))).enabled = false;
				((Swipeicon)GameObject.FindWithTag("swipe").GetComponent(typeof(Swipeicon))).enabled = false;
				((UISprite)GameObject.FindWithTag("backpannello").GetComponent(typeof(UISprite))).enabled = false;
				((UISprite)GameObject.FindWithTag("swipepannello").GetComponent(typeof(UISprite))).enabled = false;
				((UISprite)GameObject.FindWithTag("videopannello").GetComponent(typeof(UISprite))).enabled = false;
				// The pause music fades out rather than being cut. timeScale is already back at 1
				// here, so the coroutine's deltaTime-based step advances.
				StartCoroutine_Auto(musicastop());
			}
		}
	}

	/// <summary>
	/// Each frame moves the volume 1.5 × deltaTime of the way toward 0. At 0.02 s per frame that is
	/// 3%, so 1.0 becomes 0.97 and then about 0.94, and the volume takes roughly 76 frames to drop
	/// to 0.1.
	/// </summary>
	public virtual IEnumerator musicastop()
	{
		while (musicapausa.volume > 0.1f)
		{
			musicapausa.audio.volume = Mathf.Lerp(musicapausa.volume, 0f, 1.5f * Time.deltaTime);
			yield return null;
			// Playback stops as soon as the faded volume reaches 0.1 or less. The loop condition
			// then fails, and the coroutine ends.
			if (!(musicapausa.audio.volume > 0.1f))
			{
				musicapausa.Stop();
				yield return null;
			}
		}
	}
}

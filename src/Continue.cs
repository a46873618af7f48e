/*
 * Handles the menu's continue button and a tour purchase. OnClick runs once per scene visit. It
 * either triggers the scene transition or opens a name keyboard, falls back to racquet 1 when the
 * chosen one is not owned, and saves player stats. Update saves the typed name and starts select
 * each frame, but select acts only once fadingin is set. Purchase results come back through the
 * PlayerPrefs key "Canbuy", and wait drives the wait panel.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Continue : MonoBehaviour {

public static bool fadingin;
iPhoneKeyboard keyboard;
public String name1;
public bool attiva;
public AsyncOperation op;
public GameObject panelwait;
/// <summary>
/// At 2 the panel is left alone; Update shows the panel and blanks the camera at 1, and hides the
/// panel at 0.
/// </summary>
public static int wait=2;
public static bool fermapulsanti;
public LayerMask layercamera;
public GameObject EMTransition;

/// <summary>
/// Each handler is removed before it is added, so re-entering the scene does not attach the static
/// methods twice.
/// </summary>
public void Start()
	{	
	fermapulsanti=false;
	IABAndroid.init("com.domainname.fptenniswtp");
	IABAndroidManager.purchaseSucceededEvent-=purchased;
	IABAndroidManager.purchaseSucceededEvent+=purchased;
	IABAndroidManager.purchaseFailedEvent-=notpurchased;
	IABAndroidManager.purchaseFailedEvent+=notpurchased;
	}

static void purchased(string product)
	{
	// Keeps the id after its last dot, so "com.domainname.fptenniswtp.buytour" becomes "buytour";
	// with no dot, LastIndexOf gives -1 and the whole id is kept.
	product=product.Substring(product.LastIndexOf('.')+1);
	PlayerPrefs.SetInt(product=="buy50ap" ? "APstore" : product,1);
	PlayerPrefs.SetInt("Canbuy",1);
	}

static void notpurchased(string product)
	{
	PlayerPrefs.SetInt("Canbuy",0);
	}

public void OnClick()
	{
	if(!(fermapulsanti))
		{
		fermapulsanti=true;
		if(PlayerPrefs.HasKey("Name"))
			fadingin=true;
		else
			{
			attiva=true;
			keyboard = iPhoneKeyboard.Open ("Player 1",iPhoneKeyboardType.Default, false, false, false, true );
			}	
		// Racquets 2 to 9 need the key buyracket one number lower, or the choice falls back to 1.
		// For example, racquet 4 without buyracket3 is saved as 1, and because 1 differs from
		// browsed, Racpow and Racacc reset to 10. Values outside 1 to 9 are not saved.
		int browsed=Racquet.racquet;
		if(Racquet.racquet==1)
			PlayerPrefs.SetInt("Racquet",Racquet.racquet);
		
		if(Racquet.racquet==2)
			if(PlayerPrefs.HasKey("buyracket1"))
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			else
				{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
				}
		
		if(Racquet.racquet==3)
			if(PlayerPrefs.HasKey("buyracket2"))
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			else
				{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
				}
				
		if(Racquet.racquet==4)
			if(PlayerPrefs.HasKey("buyracket3"))
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			else
				{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
				}

		if(Racquet.racquet==5)
			if(PlayerPrefs.HasKey("buyracket4"))
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			else
				{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
				}

		if(Racquet.racquet==6)
			if(PlayerPrefs.HasKey("buyracket5"))
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			else
				{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
				}
				
		if(Racquet.racquet==7)
			if(PlayerPrefs.HasKey("buyracket6"))
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			else
				{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
				}
			
		if(Racquet.racquet==8)
			if(PlayerPrefs.HasKey("buyracket7"))
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			else
				{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
				}
				
		if(Racquet.racquet==9)
			if(PlayerPrefs.HasKey("buyracket8"))
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			else
				{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
				}
		
		if(Racquet.racquet!=browsed) {Abilitypoint.Racpow=10; Abilitypoint.Racacc=10;}
		PlayerPrefs.SetInt("Player",Player.player);
		PlayerPrefs.SetInt("Character",Player.character);
		PlayerPrefs.SetInt("Outfit",Outfit.outfit);
		PlayerPrefs.SetInt("AP",Abilitypoint.AP);
		PlayerPrefs.SetInt("APmax",Abilitypoint.APmax);
		PlayerPrefs.SetFloat("Accuracy",Abilitypoint.Accuracy);
		PlayerPrefs.SetFloat("Strength",Abilitypoint.Strength);
		PlayerPrefs.SetFloat("Speed",Abilitypoint.Speed);
		PlayerPrefs.SetFloat("Racpow",Abilitypoint.Racpow);
		PlayerPrefs.SetFloat("Racacc",Abilitypoint.Racacc);
		PlayerPrefs.SetFloat("Basestrenght",Abilitypoint.Basestrenght);
		PlayerPrefs.SetFloat("Baseaccuracy",Abilitypoint.Baseaccuracy);
		PlayerPrefs.SetFloat("Basespeed",Abilitypoint.Basespeed);
		}
	}
	
public void Update()
	{
	bool a=true;
	if (Input.GetKeyDown(KeyCode.Escape))
		Application.Quit();
	// Started every frame; select ends at once unless fadingin is set.
	StartCoroutine(select());
	if(keyboard != null)
		{
		name1=keyboard.text;
		
		// The name is cut to 8 characters and saved on every frame the keyboard exists, not only
		// when it is done.
		if(name1.Length>8)
			{
			name1=name1.Substring(0,8);
			}
		PlayerPrefs.SetString("Name",name1);		
		if(keyboard.done == true && attiva==a)
			{
			attiva=false;
			fadingin=true;
			}
		}
	if(wait==1)
		{
		// A culling mask of 0 renders nothing while the panel is up; the mask is restored below
		// unless Openpanelap.open is true.
		GameObject.FindGameObjectWithTag("cameraplayer").camera.cullingMask=0;
		NGUITools.SetActive(panelwait, true);
		}	
	if(wait==0)
		{
		NGUITools.SetActive(panelwait, false);
		if(Openpanelap.open!=true)	
			GameObject.FindGameObjectWithTag("cameraplayer").camera.cullingMask=layercamera;
		}
	}	

public IEnumerator select()
	{
	bool a=true;
	if (fadingin ==a)
		{
		// Cleared first so that select coroutines started on later frames end instead of running
		// the transition again.
		fadingin = false;
		op = Application.LoadLevelAsync("Tennis Tour Select");
		op.allowSceneActivation=false;
		Exhibition.exhibition=false;
		Cameramotion.stopfilm=false;
		if(Application.loadedLevelName=="Tennis Menu 1 Player")
			EMTransition.gameObject.SetActive(true);
		while(GameObject.FindGameObjectWithTag("audio").audio.volume>0.1f)
			{
			// Each frame moves the volume 1.5*deltaTime of the way to 0. At 60 fps that is 2.5%,
			// so 1.0 becomes 0.975, and the loop stops once the volume reaches 0.1.
			GameObject.FindGameObjectWithTag("audio").audio.volume=Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume,0,1.5f*Time.deltaTime);		
			yield return null;
			}
		Destroy(GameObject.FindGameObjectWithTag("audio"));
		op.allowSceneActivation=true;
		}
	else
		yield break;
	}

public IEnumerator Purchase()
	{	
	IABAndroid.purchaseProduct("com.domainname.fptenniswtp.buytour");
	// Canbuy 2 marks the purchase as pending; the loop waits until purchased sets it to 1 or
	// notpurchased sets it to 0.
	PlayerPrefs.SetInt("Canbuy",2);
	while(PlayerPrefs.GetInt("Canbuy")==2)
		yield return null;
	if(PlayerPrefs.GetInt("Canbuy")==1)
		{
		}
	else
		{
		wait=1;
		yield return new WaitForSeconds(2);
		wait=0;
		}
	}
}

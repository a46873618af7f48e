/*
 * Drives a tournament selection screen. Start runs as a coroutine and stores the static torneo
 * under the Tour preference. It then chooses the rotation that Update eases the tagged world
 * object toward, styles the spunta texture by whether the matching spuntaN key exists, fills the
 * labelsurface text and, after one second, shows and positions the place texture. The
 * accessotorneo flag set there decides in OnClick whether a click is ignored or leads to the
 * Tennis Tour scene, and tournament 13 also needs all twelve earlier keys. The static
 * fermapulsanti flag serialises clicks across every instance and is cleared again by Start on the
 * next load.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tournament : MonoBehaviour {
	
/// <summary>
/// Activated just before a scene load; OnClick waits half a second after enabling it.
/// </summary>
public GameObject EMTransition;
/// <summary>
/// Target rotation for the world object, chosen per tournament in Start and approached every frame
/// in Update.
/// </summary>
public Quaternion place;
/// <summary>
/// Fraction of the remaining rotation covered each frame, so the easing speed depends on frame
/// rate.
/// </summary>
public float speed = 0.1f;
/// <summary>
/// Click lock shared by all instances: set when a click starts being handled, and cleared only on
/// the paths that stay in this scene, or by Start on the next load.
/// </summary>
public static bool fermapulsanti;
/// <summary>
/// Selected tournament, expected in 1..13; being static it keeps its value across scene loads, and
/// a value outside that range leaves Start with no block to run.
/// </summary>
public static int torneo = 1 ;
/// <summary>
/// True when the tournament's spuntaN key is absent; OnClick ignores clicks while it is false.
/// Until Start sets it, it holds its serialized value.
/// </summary>
public bool accessotorneo ;

/// <summary>
/// Shown for two seconds when tournament 13 is clicked before all twelve earlier keys exist.
/// </summary>
public GameObject labelmaster ;


/// <summary>
/// Returning IEnumerator makes Unity run Start as a coroutine, so the one-second waits below pause
/// only this setup, not the frame.
/// </summary>
public IEnumerator Start () {
// Releases the lock left set by the click that loaded a scene, since a successful launch never
// clears it.
fermapulsanti = false;
 // Saves the selection as soon as the screen opens; OnClick writes it again at launch.
 PlayerPrefs.SetInt("Tour", torneo);
 
            // The thirteen blocks share one pattern and differ only in rotation, key, texture,
            // label text and position. They are separate ifs, but only the block equal to torneo
            // runs.
            if (torneo == 1){
            // Hides the place texture while the world object turns toward the new rotation; it
            // reappears after the wait.
            GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = false;
            place = Quaternion.Euler(-5, -110, -33);
            
			// An existing spunta1 key blocks entry: the alternate shader is applied and
			// accessotorneo turns false. Only the key's presence is tested, not its stored value.
			if(PlayerPrefs.HasKey("spunta1")){
			
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("NGUI/Examples/Orc Skin");
            accessotorneo = false;
			}
			else{
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("Unlit/Transparent Colored");
			accessotorneo = true;
				}
			// The image is loaded from a Resources folder by asset name, so renaming the asset
			// breaks this lookup.
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Australiatour");	
			
			// Each newline escape starts a new line of the four-line description.
			GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Name: Australian Open\nCategory: Grand Slam\nPlace: Melbourne, Australia\nSurface: Hard" ;
			
			
			// Delay before the place texture is shown again at its per-tournament spot.
			yield return new WaitForSeconds(1);
			GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = true;
			// Only x and y vary between tournaments; z stays 0.66 in every block.
			GameObject.FindGameObjectWithTag("place").transform.localPosition= new Vector3(-0.19f,-0.11f,0.66f);
			
            }
            
             if (torneo == 2){
            GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = false;
            place = Quaternion.Euler(-33, 0, 0);
			if(PlayerPrefs.HasKey("spunta2")){
			
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("NGUI/Examples/Orc Skin");
            accessotorneo = false;
			}
			else{
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("Unlit/Transparent Colored");
			accessotorneo = true;
				}
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Indian Wellstour");	
			
			GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Name: BNP Paribas Open\nCategory: ATP World Tour Masters\nPlace: Indian Wells, U.S.A.\nSurface: Hard" ;
			
			yield return new WaitForSeconds(1);
			GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = true;
			GameObject.FindGameObjectWithTag("place").transform.localPosition= new Vector3(-0.265f,-0.07f,0.66f);
			
            }
             if (torneo == 3){
            GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = false;
            place = Quaternion.Euler(-33, 20, 0);
			if(PlayerPrefs.HasKey("spunta3")){
			
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("NGUI/Examples/Orc Skin");
            accessotorneo = false;
			}
			else{
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("Unlit/Transparent Colored");
			accessotorneo = true;
			}
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Miamitour");	
			
			GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Name: Sony Open Tennis\nCategory: ATP World Tour Masters\nPlace: Miami, U.S.A.\nSurface: Hard" ;
			
			yield return new WaitForSeconds(1);
			GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = true;
			GameObject.FindGameObjectWithTag("place").transform.localPosition= new Vector3(-0.2f,-0.09f,0.66f);
            }
             if (torneo == 4){
            GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = false;
            // Tournaments 4 and 6 share the rotation (22, 114, -31).
            place = Quaternion.Euler(22, 114, -31);
			if(PlayerPrefs.HasKey("spunta4")){
			
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("NGUI/Examples/Orc Skin");
            accessotorneo = false;
			}
			else{
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("Unlit/Transparent Colored");
			accessotorneo = true;
			}
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Montecarlotour");	
			
			GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Name: Monte-Carlo Rolex Masters\nCategory: ATP World Tour Masters\nPlace: Monte-Carlo, Monaco\nSurface: Clay" ;
			
			yield return new WaitForSeconds(1);
			GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = true;
			GameObject.FindGameObjectWithTag("place").transform.localPosition= new Vector3(-0.23f,-0.03f,0.66f);
            }
             if (torneo == 5){
            GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = false;	
            place = Quaternion.Euler(22, 100, -31);
			if(PlayerPrefs.HasKey("spunta5")){
			
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("NGUI/Examples/Orc Skin");
            accessotorneo = false;
			}
			else{
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("Unlit/Transparent Colored");
			accessotorneo = true;
			}
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Madridtour");	
			
			GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Name: Mutua Madrid Open\nCategory: ATP World Tour Masters\nPlace: Madrid, Spain\nSurface: Clay" ;
			
			yield return new WaitForSeconds(1);
			GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = true;
			GameObject.FindGameObjectWithTag("place").transform.localPosition= new Vector3(-0.205f,-0.045f,0.66f);
            }
             if (torneo == 6){
            GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = false;
            place = Quaternion.Euler(22, 114, -31);
			if(PlayerPrefs.HasKey("spunta6")){
			
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("NGUI/Examples/Orc Skin");
            accessotorneo = false;
			}
			else{
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("Unlit/Transparent Colored");
			accessotorneo = true;
			}
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Rometour");	
			
			GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Name: Internazionali BNL d'Italia\nCategory: ATP World Tour Masters\nPlace: Rome, Italy\nSurface: Clay" ;
			
			yield return new WaitForSeconds(1);
			GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = true;
			GameObject.FindGameObjectWithTag("place").transform.localPosition= new Vector3(-0.21f,-0.05f,0.66f);
            }
             if (torneo == 7){
            GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = false;
            place = Quaternion.Euler(22, 110, -31);
			if(PlayerPrefs.HasKey("spunta7")){
			
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("NGUI/Examples/Orc Skin");
			accessotorneo = false;
			}
			else{
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("Unlit/Transparent Colored");
			accessotorneo = true;
			}
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Paristour");	
			
			GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Name: Roland Garros\nCategory: Grand Slam\nPlace: Paris, France\nSurface: Clay" ;
			
			yield return new WaitForSeconds(1);
			GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = true;
			GameObject.FindGameObjectWithTag("place").transform.localPosition= new Vector3(-0.22f,-0.02f,0.66f);
			
            }
             if (torneo == 8){
            GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = false;
            // Euler angles wrap modulo 360, so 310 here acts as -50.
            place = Quaternion.Euler(22, 100, 310);
			if(PlayerPrefs.HasKey("spunta8")){
			
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("NGUI/Examples/Orc Skin");
			accessotorneo = false;
			}
			else{
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("Unlit/Transparent Colored");
			accessotorneo = true;
			}
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Londontour");	
			
			GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Name: Wimbledon\nCategory: Grand Slam\nPlace: Wimbledon, Great Britain\nSurface: Grass" ;
			
			yield return new WaitForSeconds(1);
			GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = true;
			GameObject.FindGameObjectWithTag("place").transform.localPosition= new Vector3(-0.22f,-0.08f,0.66f);
            }
             if (torneo == 9){
            GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = false;
            place = Quaternion.Euler(318, 23, -13);
			if(PlayerPrefs.HasKey("spunta9")){
			
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("NGUI/Examples/Orc Skin");
            accessotorneo = false;
			}
			else{
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("Unlit/Transparent Colored");
			accessotorneo = true;
			}
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Torontotour");	
			
			GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Name: Coupe Rogers\nCategory: ATP World Tour Masters\nPlace: Toronto, Canada\nSurface: Hard" ;
			
			yield return new WaitForSeconds(1);
			GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = true;
			GameObject.FindGameObjectWithTag("place").transform.localPosition= new Vector3(-0.19f,-0.06f,0.66f);
            }
            
             if (torneo == 10){
            GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = false;
            place = Quaternion.Euler(327, 20, 351);
			if(PlayerPrefs.HasKey("spunta10")){
			
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("NGUI/Examples/Orc Skin");
            accessotorneo = false;
			}
			else{
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("Unlit/Transparent Colored");
			accessotorneo = true;
			}
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Cincinnatitour");	
			
			GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Name: Western & Southern Open\nCategory: ATP World Tour Masters\nPlace: Cincinnati, U.S.A\nSurface: Hard" ;
			
			yield return new WaitForSeconds(1);
			GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = true;
			GameObject.FindGameObjectWithTag("place").transform.localPosition= new Vector3(-0.2f,-0.04f,0.66f);
            }
            
              if (torneo == 11){
            GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = false;
            place = Quaternion.Euler(327, 29, 351);
			if(PlayerPrefs.HasKey("spunta11")){
			
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("NGUI/Examples/Orc Skin");
            accessotorneo = false;
			}
			else{
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("Unlit/Transparent Colored");
			accessotorneo = true;
			}
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("New Yorktour");	
			
			GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Name: US Open\nCategory: Grand Slam\nPlace: New York, U.S.A.\nSurface: Hard" ;
			
			yield return new WaitForSeconds(1);
			GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = true;
			GameObject.FindGameObjectWithTag("place").transform.localPosition= new Vector3(-0.22f,-0.06f,0.66f);
            }
            
               if (torneo == 12){	
            GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = false;
            // Angles above 360 wrap: 383 and 371 give the same rotation as 23 and 11.
            place = Quaternion.Euler(383, -130, 371);
			if(PlayerPrefs.HasKey("spunta12")){
			
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("NGUI/Examples/Orc Skin");
            accessotorneo = false;
			}
			else{
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("Unlit/Transparent Colored");
			accessotorneo = true;
			}
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Paris Bercytour");	
			
			GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Name: Shanghai Rolex Masters\nCategory: ATP World Tour Masters\nPlace: Shanghai, China\nSurface: Indoor Hard" ;
			
			yield return new WaitForSeconds(1);
			GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = true;
			GameObject.FindGameObjectWithTag("place").transform.localPosition= new Vector3(-0.24f,-0.04f,0.66f);
            }
              if (torneo == 13){
            GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = false;
            // Same rotation as tournament 8, so the world object turns to the same view.
            place = Quaternion.Euler(22, 100, 310);
			if(PlayerPrefs.HasKey("spunta13")){
			
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("NGUI/Examples/Orc Skin");
            accessotorneo = false;
			}
			else{
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader = Shader.Find("Unlit/Transparent Colored");
			accessotorneo = true;
			}
			GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Mastertour");	
			
			// Tournament 13 is the only block whose entry is further gated in OnClick by the other
			// twelve keys.
			GameObject.FindGameObjectWithTag("labelsurface").GetComponent<UILabel>().text = "Name: Barclays ATP World Tour\nCategory: Finals\nPlace: London, England\nSurface: Indoor Hard" ;
			
			yield return new WaitForSeconds(1);
			GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled = true;
			GameObject.FindGameObjectWithTag("place").transform.localPosition= new Vector3(-0.22f,-0.08f,0.66f);
            }

}

/// <summary>
/// Runs every frame regardless of clicks, moving the world object toward place. It looks the object
/// up by tag twice per frame.
/// </summary>
void Update () {
 // With speed 0.1, each frame covers 10% of the remaining angle: after 10 frames about 65% of the
 // turn is done (1 - 0.9^10), and the rotation keeps approaching place in ever smaller steps.
 GameObject.FindGameObjectWithTag("world").transform.rotation = Quaternion.Lerp(GameObject.FindGameObjectWithTag("world").transform.rotation, place, speed);
}

/// <summary>
/// Runs as a coroutine when this object is clicked; the lock keeps a second click from starting
/// while one is still pending.
/// </summary>
IEnumerator OnClick () {
if(!fermapulsanti){
 // Taken before the access test, so even ignored clicks pass through the lock.
 fermapulsanti = true;
// A tournament whose key exists is not entered; the lock is released so other clicks still work.
if(accessotorneo==false){fermapulsanti = false; yield break;}

 // Tournament 13 needs keys spunta1 through spunta12 before it can be started.
 if (torneo == 13){
 
 // All twelve presence checks must pass; any missing key sends the click to the notice branch.
 if(PlayerPrefs.HasKey("spunta1") && PlayerPrefs.HasKey("spunta2") && PlayerPrefs.HasKey("spunta3")  &&PlayerPrefs.HasKey("spunta4") 
&& PlayerPrefs.HasKey("spunta5")&& PlayerPrefs.HasKey("spunta6") && PlayerPrefs.HasKey("spunta7") && PlayerPrefs.HasKey("spunta8")
 && PlayerPrefs.HasKey("spunta9")  && PlayerPrefs.HasKey("spunta10") && PlayerPrefs.HasKey("spunta11")  && PlayerPrefs.HasKey("spunta12")){
	
  // Stores the current selection under Tour right before the load.
  PlayerPrefs.SetInt("Tour", torneo);
  EMTransition.gameObject.SetActive(true);
  // Gives the transition object half a second before the scene switch; the lock stays set through
  // the load.
  yield return new WaitForSeconds(0.5f);
  // Loads by scene name, which must match a scene included in the build.
  Application.LoadLevel("Tennis Tour");
 }
 else{
	
	// Shows the notice for two seconds, then releases the lock so the player can choose again.
	labelmaster.active = true;
	yield return new WaitForSeconds(2);
	labelmaster.active = false;
	fermapulsanti = false;
			}
 }
 else{
 
  // Every tournament other than 13 goes straight to Tennis Tour once accessotorneo is true.
  PlayerPrefs.SetInt("Tour", torneo);
  EMTransition.gameObject.SetActive(true);
  yield return new WaitForSeconds(0.5f);
  Application.LoadLevel("Tennis Tour");

 }
 }

}
}

/*
 * Lets the player cycle among three camera views, stored in PlayerPrefs under "Camera" as 0, 1 or
 * 2, by clicking this object's GUITexture while Time.timeScale is 0. Start finds the racket and
 * the character model by tag and applies the saved view, and Update retries the racket lookup and
 * handles the click. Changecameraview moves the main camera, sets Look on the object tagged
 * "Player1" and gives the model and racket a layer. It then swaps the model's material to
 * materialecorpo and reapplies the outfit texture through changemale or changefemale, which read
 * the index kept by Outfit.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
		
 private GUITexture gui;
 /// <summary>
 /// Material put on the character model at every view change, before the outfit texture is set on
 /// it.
 /// </summary>
 public Material materialecorpo;
 /// <summary>
 /// Holds the active character model, found in Start by a "male..." or "female..." tag. It stays
 /// null if no tag branch matches.
 /// </summary>
 public GameObject male;
 /// <summary>
 /// Object tagged "polysurface"; it is looked up again each frame while null.
 /// </summary>
 public GameObject racket;
 
  /// <summary>
  /// Picks the model tag from Player.player and Player.character with the same mapping
  /// Outfit.Change uses; for example, player 2 with character 3 gives "female2".
  /// </summary>
  public virtual void Start () {
  	racket=GameObject.FindGameObjectWithTag("polysurface");
  	  if(Player.player==1){
  	if(Player.character==1)
	male=GameObject.FindGameObjectWithTag("male");
    if(Player.character==2)
	male=GameObject.FindGameObjectWithTag("male1");
    if(Player.character==3)
	male=GameObject.FindGameObjectWithTag("male2");
	if(Player.character==4)
	male=GameObject.FindGameObjectWithTag("male3");
    if(Player.character==5)
	male=GameObject.FindGameObjectWithTag("male4");
  }
  if(Player.player==2){
  	if(Player.character==1)
	male=GameObject.FindGameObjectWithTag("female");
    if(Player.character==2)
	male=GameObject.FindGameObjectWithTag("female1");
    if(Player.character==3)
	male=GameObject.FindGameObjectWithTag("female2");
	if(Player.character==4)
	male=GameObject.FindGameObjectWithTag("female3");
    if(Player.character==5)
	male=GameObject.FindGameObjectWithTag("female4");
  }
 	
 	gui = (GUITexture)GetComponent(typeof(GUITexture));
 	// Applies the saved view at scene start. With no "Camera" key GetInt returns 0, so view 0 is
 	// used.
 	Changecameraview();
 
 }
 public virtual void Update () {
  // If the racket was not in the scene at Start, it is searched for each frame. Once it is found,
  // the view is reapplied so the racket gets the right layer.
  if(racket==null){
  racket=GameObject.FindGameObjectWithTag("polysurface");
  Changecameraview();
  }
 	

   // Reacts only to a primary button release over this GUITexture while time is stopped, so the
   // view cannot change during play.
   if(Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)&&Time.timeScale == 0){
   		// Advances the saved view and wraps at 3: 0 goes to 1, 1 to 2, and 2 to 3, which is reset
   		// to 0.
   		PlayerPrefs.SetInt("Camera",(PlayerPrefs.GetInt("Camera")+1));
   if(PlayerPrefs.GetInt("Camera")==3)
   PlayerPrefs.SetInt("Camera",0);
     Changecameraview();
   }
   	
 }
 
 	
 
 /// <summary>
 /// Applies the view stored under "Camera". Views 0 and 1 keep Look enabled and aim it at the
 /// object tagged "InS" while the Servizio component on Player1 is enabled, otherwise at "Ball".
 /// View 2 turns Look off and gives Player1 a 180 degree turn about the Y axis. Any other stored
 /// value matches no branch and changes nothing.
 /// </summary>
 public virtual void Changecameraview () {
 bool y=true;
 if(PlayerPrefs.GetInt("Camera")==0){
 ((Look)GameObject.FindWithTag("Player1").GetComponent(typeof(Look))).enabled  = true;
 if(((Servizio)GameObject.FindWithTag("Player1").GetComponent(typeof(Servizio))).enabled==y)
 Look.target=GameObject.FindWithTag("InS");
 else
 Look.target=GameObject.FindWithTag("Ball");
 // View 0 puts the camera 1.2 up and 2 back in local space, pitched 10.7 degrees, with model and
 // racket on layer 0.
 GameObject.FindWithTag("MainCamera").transform.localPosition=new Vector3( 0, 1.2f, -2);
 GameObject.FindWithTag("MainCamera").transform.localRotation = Quaternion.Euler(10.7f,0,0);
 // Both objects must exist for the material swap and layer change. If either is missing these
 // steps are skipped, but the outfit texture is still reapplied below.
 if(male !=null && racket !=null){
	  	// Assigning the material drops the texture the model had, which is why changemale or
	  	// changefemale runs after this line. Reversing the order would leave materialecorpo's own
	  	// texture showing.
	  	male.renderer.material=materialecorpo;
	    male.layer=0;
	    racket.layer=0;
 }
  // Chooses the texture table by the saved "Player" preference, not by the Player.player value
  // used in Start. With no key the male table is used, and a stored value other than 1 or 2
  // reapplies nothing.
  if(PlayerPrefs.HasKey("Player"))
  {
  if(PlayerPrefs.GetInt("Player")==1)
  changemale();
  if(PlayerPrefs.GetInt("Player")==2)
  changefemale();
 }
 else
 changemale();
 }
 // View 1 puts the camera closer, 0.7 up and 0.5 back, pitched 10 degrees, and moves model and
 // racket to layer 1, unlike views 0 and 2.
 if(PlayerPrefs.GetInt("Camera")==1){
 ((Look)GameObject.FindWithTag("Player1").GetComponent(typeof(Look))).enabled  = true;
 if(((Servizio)GameObject.FindWithTag("Player1").GetComponent(typeof(Servizio))).enabled==y)
 Look.target=GameObject.FindWithTag("InS");
 else
 Look.target=GameObject.FindWithTag("Ball");
 	GameObject.FindWithTag("MainCamera").transform.localPosition=new Vector3( 0, 0.7f, -0.5f);
 	GameObject.FindWithTag("MainCamera").transform.localRotation = Quaternion.Euler( 10, 0, 0);
	    if(male !=null && racket !=null){
	  	male.renderer.material=materialecorpo;
	    male.layer=1;
	    racket.layer=1;}
	   if(PlayerPrefs.HasKey("Player"))
  {
  if(PlayerPrefs.GetInt("Player")==1)
  changemale();
  if(PlayerPrefs.GetInt("Player")==2)
  changefemale();
 }
 else
 changemale();
 }
 // View 2 disables Look before Player1 is given a fixed 180 degree yaw. The camera sits 2 up and
 // 4.3 back, pitched 14 degrees.
 if(PlayerPrefs.GetInt("Camera")==2){
 	((Look)GameObject.FindWithTag("Player1").GetComponent(typeof(Look))).enabled  = false;
 	GameObject.FindWithTag("Player1").transform.localRotation =Quaternion.Euler( 0, 180, 0);
 	GameObject.FindWithTag("MainCamera").transform.localPosition=new Vector3( 0, 2, -4.3f);
 	GameObject.FindWithTag("MainCamera").transform.localRotation = Quaternion.Euler( 14, 0, 0);
	    if(male !=null && racket !=null){
	  	male.renderer.material=materialecorpo;
	    male.layer=0;
	    racket.layer=0;
	    }
	    if(PlayerPrefs.HasKey("Player"))
  {
  if(PlayerPrefs.GetInt("Player")==1)
  changemale();
  if(PlayerPrefs.GetInt("Player")==2)
  changefemale();
 }
 else
 changemale();
 }
 
 
 	}
 
 /// <summary>
 /// Sets the outfit texture on the male model for Player.character 1 to 5 from Outfit.outfit, using
 /// the same table as the Player.player 1 block of Outfit.Change, so a change to one table must be
 /// copied to the other. Each line looks the model up again by tag, so the tagged object must be
 /// active.
 /// </summary>
 public virtual void changemale () {
  if(Player.character==1){
				if(Outfit.outfit==1)
					GameObject.FindWithTag("male").renderer.material.mainTexture = (Texture)Resources.Load ("WTPWhite");
				if(Outfit.outfit==2)
					GameObject.FindWithTag("male").renderer.material.mainTexture = (Texture)Resources.Load ("WTPgreenlight");
				if(Outfit.outfit==3)
					GameObject.FindWithTag("male").renderer.material.mainTexture = (Texture)Resources.Load ("WTPskyblue");
				if(Outfit.outfit==4)
					GameObject.FindWithTag("male").renderer.material.mainTexture = (Texture)Resources.Load ("WTPblue");
				if(Outfit.outfit==5)
					GameObject.FindWithTag("male").renderer.material.mainTexture = (Texture)Resources.Load ("WTPred");
				
				}
		
				if(Player.character==2){
				
				if(Outfit.outfit==1)
					GameObject.FindWithTag("male1").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 ocean");
				if(Outfit.outfit==2)
					GameObject.FindWithTag("male1").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 blue");
				if(Outfit.outfit==3)
					GameObject.FindWithTag("male1").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 green");
				if(Outfit.outfit==4)
					GameObject.FindWithTag("male1").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 yellow");
				if(Outfit.outfit==5)
					GameObject.FindWithTag("male1").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 red");
				}
				
				if(Player.character==3){
				if(Outfit.outfit==1)
					GameObject.FindWithTag("male2").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 2 orange");
				if(Outfit.outfit==2)
					GameObject.FindWithTag("male2").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 2 ocean");
				if(Outfit.outfit==3)
					GameObject.FindWithTag("male2").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 2 yellow");
				if(Outfit.outfit==4)
					GameObject.FindWithTag("male2").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 2 green");
				if(Outfit.outfit==5)
					GameObject.FindWithTag("male2").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 2 violet");
				}
		
				if(Player.character==4){
				if(Outfit.outfit==1)
					GameObject.FindWithTag("male3").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 3");
				if(Outfit.outfit==2)
					GameObject.FindWithTag("male3").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 3 green");
				if(Outfit.outfit==3)
					GameObject.FindWithTag("male3").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 3 red");
				if(Outfit.outfit==4)
					GameObject.FindWithTag("male3").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 3 ocean");
				if(Outfit.outfit==5)
					GameObject.FindWithTag("male3").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 3 blue");
				}
		
				if(Player.character==5){
				if(Outfit.outfit==1)
					GameObject.FindWithTag("male4").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 green");
				if(Outfit.outfit==2)
					GameObject.FindWithTag("male4").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 yellow");
				if(Outfit.outfit==3)
					GameObject.FindWithTag("male4").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 blue");
				if(Outfit.outfit==4)
					GameObject.FindWithTag("male4").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 red");
				if(Outfit.outfit==5)
					GameObject.FindWithTag("male4").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 ocean");
		
				}
	}
		/// <summary>
		/// Female counterpart of changemale, matching the Player.player 2 block of Outfit.Change.
		/// An outfit or character value outside 1 to 5 leaves the texture unchanged.
		/// </summary>
		public virtual void  changefemale() {
		if(Player.character==1){
				if(Outfit.outfit==1)
					GameObject.FindWithTag("female").renderer.material.mainTexture = (Texture)Resources.Load ("WTFPblue");
				if(Outfit.outfit==2)
					GameObject.FindWithTag("female").renderer.material.mainTexture = (Texture)Resources.Load ("WTFPgrey");
				if(Outfit.outfit==3)
					GameObject.FindWithTag("female").renderer.material.mainTexture = (Texture)Resources.Load ("WTFPorange");
				if(Outfit.outfit==4)
					GameObject.FindWithTag("female").renderer.material.mainTexture = (Texture)Resources.Load ("WTFPviolet");
				if(Outfit.outfit==5)
					GameObject.FindWithTag("female").renderer.material.mainTexture = (Texture)Resources.Load ("WTFPyellow");
				}
		
				if(Player.character==2){
				
				if(Outfit.outfit==1)
					GameObject.FindWithTag("female1").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 ocean");
				if(Outfit.outfit==2)
					GameObject.FindWithTag("female1").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 yellow");
				if(Outfit.outfit==3)
					GameObject.FindWithTag("female1").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 pink");
				if(Outfit.outfit==4)
					GameObject.FindWithTag("female1").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 green");
				if(Outfit.outfit==5)
					GameObject.FindWithTag("female1").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 blue");
				}
				
				if(Player.character==3){
				
				if(Outfit.outfit==1)
					GameObject.FindWithTag("female2").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 2 yellow");
				if(Outfit.outfit==2)
					GameObject.FindWithTag("female2").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 2 violet");
				if(Outfit.outfit==3)
					GameObject.FindWithTag("female2").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 2 orange");
				if(Outfit.outfit==4)
					GameObject.FindWithTag("female2").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 2 blue");
				if(Outfit.outfit==5)
					GameObject.FindWithTag("female2").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 2 green");
				}
		
				if(Player.character==4){
				
				if(Outfit.outfit==1)
					GameObject.FindWithTag("female3").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 3 green");
				if(Outfit.outfit==2)
					GameObject.FindWithTag("female3").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 3 ocean");
				if(Outfit.outfit==3)
					GameObject.FindWithTag("female3").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 3 blue");
				if(Outfit.outfit==4)
					GameObject.FindWithTag("female3").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 3 pink");
				if(Outfit.outfit==5)
					GameObject.FindWithTag("female3").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 3 violet");
				}
		
				if(Player.character==5){
				if(Outfit.outfit==1)
					GameObject.FindWithTag("female4").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 pink");
				if(Outfit.outfit==2)
					GameObject.FindWithTag("female4").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 blue");
				if(Outfit.outfit==3)
					GameObject.FindWithTag("female4").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 green");
				if(Outfit.outfit==4)
					GameObject.FindWithTag("female4").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 ocean");
				if(Outfit.outfit==5)
					GameObject.FindWithTag("female4").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 yellow");
				}
				}
	}

/*
 * Keeps a tennis-style score for two sides. It reads raw point counts from Dentro0.counter0 and
 * Dentro1.counter1 and turns them into point strings, game counts and set counts, all held in
 * static fields, so every instance shares one score. Each Update first checks whether a side has
 * won enough sets for Labelsets.sets and, if so, enables Winner0 or Winner1 on the scoreboard. It
 * then passes control to set1, set2, set3 or a tiebreak method, chosen by the set flags, and
 * finally checks whether the current set is over. Each won game resets both point counters to zero
 * and flips the service flag through onserve. Start plays the AudioSource that matches the point
 * strings found shortly after the component starts.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Score : MonoBehaviour{	
	public GameObject fault;
	public GameObject text;
	public GameObject scoreboard;
	public string name1;
	/// <summary>
	/// Service flag. onserve flips it whenever a game is won and when the first or second set ends
	/// in a tiebreak; tiebreak3 leaves it unchanged.
	/// </summary>
	public static bool onservice=true;
	/// <summary>
	/// Point display for side 0: "00", "15", "30", "40" or "AD" in a normal game, or a space
	/// followed by the raw count during a tiebreak, such as " 5". punto1 does the same for side 1.
	/// </summary>
	public static string punto0="00";
	public static string punto1="00";
	/// <summary>
	/// Game counts are named by set, then side: game11 is side 1's games in set one and game10 is
	/// side 0's. game2x and game3x follow the same pattern for sets two and three.
	/// </summary>
	public static int game11=0;
	public static int game21=0;
	public static int game31=0;
	public static int game10=0;
	public static int game20=0;
	public static int game30=0;
	/// <summary>
	/// Play starts in set one, and Update moves the true flag from set01 to set02 to set03, then
	/// clears set03. So at most one flag is true, and none is true once the third set ends.
	/// </summary>
	public static bool set01=true;
	/// <summary>
	/// Sets won by side 0. Update compares it, and setn1, with Labelsets.sets to decide the match
	/// winner.
	/// </summary>
	public static int setn0=0;
	public static int setn1=0;
	public static bool set02=false;
	public static bool set03=false;
	/// <summary>
	/// While this is true, Update skips set1, set2 and set3, and the tiebreak method for the
	/// current set reads the point counters instead.
	/// </summary>
	public static bool tiebreak=false;
	public AudioSource quindicizero;
	public AudioSource trentazero;
	public AudioSource quarantazero;
	public AudioSource zeroquindici;
	public AudioSource zerotrenta;
	public AudioSource zeroquaranta;
	public AudioSource quindicipari;
	public AudioSource trentapari;
	public AudioSource quarantapari;
	public AudioSource quindicitrenta;
	public AudioSource trentaquindici;
	public AudioSource quindiciquaranta;
	public AudioSource quarantaquindici;
	public AudioSource trentaquaranta;
	public AudioSource quarantatrenta;
	public AudioSource vantaggioserv;
	public AudioSource vantaggioric;
	public GameObject bar;
	/// <summary>
	/// Runs once for each enabled instance. After a 0.3 second wait and one further frame, it
	/// compares punto0 and punto1 against each score pair and plays at most one matching
	/// AudioSource; "00"-"00" and tiebreak strings match nothing.
	/// </summary>
	public IEnumerator Start() {
	yield return new WaitForSeconds(0.3f);
	yield return null;
	// In the scenes "Tennis Single Serve1p" and "Tennis Single Serve1ps", each unequal pair plays
	// the clip that other scenes use for the swapped pair. For example, punto0 "15" with punto1
	// "00" plays zeroquindici there and quindicizero elsewhere.
	if (punto0=="15" && punto1=="00")	
		if (Application.loadedLevelName=="Tennis Single Serve1p" || Application.loadedLevelName=="Tennis Single Serve1ps") zeroquindici.Play(); else quindicizero.Play();
	if (punto0=="30" && punto1=="00")	
		if (Application.loadedLevelName=="Tennis Single Serve1p" || Application.loadedLevelName=="Tennis Single Serve1ps") zerotrenta.Play(); else trentazero.Play();
	if (punto0=="40" && punto1=="00")	
		if (Application.loadedLevelName=="Tennis Single Serve1p" || Application.loadedLevelName=="Tennis Single Serve1ps") zeroquaranta.Play(); else quarantazero.Play();
	if (punto0=="00" && punto1=="15")
		if (Application.loadedLevelName=="Tennis Single Serve1p" || Application.loadedLevelName=="Tennis Single Serve1ps") quindicizero.Play(); else zeroquindici.Play();
	if (punto0=="00" && punto1=="30")
		if (Application.loadedLevelName=="Tennis Single Serve1p" || Application.loadedLevelName=="Tennis Single Serve1ps") trentazero.Play(); else zerotrenta.Play();
	if (punto0=="00" && punto1=="40")
		if (Application.loadedLevelName=="Tennis Single Serve1p" || Application.loadedLevelName=="Tennis Single Serve1ps") quarantazero.Play(); else zeroquaranta.Play();
	// Level scores play the same clip in every scene, since swapping equal values changes nothing.
	if (punto0=="15" && punto1=="15")
		quindicipari.Play();
	if (punto0=="30" && punto1=="30")
		trentapari.Play();
	if (punto0=="40" && punto1=="40")
		quarantapari.Play();
	if (punto0=="15" && punto1=="30")
		if (Application.loadedLevelName=="Tennis Single Serve1p" || Application.loadedLevelName=="Tennis Single Serve1ps") trentaquindici.Play(); else quindicitrenta.Play();
	if (punto0=="30" && punto1=="15")
		if (Application.loadedLevelName=="Tennis Single Serve1p" || Application.loadedLevelName=="Tennis Single Serve1ps") quindicitrenta.Play(); else trentaquindici.Play();
	if (punto0=="15" && punto1=="40")
		if (Application.loadedLevelName=="Tennis Single Serve1p" || Application.loadedLevelName=="Tennis Single Serve1ps") quarantaquindici.Play(); else quindiciquaranta.Play();
	if (punto0=="40" && punto1=="15")
		if (Application.loadedLevelName=="Tennis Single Serve1p" || Application.loadedLevelName=="Tennis Single Serve1ps") quindiciquaranta.Play(); else quarantaquindici.Play();
	if (punto0=="30" && punto1=="40")
		if (Application.loadedLevelName=="Tennis Single Serve1p" || Application.loadedLevelName=="Tennis Single Serve1ps") quarantatrenta.Play(); else trentaquaranta.Play();
	if (punto0=="40" && punto1=="30")
		if (Application.loadedLevelName=="Tennis Single Serve1p" || Application.loadedLevelName=="Tennis Single Serve1ps") trentaquaranta.Play(); else quarantatrenta.Play();
	// With punto0 "AD" and punto1 "40", the two named scenes play vantaggioric and all other
	// scenes play vantaggioserv; the next pair is the reverse.
	if (punto0=="AD" && punto1=="40")
		if (Application.loadedLevelName=="Tennis Single Serve1p" || Application.loadedLevelName=="Tennis Single Serve1ps") vantaggioric.Play(); else vantaggioserv.Play();
	if (punto0=="40" && punto1=="AD")
		if (Application.loadedLevelName=="Tennis Single Serve1p" || Application.loadedLevelName=="Tennis Single Serve1ps") vantaggioserv.Play(); else vantaggioric.Play();
	}


	    /// <summary>
	    /// Each frame runs three steps in order: match-winner checks on the sets already counted,
	    /// one point-to-game update for the active set, then set-end checks on the game counts that
	    /// update may just have changed.
	    /// </summary>
	    public void Update(){
		bool scorelocal=true;
		// With Labelsets.sets 1, one set wins the match; with 3, two sets win. These lines only
		// ever enable the Winner components, and they do not stop set2 or set3 from running
		// afterwards.
		if (Labelsets.sets==1 && setn1==1) scoreboard.GetComponent<Winner1>().enabled=true;	
		if (Labelsets.sets==3 && setn1==2) scoreboard.GetComponent<Winner1>().enabled=true;	
 		if (Labelsets.sets==1 && setn0==1) scoreboard.GetComponent<Winner0>().enabled=true;	
		if (Labelsets.sets==3 && setn0==2)  scoreboard.GetComponent<Winner0>().enabled=true;	
	// At most one of these three calls runs per frame, chosen by the set flag. None runs during a
	// tiebreak or after the third set.
	if (set01==scorelocal && set02==false && set03==false && tiebreak==false) set1();
 	if (set01==false && set02==scorelocal && set03==false && tiebreak==false) set2();
	if (set01==false && set02==false && set03==scorelocal && tiebreak==false) set3();
	if (set01==scorelocal){
	// A set needs three games with the other side on zero or one, or four games to two. At 3-2 the
	// set goes on, so with game10 3 and game11 2 the next game gives either 4-2 or 3-3.
	if (game10==3 && (game11==0 )) {	setn0=1;set01=false;set02=true;}	
	if (game10==3 && (game11==1 )) {	setn0=1;set01=false;set02=true;}	
	if (game10==4 && (game11==2 )) {	setn0=1;set01=false;set02=true;}	
	if (game11==3 && (game10==0 )) {	setn1=1;set01=false;set02=true;}	
	if (game11==3 && (game10==1 )) {	setn1=1;set01=false;set02=true;}	
	if (game11==4 && (game10==2 )) {	setn1=1;set01=false;set02=true;}	
	// At 3-3 the tiebreak flag is set and tiebreak1 is called on every frame until a side wins it,
	// because set01 stays true and the game counts stay 3-3 until then.
	if (game10==3 && (game11==3 )) {tiebreak=true;tiebreak1();}
        }
	if (set02==scorelocal){
	// setn0 becomes 2 if side 0 already won set one, and 1 otherwise. The lines below count side
	// 1's sets the same way.
	if (game20==3 && (game21==0 )) {	if (setn0==1 ) setn0=2;else setn0=1;set02=false;set03=true;}	
	if (game20==3 && (game21==1 )) {	if (setn0==1) setn0=2; else setn0=1;set02=false;set03=true;}	
	if (game20==4 && (game21==2 )) {	if (setn0==1) setn0=2; else setn0=1;set02=false;set03=true;}	
	if (game21==3 && (game20==0 )) {	if (setn1==1) setn1=2; else setn1=1;set02=false;set03=true;}	
	if (game21==3 && (game20==1 )) {	if (setn1==1) setn1=2; else setn1=1;set02=false;set03=true;}	
	if (game21==4 && (game20==2 )) {	if (setn1==1) setn1=2; else setn1=1;set02=false;set03=true;}	
	if (game20==3 && (game21==3 )) {tiebreak=true;tiebreak2();}   
	 }
	if (set03==scorelocal){
	// Winning set three clears set03 without raising another flag, so from then on no scoring
	// method runs.
	if (game30==3 && (game31==0 )) {	if (setn0==1) setn0=2; else setn0=1;set03=false;}	
	if (game30==3 && (game31==1 )) {	if (setn0==1) setn0=2; else setn0=1;set03=false;}	
	if (game30==4 && (game31==2 )) {	if (setn0==1) setn0=2; else setn0=1;set03=false;}	
	if (game31==3 && (game30==0 )) {	if (setn1==1) setn1=2; else setn1=1;set03=false;}	
	if (game31==3 && (game30==1 )) {	if (setn1==1) setn1=2; else setn1=1;set03=false;}	
	if (game31==4 && (game30==2 )) {	if (setn1==1) setn1=2; else setn1=1;set03=false;}	
	if (game30==3 && (game31==3 )) {tiebreak=true;tiebreak3();}
	}			
	}
	
	/// <summary>
	/// Toggles onservice between true and false.
	/// </summary>
	public void onserve(){
	bool scorelocal=true;
	if (onservice==scorelocal) onservice=false; else onservice=true;
	}		
	/// <summary>
	/// Turns the raw counters into set one's display strings and game count. It is called every
	/// frame, so each branch acts only on the counters' current values.
	/// </summary>
	public void set1(){
	int temp3=Dentro0.counter0;
	int temp4=Dentro1.counter1;
	// A count of 0 writes nothing here; the punto strings go back to "00" only in the game-won
	// branches below.
	if (temp3==1) punto0="15";	if (temp3==2) punto0="30";	if (temp3==3) punto0="40";	
	if (temp4==1) punto1="15";	if (temp4==2) punto1="30";	if (temp4==3) punto1="40";
	// Deuce: 4-4 is pulled back to 3-3. Counts of 4 map to no string, so in the call where this
	// happens the display keeps its old values, such as "AD" and "40". The next call then shows
	// "40" and "40".
	if (temp3==4 && temp4==4) 	{Dentro0.counter0=3;Dentro1.counter1=3;}
	// Advantage is a count of 4 against 3.
	if (temp3==4 && temp4==3) 	punto0="AD"; 	if (temp4==4 && temp3==3) 	punto1="AD";
	// Side 0 wins the game at 5 against 3 after advantage, or at 4 against at most 2. For example,
	// counts 4 and 2 give game10 one more, set both counters to 0 and flip service. Side 1 wins at
	// 5 against at most 3, or at 4 against at most 2.
	if (temp3==5 && temp4==3) 	{ punto1="00";  punto0="00"; Dentro0.counter0=0; Dentro1.counter1=0;game10+=1;onserve();}	
	if (temp4==5 && temp3<=3) 	{ punto1="00";  punto0="00";Dentro0.counter0=0; Dentro1.counter1=0;game11+=1;onserve();}	
	if (temp3==4 && temp4<=2) 	{ punto1="00";  punto0="00";Dentro0.counter0=0; Dentro1.counter1=0;game10+=1;onserve();}	
	if (temp4==4 && temp3<=2) 	{ punto1="00";  punto0="00";Dentro0.counter0=0; Dentro1.counter1=0;game11+=1;onserve();}	
	}
	/// <summary>
	/// Same point and game rules as set1, writing to game20 and game21.
	/// </summary>
	public void set2(){
	int temp5=Dentro0.counter0;
	int temp6=Dentro1.counter1;
	if (temp5==1) punto0="15";	if (temp5==2) punto0="30";	if (temp5==3) punto0="40";	
	if (temp6==1) punto1="15";	if (temp6==2) punto1="30";	if (temp6==3) punto1="40";
	if (temp5==4 && temp6==4) 	{Dentro0.counter0=3;Dentro1.counter1=3;}
	if (temp5==4 && temp6==3) 	punto0="AD"; 	if (temp6==4 && temp5==3) 	punto1="AD";
	if (temp5==5 && temp6==3) 	{ punto1="00";  punto0="00"; Dentro0.counter0=0; Dentro1.counter1=0;game20+=1;onserve();}	
	if (temp6==5 && temp5<=3) 	{ punto1="00";  punto0="00";Dentro0.counter0=0; Dentro1.counter1=0;game21+=1;onserve();}	
	if (temp5==4 && temp6<=2) 	{ punto1="00";  punto0="00";Dentro0.counter0=0; Dentro1.counter1=0;game20+=1;onserve();}	
	if (temp6==4 && temp5<=2) 	{ punto1="00";  punto0="00";Dentro0.counter0=0; Dentro1.counter1=0;game21+=1;onserve();}	

	}
    /// <summary>
    /// Same point and game rules as set1, writing to game30 and game31.
    /// </summary>
    public void set3(){
	int temp7=Dentro0.counter0;
	int temp8=Dentro1.counter1;
	if (temp7==1) punto0="15";	if (temp7==2) punto0="30";	if (temp7==3) punto0="40";	
	if (temp8==1) punto1="15";	if (temp8==2) punto1="30";	if (temp8==3) punto1="40";
	if (temp7==4 && temp8==4)	{Dentro0.counter0=3;Dentro1.counter1=3;}
	if (temp7==4 && temp8==3) 	punto0="AD"; 	if (temp8==4 && temp7==3) 	punto1="AD";
	if (temp7==5 && temp8==3) 	{ punto1="00";  punto0="00"; Dentro0.counter0=0; Dentro1.counter1=0;game30+=1;onserve();}	
	if (temp8==5 && temp7<=3) 	{ punto1="00";  punto0="00";Dentro0.counter0=0; Dentro1.counter1=0;game31+=1;onserve();}	
	if (temp7==4 && temp8<=2) 	{ punto1="00";  punto0="00";Dentro0.counter0=0; Dentro1.counter1=0;game30+=1;onserve();}	
	if (temp8==4 && temp7<=2) 	{ punto1="00";  punto0="00";Dentro0.counter0=0; Dentro1.counter1=0;game31+=1;onserve();}	

	}	    
		    

	      
	/// <summary>
	/// Tiebreak for set one, run every frame while game10 and game11 are both 3. The raw counters
	/// are shown with a leading space. A side wins at 7 or more with a lead of at least 2, so 7-5
	/// ends it and 7-6 plays on.
	/// </summary>
	public void tiebreak1(){
	punto0=" "+Dentro0.counter0;
	punto1=" "+Dentro1.counter1;
	// The winner's game count is set to 4, giving 4-3. That score matches none of Update's set-end
	// checks, so this branch itself clears the tiebreak, moves to set two and records the set.
	if (Dentro0.counter0>=7 && Dentro1.counter1<=Dentro0.counter0-2) {punto1="00";  punto0="00";Dentro0.counter0=0; Dentro1.counter1=0;game10=4;onserve();tiebreak=false;set01=false;set02=true;setn0=1;}
	if (Dentro1.counter1>=7 && Dentro0.counter0<=Dentro1.counter1-2) {punto1="00";  punto0="00";Dentro0.counter0=0; Dentro1.counter1=0;game11=4;onserve();tiebreak=false;set01=false;set02=true;setn1=1;}
	}

	public void tiebreak2(){
	punto0=" "+Dentro0.counter0;
	punto1=" "+Dentro1.counter1;
	// Besides ending set two, setn0 or setn1 becomes 2 when that side also won set one, and 1
	// otherwise.
	if (Dentro0.counter0>=7 && Dentro1.counter1<=Dentro0.counter0-2) {punto1="00";  punto0="00";Dentro0.counter0=0; Dentro1.counter1=0;game20=4;onserve();tiebreak=false;set02=false;set03=true;if (setn0==1) setn0=2; else setn0=1;}
	if (Dentro1.counter1>=7 && Dentro0.counter0<=Dentro1.counter1-2) {punto1="00";  punto0="00";Dentro0.counter0=0; Dentro1.counter1=0;game21=4;onserve();tiebreak=false;set02=false;set03=true;if (setn1==1) setn1=2; else setn1=1;}
	}

		public void tiebreak3(){
	punto0=" "+Dentro0.counter0;
	punto1=" "+Dentro1.counter1;
	// Ends set three the same way as the set-three block in Update, clearing all set flags. Unlike
	// tiebreak1 and tiebreak2, this branch does not call onserve.
	if (Dentro0.counter0>=7 && Dentro1.counter1<=Dentro0.counter0-2) {punto1="00";  punto0="00";Dentro0.counter0=0; Dentro1.counter1=0;game30=4;tiebreak=false;set03=false;if (setn0==1) setn0=2; else setn0=1;}
	if (Dentro1.counter1>=7 && Dentro0.counter0<=Dentro1.counter1-2) {punto1="00";  punto0="00";Dentro0.counter0=0; Dentro1.counter1=0;game31=4;tiebreak=false;set03=false;if (setn1==1) setn1=2; else setn1=1;}}	
	}

/*
 * Keeps the same point, game and set score as Score, but in its own static fields. It reads the
 * point counters Dentro0m.counter0 and Dentro1m.counter1, and enables Winnerm0 or Winnerm1 on the
 * object named "Scoreboard". Update checks for a match winner, hands the active set to set1, set2,
 * set3 or a tiebreak method according to the set flags, then checks whether that set has ended.
 * Each won game resets both counters to zero and flips onservice. This class plays no audio.
 */
using UnityEngine;
[System.Serializable]
public class Scorem : MonoBehaviour{	
	/// <summary>
	/// Shared by all instances and separate from Score's fields of the same names. Game counts are
	/// named by set, then side, such as game21 for side 1 in set two.
	/// </summary>
	public static bool onservice=true;
	public static string punto0="00";
	public static string punto1="00";
	public static int game11=0;
	public static int game21=0;
	public static int game31=0;
	public static int game10=0;
	public static int game20=0;
	public static int game30=0;
	public static bool set01=true;
	public static int setn0=0;
	public static int setn1=0;
	public static bool set02=false;
	public static bool set03=false;
	public static bool tiebreak=false;
    /// <summary>
    /// Order each frame: match-winner checks, one scoring call for the active set, then set-end
    /// checks on the game counts just updated.
    /// </summary>
    public void Update(){
	bool scoremlocal=true;
	// With Labelsets.sets 1, one set wins the match; with 3, two sets do. Once a check is met, the
	// "Scoreboard" object is looked up by name on every frame that it stays met.
	if (Labelsets.sets==1 && setn1==1) GameObject.Find("Scoreboard").GetComponent<Winnerm1>().enabled=true;	
	if (Labelsets.sets==3 && setn1==2) GameObject.Find("Scoreboard").GetComponent<Winnerm1>().enabled=true;	
 	if (Labelsets.sets==1 && setn0==1) GameObject.Find("Scoreboard").GetComponent<Winnerm0>().enabled=true;	
	if (Labelsets.sets==3 && setn0==2)  GameObject.Find("Scoreboard").GetComponent<Winnerm0>().enabled=true;	
	// At most one of these runs per frame, and none runs during a tiebreak or once set03 is
	// cleared.
	if (set01==scoremlocal && set02==false && set03==false && tiebreak==false) set1();
 	if (set01==false && set02==scoremlocal && set03==false && tiebreak==false) set2();
	if (set01==false && set02==false && set03==scoremlocal && tiebreak==false) set3();
	if (set01==scoremlocal){
	// A set is won at 3-0, 3-1 or 4-2 in games. At 3-3 a tiebreak starts, and tiebreak1 is called
	// every frame until a side wins it.
	if (game10==3 && (game11==0 )) {	setn0=1;set01=false;set02=true;}	
	if (game10==3 && (game11==1 )) {	setn0=1;set01=false;set02=true;}	
	if (game10==4 && (game11==2 )) {	setn0=1;set01=false;set02=true;}	
	if (game11==3 && (game10==0 )) {	setn1=1;set01=false;set02=true;}	
	if (game11==3 && (game10==1 )) {	setn1=1;set01=false;set02=true;}	
	if (game11==4 && (game10==2 )) {	setn1=1;set01=false;set02=true;}	
	if (game10==3 && (game11==3 )) {tiebreak=true;tiebreak1();}
        }
	if (set02==scoremlocal){
	// setn0 becomes 2 if side 0 took set one, and 1 otherwise; side 1 is counted the same way
	// below.
	if (game20==3 && (game21==0 )) {	if (setn0==1 ) setn0=2;else setn0=1;set02=false;set03=true;}	
	if (game20==3 && (game21==1 )) {	if (setn0==1) setn0=2; else setn0=1;set02=false;set03=true;}	
	if (game20==4 && (game21==2 )) {	if (setn0==1) setn0=2; else setn0=1;set02=false;set03=true;}	
	if (game21==3 && (game20==0 )) {	if (setn1==1) setn1=2; else setn1=1;set02=false;set03=true;}	
	if (game21==3 && (game20==1 )) {	if (setn1==1) setn1=2; else setn1=1;set02=false;set03=true;}	
	if (game21==4 && (game20==2 )) {	if (setn1==1) setn1=2; else setn1=1;set02=false;set03=true;}	
	if (game20==3 && (game21==3 )) {tiebreak=true;tiebreak2();}   
	 }
	if (set03==scoremlocal){
	// Ending set three clears set03 without setting another flag, so scoring stops.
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
	/// Toggles onservice.
	/// </summary>
	public void onserve(){
	bool scoremlocal=true;
	if (onservice==scoremlocal) onservice=false; else onservice=true;
	}		

	
	/// <summary>
	/// Maps counts 1, 2 and 3 to "15", "30" and "40", and 4 against 3 to "AD". A count of 0 writes
	/// nothing.
	/// </summary>
	public void set1(){
	int temp3=Dentro0m.counter0;
	int temp4=Dentro1m.counter1;
	if (temp3==1) punto0="15";	if (temp3==2) punto0="30";	if (temp3==3) punto0="40";	
	if (temp4==1) punto1="15";	if (temp4==2) punto1="30";	if (temp4==3) punto1="40";
	// At 4-4 both counters drop to 3; the display shows 40-40 from the next call on.
	if (temp3==4 && temp4==4) {Dentro0m.counter0=3;Dentro1m.counter1=3;}
	if (temp3==4 && temp4==3) punto0="AD"; 	if (temp4==4 && temp3==3) 	punto1="AD";
	// Side 0 takes the game at 5 against 3, or at 4 against at most 2. Side 1 takes it at 5
	// against at most 3, or at 4 against at most 2. Each win resets strings and counters and flips
	// service.
	if (temp3==5 && temp4==3) { punto1="00";  punto0="00"; Dentro0m.counter0=0; Dentro1m.counter1=0;game10+=1;onserve();}	
	if (temp4==5 && temp3<=3) { punto1="00";  punto0="00";Dentro0m.counter0=0; Dentro1m.counter1=0;game11+=1;onserve();}	
	if (temp3==4 && temp4<=2) { punto1="00";  punto0="00";Dentro0m.counter0=0; Dentro1m.counter1=0;game10+=1;onserve();}	
	if (temp4==4 && temp3<=2) { punto1="00";  punto0="00";Dentro0m.counter0=0; Dentro1m.counter1=0;game11+=1;onserve();}	
	}
	/// <summary>
	/// Same as set1, but counting games in game20 and game21.
	/// </summary>
	public void set2(){
	int temp5=Dentro0m.counter0;
	int temp6=Dentro1m.counter1;
	if (temp5==1) punto0="15";	if (temp5==2) punto0="30";	if (temp5==3) punto0="40";	
	if (temp6==1) punto1="15";	if (temp6==2) punto1="30";	if (temp6==3) punto1="40";
	if (temp5==4 && temp6==4) {Dentro0m.counter0=3;Dentro1m.counter1=3;}
	if (temp5==4 && temp6==3) punto0="AD"; if (temp6==4 && temp5==3) punto1="AD";
	if (temp5==5 && temp6==3) { punto1="00";  punto0="00"; Dentro0m.counter0=0; Dentro1m.counter1=0;game20+=1;onserve();}	
	if (temp6==5 && temp5<=3) { punto1="00";  punto0="00";Dentro0m.counter0=0; Dentro1m.counter1=0;game21+=1;onserve();}	
	if (temp5==4 && temp6<=2) { punto1="00";  punto0="00";Dentro0m.counter0=0; Dentro1m.counter1=0;game20+=1;onserve();}	
	if (temp6==4 && temp5<=2) { punto1="00";  punto0="00";Dentro0m.counter0=0; Dentro1m.counter1=0;game21+=1;onserve();}	

	}
    /// <summary>
    /// Same as set1, but counting games in game30 and game31.
    /// </summary>
    public void set3(){
	int temp7=Dentro0m.counter0;
	int temp8=Dentro1m.counter1;
	if (temp7==1) punto0="15";	if (temp7==2) punto0="30";	if (temp7==3) punto0="40";	
	if (temp8==1) punto1="15";	if (temp8==2) punto1="30";	if (temp8==3) punto1="40";
	if (temp7==4 && temp8==4) {Dentro0m.counter0=3;Dentro1m.counter1=3;}
	if (temp7==4 && temp8==3) punto0="AD"; 	if (temp8==4 && temp7==3) 	punto1="AD";
	if (temp7==5 && temp8==3) { punto1="00";  punto0="00"; Dentro0m.counter0=0; Dentro1m.counter1=0;game30+=1;onserve();}	
	if (temp8==5 && temp7<=3) { punto1="00";  punto0="00";Dentro0m.counter0=0; Dentro1m.counter1=0;game31+=1;onserve();}	
	if (temp7==4 && temp8<=2) { punto1="00";  punto0="00";Dentro0m.counter0=0; Dentro1m.counter1=0;game30+=1;onserve();}	
	if (temp8==4 && temp7<=2) { punto1="00";  punto0="00";Dentro0m.counter0=0; Dentro1m.counter1=0;game31+=1;onserve();}	

	}	    
		    


	      
	/// <summary>
	/// Shows the raw tiebreak counts with a leading space. A side wins at 7 or more with a 2-point
	/// lead, so 8-6 ends it and 7-6 does not. The winner's game count is set to 4 and the set is
	/// closed here, since 4-3 matches no check in Update.
	/// </summary>
	public void tiebreak1(){
	punto0=" "+Dentro0m.counter0;
	punto1=" "+Dentro1m.counter1;	
	if (Dentro0m.counter0>=7 && Dentro1m.counter1<=Dentro0m.counter0-2) {punto1="00";  punto0="00";Dentro0m.counter0=0; Dentro1m.counter1=0;game10=4;onserve();tiebreak=false;set01=false;set02=true;setn0=1;}
	if (Dentro1m.counter1>=7 && Dentro0m.counter0<=Dentro1m.counter1-2) {punto1="00";  punto0="00";Dentro0m.counter0=0; Dentro1m.counter1=0;game11=4;onserve();tiebreak=false;set01=false;set02=true;setn1=1;}
	}

	/// <summary>
	/// Also records set two: setn0 or setn1 becomes 2 if that side took set one, and 1 otherwise.
	/// </summary>
	public void tiebreak2(){
	punto0=" "+Dentro0m.counter0;
	punto1=" "+Dentro1m.counter1;
	if (Dentro0m.counter0>=7 && Dentro1m.counter1<=Dentro0m.counter0-2) {punto1="00";  punto0="00";Dentro0m.counter0=0; Dentro1m.counter1=0;game20=4;onserve();tiebreak=false;set02=false;set03=true;if (setn0==1) setn0=2; else setn0=1;}
	if (Dentro1m.counter1>=7 && Dentro0m.counter0<=Dentro1m.counter1-2) {punto1="00";  punto0="00";Dentro0m.counter0=0; Dentro1m.counter1=0;game21=4;onserve();tiebreak=false;set02=false;set03=true;if (setn1==1) setn1=2; else setn1=1;}
	}

		/// <summary>
		/// Closes set three and clears all set flags. Unlike tiebreak1 and tiebreak2, this one does
		/// not call onserve.
		/// </summary>
		public void tiebreak3(){
	punto0=" "+Dentro0m.counter0;
	punto1=" "+Dentro1m.counter1;
	if (Dentro0m.counter0>=7 && Dentro1m.counter1<=Dentro0m.counter0-2) {punto1="00";  punto0="00";Dentro0m.counter0=0; Dentro1m.counter1=0;game30=4;tiebreak=false;set03=false;if (setn0==1) setn0=2; else setn0=1;}
	if (Dentro1m.counter1>=7 && Dentro0m.counter0<=Dentro1m.counter1-2) {punto1="00";  punto0="00";Dentro0m.counter0=0; Dentro1m.counter1=0;game31=4;tiebreak=false;set03=false;if (setn1==1) setn1=2; else setn1=1;}}	
	}

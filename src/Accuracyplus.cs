using UnityEngine;

[System.Serializable]
public class Accuracyplus : MonoBehaviour {	
	
	public GameObject energyBar;
	
	//Updae energy meter when level is loaded
		public void  Start (){
		((UISprite)this.energyBar.GetComponent(typeof(UISprite))).fillAmount = (Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100;
		}
	
	//Function called when mouse event happens on button
		public void  OnClick (){
		
		//If ability points are available	
		
			if (Abilitypoint.AP >= 1 && Abilitypoint.Accuracy <= 99){
						
			//Subtract 1 ability point
				Abilitypoint.AP = Abilitypoint.AP - 1;
				((UILabel)GameObject.FindGameObjectWithTag("abilitypoint").GetComponent(typeof(UILabel))).text = Abilitypoint.AP.ToString();
			
			//Add to energy bar and accuracy		
				Abilitypoint.Accuracy = Abilitypoint.Accuracy + 1;
				((UISprite)this.energyBar.GetComponent(typeof(UISprite))).fillAmount = (Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100;
			}
		}
}

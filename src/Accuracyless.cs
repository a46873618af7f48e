using UnityEngine;

[System.Serializable]
public class Accuracyless : MonoBehaviour {	
	public GameObject energyBar;
	
	//Update energy meter when level is loaded
		public void  Start (){
		((UISprite)this.energyBar.GetComponent(typeof(UISprite))).fillAmount = (Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100;
		}
	
	//Function called when mouse event happens on button
		public void  OnClick (){
		
		//If ability points have been spent on accuracy	
		
			if (Abilitypoint.APmax != Abilitypoint.AP && Abilitypoint.Accuracy != 0){
						
			//Give back 1 ability point
				Abilitypoint.AP = Abilitypoint.AP + 1;
				((UILabel)GameObject.FindGameObjectWithTag("abilitypoint").GetComponent(typeof(UILabel))).text = Abilitypoint.AP.ToString();
			
			//Remove from energy bar and accuracy		
				Abilitypoint.Accuracy = Abilitypoint.Accuracy - 1;
				((UISprite)this.energyBar.GetComponent(typeof(UISprite))).fillAmount = (Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100;
			}
		}
}

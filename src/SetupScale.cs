/*
 * Unity component that, on Awake, rescales its object to fit the screen. It compares the aspect
 * ratio chosen in the editor with the device screen's width-to-height ratio. Only exact 3:2 and
 * 4:3 ratios are recognized, and the scale changes only when both ratios are known and the
 * editor's is wider.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class SetupScale : MonoBehaviour {
	
	//These values should be set in the Editor:
	public AspectRatioExtended aspectRatioTypeInEditorMode = AspectRatioExtended.NAN;//This is the Original Resolution the designers will be using to create Splash GUI
	private AspectRatioExtended aspectRatioTypeInCurrentDevice = AspectRatioExtended.NAN;//This is the aspect ratio of the current device
	public ScaleModeExtended scalingMode = ScaleModeExtended.ScaleToFit;
	
	public virtual void Awake () {

		// A missing editor ratio only logs an error; a NAN scaling mode silently skips scaling.
		if(aspectRatioTypeInEditorMode != AspectRatioExtended.NAN)
		{
			if(scalingMode != ScaleModeExtended.NAN)
				scaleTheTextureWithScreen();
		}
		else
			Debug.LogError("Current Aspect Ratio should be set to use scaling!");
		
		
	}
	
	public virtual bool isAspectRatioSameWithEditor(){
		// Returns true without comparing anything; it is virtual so a subclass can override it.
		return true;
	}
	
	public virtual void scaleTheTextureWithScreen()
	{
		float widthToHeightRatioInEditor;
		
		float currentWidthToHeightRatioInDevice = (float)Screen.width / (float)Screen.height;
		
		// Keeps the texture's current x:y scale proportion, so the new axis preserves any existing
		// stretch.
		float currentLocalScaleForTextureRatio = gameObject.transform.localScale.x/gameObject.transform.localScale.y;
		switch (aspectRatioTypeInEditorMode){
		
		case (AspectRatioExtended.iPhone):
			widthToHeightRatioInEditor = 3f/2f;
			break;
		case (AspectRatioExtended.iPad):
			widthToHeightRatioInEditor = 4f/3f;
			break;
		default:
			widthToHeightRatioInEditor = -1;
			break;
			
		}
		
		// Exact float equality: 960x640 gives 1.5 and matches, while a ratio such as 1136x640
		// becomes NAN and leaves the scale unchanged.
		if (currentWidthToHeightRatioInDevice == 3f/2f)
			aspectRatioTypeInCurrentDevice = AspectRatioExtended.iPhone;
		else if (currentWidthToHeightRatioInDevice == 4f/3f)
			aspectRatioTypeInCurrentDevice = AspectRatioExtended.iPad;
		else
			aspectRatioTypeInCurrentDevice = AspectRatioExtended.NAN;
		
		Debug.Log("Aspect Ratio Type Current Device : "+ aspectRatioTypeInCurrentDevice);
		
		if(aspectRatioTypeInEditorMode != aspectRatioTypeInCurrentDevice && aspectRatioTypeInEditorMode != AspectRatioExtended.NAN && aspectRatioTypeInCurrentDevice != AspectRatioExtended.NAN){
			
			// For example, editor 1.5 against device 1.333; if the device is wider, nothing is
			// scaled.
			if(widthToHeightRatioInEditor > currentWidthToHeightRatioInDevice)//Current AspectRatio Have Top-Bottom
			{
				
				switch (scalingMode)
				{
					case ScaleModeExtended.ScaleToFit:
						// Keeps x and shrinks y. With scale (1,1): y = 1*1.333/(1.5*1) ≈ 0.889.
						gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x, gameObject.transform.localScale.x * currentWidthToHeightRatioInDevice/(widthToHeightRatioInEditor * currentLocalScaleForTextureRatio), gameObject.transform.localScale.z);
						break;
						
					case ScaleModeExtended.ScaleToFill:
						// Keeps y and widens x. With scale (1,1): x = 1*1.5/1.333 = 1.125.
						gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.y * (widthToHeightRatioInEditor* currentLocalScaleForTextureRatio)/currentWidthToHeightRatioInDevice, gameObject.transform.localScale.y , gameObject.transform.localScale.z);
						break;
						
					case ScaleModeExtended.StretchToFill:
						break;
						
						
				}
			}
			
		}
		
	}
}

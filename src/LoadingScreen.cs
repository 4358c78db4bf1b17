/*
 * Draws the loading texture stretched over the whole screen each GUI pass.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {
	                        
    private int ruudunLeveys;
    private int ruudunKorkeus;
    
    public Texture2D loadingScreen;
	private int tipNumber;

	void Start () {
		ruudunLeveys = 960;
		ruudunKorkeus = 540;

	}
	
	void Update () {

	}
	
	void OnGUI (){
		
		// Scales a 960x540 layout to the real screen, for example by 2 on both axes at 1920x1080.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width / 960f, Screen.height / 540f, 1));
		GUI.DrawTexture(new Rect(0, 0, ruudunLeveys, ruudunKorkeus), loadingScreen, ScaleMode.StretchToFill);
		
	}	
}

/*
 * Sizes and places this object's GUITexture from the screen size, once at start.
 */
using UnityEngine;

public class GUITexture_brake : MonoBehaviour
{
    private GUITexture myGUITexture;

    public int x;
    public int y;
    
    void Awake()
    {
        myGUITexture = gameObject.GetComponent("GUITexture") as GUITexture;
    }
    
    void Start()
    {
    	int texture_h = guiTexture.texture.height;
    	
    	float br_x = Screen.width/95;
		
		float height = Screen.height/2f;
		
        // At 960x540 this gives x = 480-960+10 = -470, y = 10-270 = -260, width 540/4.5 = 120 and
        // height 960/4.8 = 200; br_x and Screen.height/50 use integer division.
        myGUITexture.pixelInset = new Rect(Screen.width/2 - Screen.width + br_x, Screen.height/50 - height, Screen.height/4.5f, Screen.width/4.8f);
    }
}

/*
 * Sizes and places this object's GUITexture from the screen size, once at start.
 */
using UnityEngine;

public class GUITexture_pos : MonoBehaviour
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
    	int texture_w = guiTexture.texture.width;
    	
    	int r1 = texture_w / texture_h; 
    	float height = Screen.height/2f;
    	
        // At 960x540 this gives x = 960/2.8 ≈ 342.9, y = 540/50 - 270 = 10-270 = -260 (integer
        // division first), width 540/4.5 = 120 and height 960/4.8 = 200.
        myGUITexture.pixelInset = new Rect(Screen.width/2.8f, Screen.height/50 - height, Screen.height/4.5f, Screen.width/4.8f);
    }
    
    void Update(){
    
    }
}

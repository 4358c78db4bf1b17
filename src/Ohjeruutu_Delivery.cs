/*
 * Shows a two-page instruction screen when the PlayerPrefs key "delivery_ohje" is missing at
 * Start, which then creates it with 0. Clicking jatkaRect moves from page 1 to page 2, and from
 * page 2 to page 3, which draws nothing; that second click writes 1 to the key.
 */
using UnityEngine;

public class Ohjeruutu_Delivery : MonoBehaviour
{
	
	
	public Texture2D ohje1;
	public Texture2D ohje2;
	private bool ekakerta = true;
	public int tempX;
	public int tempY;
	public int tempSizeX;
	public int tempSizeY;
    private int page = 1;
	
	void Start()
	{
		if(PlayerPrefs.HasKey("delivery_ohje"))
		{
			ekakerta = false;
		}
		else
		{
			PlayerPrefs.SetInt("delivery_ohje", 0);
			ekakerta = true;
		}
	}
	
	void OnGUI()
	{
		
		
		// Layout uses a 960 by 540 space scaled to the screen. On 1920 by 1080 the scale is 2, so
		// jatkaRect covers pixels 1370 to 1730 across and 632 to 750 down.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, 
		                           new Vector3(Screen.width / 960f, Screen.height / 540f, 1f));
		
		
		
		Rect ohjeRect = new Rect(80, 50, 800, 400);
		
		
		Rect jatkaRect = new Rect(685, 316, 180, 59);	
		
		if(ekakerta)
		{
            if (ekakerta && page == 1)
            {
                GUI.DrawTexture(ohjeRect, ohje1);

                if (Event.current.type == EventType.mouseDown && jatkaRect.Contains(Event.current.mousePosition) && ekakerta && page == 1)
                {
                    page = 2;
                }
            }
            else if (ekakerta && page == 2)
            {
                GUI.DrawTexture(ohjeRect, ohje2);
                if (Event.current.type == EventType.mouseDown && jatkaRect.Contains(Event.current.mousePosition) && ekakerta && page == 2)
                {
                    PlayerPrefs.SetInt("delivery_ohje", 1);
                    page = 3;
                }
            }
		}
	}
}

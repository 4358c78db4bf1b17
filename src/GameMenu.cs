/*
 * Draws a pause button and a pause menu during play, kept hidden until the current mode's
 * instructions pref is set to 1. Update rereads the Level pref every frame to decide which
 * instructions key applies. OnGUI pauses by setting Time.timeScale to 0 and sets it back to 1 on
 * resume or before loading the main menu.
 */
using UnityEngine;

public class GameMenu : MonoBehaviour {
	
	private bool levelCompleted = false;
	private bool gamePaused = false;		
	
	public Texture2D pauseButton;
	public Texture2D pauseMenu;
	public Texture2D pause_resume;	
	public Texture2D pause_mainmenu;
	
	/// <summary>
	/// Starts true, so the pause button stays hidden until CheckOhje finds the mode's instructions
	/// key set to 1.
	/// </summary>
	private bool ohjeOn = true;
	
	public GUISkin noButtonBackground;
	
	public GameObject GoalArea;
	
	public GoogleMobileAdsDemoScript googlemobileadsdemoscript;
	
	// Use this for initialization
	void Start () 
	{
		GoalArea = GameObject.Find("GoalArea");
		// Needs a scene object named GoalArea that carries a GoogleMobileAdsDemoScript; the
		// main-menu button disables that script.
		googlemobileadsdemoscript = GoalArea.GetComponent<GoogleMobileAdsDemoScript>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		CheckOhje();
	}
	
	void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, 
                               new Vector3(Screen.width / 960.0f, Screen.height / 540.0f, 1));
		GUI.skin = noButtonBackground;
									 
		if( ohjeOn == false )
		{
			if( gamePaused == false )
			{
				if( GUI.Button(new Rect(865,-8,100,100), pauseButton)) 
				{
					gamePaused = true;
					Time.timeScale = 0;
				}
			}
			else if( gamePaused == true )
			{
				// Rects inside the group are relative to its corner at 330, 95 in the scaled
				// 960×540 space.
				GUI.BeginGroup(new Rect( 330, 95, 300, 350));
					GUI.DrawTexture(new Rect(0,0,300,250), pauseMenu);
					if(GUI.Button(new Rect(10,55,280,100), pause_resume))
					{
						gamePaused = false;
						Time.timeScale = 1;
					}
					if(GUI.Button(new Rect(10,150,280,100), pause_mainmenu))
					{
						gamePaused = false;
						// Time.timeScale is global and persists across scene loads, so it is
						// restored to 1 before loading the main menu.
						Time.timeScale = 1;
						googlemobileadsdemoscript.enabled = false;
						Application.LoadLevel("mainmenu");
					}					
				GUI.EndGroup();
				
			}
		}
												
	}
	
	
	void CheckOhje()
	{
		int level = PlayerPrefs.GetInt("Level");
		// Levels below 100 use conquer_ohje, 101 to 9999 use jumper_ohje, and above 10000 use
		// delivery_ohje. A level of exactly 100 or 10000 matches none of these and leaves ohjeOn
		// as it was. A key that exists but is not 1 also leaves it unchanged.
		if( level < 100 )
		{
			if( PlayerPrefs.HasKey("conquer_ohje") )
			{
				int key = PlayerPrefs.GetInt("conquer_ohje");
				if( key == 1 )
				{
					ohjeOn = false;
				}
			}
			else
			{
				ohjeOn = true;
			}					
		}
		
		if( level > 100 && level < 10000 )
		{
			if( PlayerPrefs.HasKey("jumper_ohje") )
			{
				int key = PlayerPrefs.GetInt("jumper_ohje");
				if( key == 1 )
				{
					ohjeOn = false;
				}
			}
			else
			{
				ohjeOn = true;
			}					
		}
		
		if( level > 10000 )
		{
			if( PlayerPrefs.HasKey("delivery_ohje") )
			{
				int key = PlayerPrefs.GetInt("delivery_ohje");
				if( key == 1 )
				{
					ohjeOn = false;
				}
			}
			else
			{
				ohjeOn = true;
			}					
		}
	}
	
}

/*
 * Runs the in-level menu for city and canyon levels. Start clears the "levelComplete",
 * "drivingMode" and "level_fail" keys and reads the level code from "Level". Update then polls
 * those completion and failure keys every frame, along with the "jumper_ohje" tutorial key. OnGUI
 * shows RESTART and DRIVE only while the tutorial is off and the level is neither complete nor
 * failed. It handles presses by starting TronRail_city driving or by reloading the current scene.
 */
using UnityEngine;

public class MainLevelMenu : MonoBehaviour
{
	public Texture2D gasPedalButton;
	public Texture2D brakePedalButton;
    public GameObject eturengas;
    public GameObject takarengas;
    public Camera mainCamera;
	
    public Speed speed;
    public speed_eturengas speed2;
    public TronRail_city tronRail;
    public SmoothFollow2D smoothfollow;
	
    public GameObject carObject;
    public float carSpeed;
	
	public Texture2D restart_button;
	public Texture2D drive_button;
    public GameObject rekka;
	
	public int currentLevel;
	
	public bool driveMode;
    public bool levelCompleted;
    public bool levelFailed;
    public bool ohjeOn = true;
	
	public int tempNumber;
	public int tempFail;

	void Start ()
    {
		// Both components are looked up on the camera's own object, which overwrites any inspector
		// assignment. DRIVE uses both of them.
		smoothfollow = (SmoothFollow2D)mainCamera.GetComponent("SmoothFollow2D");
        tronRail = (TronRail_city)mainCamera.GetComponent("TronRail_city");

		driveMode = false;
		
        PlayerPrefs.SetInt("levelComplete", 0);
		PlayerPrefs.SetInt("drivingMode", 0);
        PlayerPrefs.SetInt("level_fail", 0);
        
		CheckCurrentLevel();
        levelCompleted = false;
	
	}
	
	void Update ()
	{
        CheckLevel();
        CheckOhje();
	}
    
	void  OnGUI ()
    {
   
        // Scales every GUI rectangle from a 960×540 design size to the real screen. For example,
        // on 1920×1080 the 150×100 restart area becomes 300×200 pixels.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width / 960.0f, Screen.height / 540.0f, 1));
			
        if(ohjeOn == false && levelCompleted == false && levelFailed == false)
        {
			Rect restartBtn = new Rect(10,0,150,100);
            GUI.DrawTexture(restartBtn, restart_button, ScaleMode.ScaleToFit);
			
               
               
			Rect driveBtn = new Rect(180,0,150,100);
            if(!driveMode)
				GUI.DrawTexture(driveBtn, drive_button, ScaleMode.ScaleToFit);
               
			// The mouse position is compared in the same scaled GUI space as the rectangle, so the
			// hit test holds at any resolution.
			if(Event.current.type == EventType.mouseDown && driveBtn.Contains(Event.current.mousePosition))
            {
				tronRail.driving = true;
                driveMode = true;
				
				smoothfollow.enabled = true;
                Vector3 cameraPosition = mainCamera.transform.position;
                cameraPosition.x = 3.8f;
                cameraPosition.y = 1.86f;
                mainCamera.transform.position = cameraPosition;
                mainCamera.orthographicSize = 6.18f;
				
				mainCamera.active = false;
				mainCamera.active = true;
				
				PlayerPrefs.SetInt("drivingMode", 1);
            }
			if (Event.current.type == EventType.mouseDown && restartBtn.Contains(Event.current.mousePosition))
			{
				// City codes 1001 to 1010 reload scenes city1 to city10 and leave "Level" as it
				// is. An unmatched code, such as 0 when "Level" is missing, loads nothing.
				if(currentLevel == 1001)
					Application.LoadLevel ("city1");
					
				if(currentLevel == 1002)
					Application.LoadLevel ("city2");
					
				if(currentLevel == 1003)
					Application.LoadLevel ("city3");
				
				if(currentLevel == 1004)
					Application.LoadLevel ("city4");
					
				if(currentLevel == 1005)
					Application.LoadLevel ("city5");
					
				if(currentLevel == 1006)
					Application.LoadLevel ("city6");
					
				if(currentLevel == 1007)
					Application.LoadLevel ("city7");
					
				if(currentLevel == 1008)
					Application.LoadLevel ("city8");
					
				if(currentLevel == 1009)
					Application.LoadLevel ("city9");
					
				if(currentLevel == 1010)
					Application.LoadLevel ("city10");
                    
            //CANYON
                if(currentLevel == 1201)
                {
					// Canyon codes 1201 to 1210 load canyon1 to canyon10 and also write the same
					// code back to "Level".
					Application.LoadLevel ("canyon1");
                    PlayerPrefs.SetInt("Level", 1201);
                }
					
				if(currentLevel == 1202)
                {
					Application.LoadLevel ("canyon2");
                    PlayerPrefs.SetInt("Level", 1202);
                }
					
				if(currentLevel == 1203)
                {
					Application.LoadLevel ("canyon3");
                    PlayerPrefs.SetInt("Level", 1203);
                }
                    
                if(currentLevel == 1204)
                {
					Application.LoadLevel ("canyon4");
                    PlayerPrefs.SetInt("Level", 1204);
                }
					
				if(currentLevel == 1205)
                {
					Application.LoadLevel ("canyon5");
                    PlayerPrefs.SetInt("Level", 1205);
                }
					
				if(currentLevel == 1206)
                {
					Application.LoadLevel ("canyon6");
                    PlayerPrefs.SetInt("Level", 1206);
                }
					
				if(currentLevel == 1207)
                {
					Application.LoadLevel ("canyon7");
                    PlayerPrefs.SetInt("Level", 1207);
                }
					
				if(currentLevel == 1208)
                {
					Application.LoadLevel ("canyon8");
                    PlayerPrefs.SetInt("Level", 1208);
                }
                    
                if(currentLevel == 1209)
                {
					Application.LoadLevel ("canyon9");
                    PlayerPrefs.SetInt("Level", 1209);
                }
					
				if(currentLevel == 1210)
                {
					Application.LoadLevel ("canyon10");
                    PlayerPrefs.SetInt("Level", 1210);
                }
			}
        }
    }
	
	
    /// <summary>
    /// The flags latch rather than mirror the keys. Once "levelComplete" or "level_fail" reads 1,
    /// its flag stays true for the rest of the scene, even if the key later goes back to 0.
    /// </summary>
    public void CheckLevel()
    {
            tempNumber = PlayerPrefs.GetInt("levelComplete");
        
        if(tempNumber == 1)
            levelCompleted = true;
            
            
            // A missing key reads as 0, so a failure is flagged only after something stores 1
            // under "level_fail".
            tempFail = PlayerPrefs.GetInt("level_fail");
        
        if(tempFail == 1)
            levelFailed = true;
    }
    
    public void CheckCurrentLevel()
    {
	
		currentLevel = PlayerPrefs.GetInt("Level");
	
	}
    
    /// <summary>
    /// ohjeOn turns off when "jumper_ohje" holds 1 and turns back on if the key is deleted. Any
    /// other stored value leaves it unchanged.
    /// </summary>
    public void CheckOhje()
    {
        if(PlayerPrefs.HasKey("jumper_ohje"))
        {
            int temp = PlayerPrefs.GetInt("jumper_ohje");
            if (temp == 1)
                ohjeOn = false;
        }
        else ohjeOn = true;
    }

}

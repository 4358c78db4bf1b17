/*
 * Runs one driving level whose number is read from the PlayerPrefs key Level at Start. Start
 * clears the shared flags, reads that number and picks the rail component on the camera that suits
 * its range. Each frame, Update polls PlayerPrefs for the completion, failure and tutorial flags
 * that other scripts write. OnGUI draws Restart and Drive only while the tutorial is off and the
 * level is neither completed nor failed. Drive starts the rail and frames the camera, and Restart
 * reloads the scene that matches the level number.
 */
using UnityEngine;

/// <summary>
/// Controls shared by two level ranges. Levels below 999 use TronRail_conquer and levels above 1000
/// use TronRail.
/// </summary>
public class CarControls : MonoBehaviour
{
	public Texture2D gasPedalButton;
	public Texture2D brakePedalButton;
    public Camera mainCamera;
	
    /// <summary>
    /// Start overwrites this only when currentLevel is below 999. Otherwise it keeps any value set
    /// in the inspector, and Drive also sets driving on it when it is not null.
    /// </summary>
    public TronRail_conquer tronrail_conquer;
    public TronRail tronrail;
    public SmoothFollow2D smoothfollow;
	
    public GameObject carObject;
    public float carSpeed;
	
	public Texture2D restart_button;
	public Texture2D drive_button;
    public GameObject rekka;
	
	/// <summary>
	/// Read once in Start. Later writes to the Level key during the scene are not seen by Restart
	/// or CheckOhje.
	/// </summary>
	public int currentLevel;
	
	/// <summary>
	/// Set by the first Drive press and never cleared here.
	/// </summary>
	public bool driveMode;
    /// <summary>
    /// CheckLevel only ever sets these two flags to true. Once either is true, OnGUI stops drawing
    /// and handling both buttons for the rest of the scene.
    /// </summary>
    public bool levelCompleted;
    public bool levelFailed;
    /// <summary>
    /// Starts true, so the buttons stay hidden until CheckOhje sees the tutorial key equal to 1. At
    /// level 999 no key is read, so they never appear.
    /// </summary>
    public bool ohjeOn = true;
	
	public int tempNumber;
	public int tempFail;

	void Start ()
    {
		smoothfollow = (SmoothFollow2D)mainCamera.GetComponent("SmoothFollow2D");

		driveMode = false;
		
        // These flags are reset on every scene load.
        PlayerPrefs.SetInt("levelComplete", 0);
		PlayerPrefs.SetInt("drivingMode", 0);
        PlayerPrefs.SetInt("level_fail", 0);
        
		// This must run before the range checks below, which read currentLevel.
		CheckCurrentLevel();
        
        // Levels 999 and 1000 fetch neither rail, so Drive then only moves the camera.
        if(currentLevel < 999)
            tronrail_conquer = (TronRail_conquer)mainCamera.GetComponent("TronRail_conquer");
        else if(currentLevel > 1000)
            tronrail = (TronRail)mainCamera.GetComponent("TronRail");
	}
	
	void Update ()
	{
        // CheckLevel runs before CheckOhje, and both only read PlayerPrefs. A flag written by
        // another script affects OnGUI within the same frame or the next.
        CheckLevel();
        CheckOhje();
	}
    
	void  OnGUI ()
    {
        // Same 960×540 reference layout, scaled to the actual screen size.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width / 960.0f, Screen.height / 540.0f, 1));
			
        if(ohjeOn == false && levelCompleted == false && levelFailed == false)
        {
			// On a 1920×1080 screen this rect covers pixels (20,0) to (320,200).
			Rect restartBtn = new Rect(10,0,150,100);
            GUI.DrawTexture(restartBtn, restart_button, ScaleMode.ScaleToFit);
			
			Rect driveBtn = new Rect(180,0,150,100);
            // Only the image is hidden after Drive. The hit test below does not check driveMode,
            // so pressing the same spot again repeats the camera setup.
            if(!driveMode)
				GUI.DrawTexture(driveBtn, drive_button, ScaleMode.ScaleToFit);
               
			if(Event.current.type == EventType.mouseDown && driveBtn.Contains(Event.current.mousePosition))
            {
                // Either rail reference may be null depending on the level range, hence both
                // checks.
                if(tronrail != null)
                    tronrail.driving = true;
                if(tronrail_conquer != null)
                    tronrail_conquer.driving = true;
                driveMode = true;
				
				smoothfollow.enabled = true;
                Vector3 cameraPosition = mainCamera.transform.position;
                // The camera's x and y are placed at a fixed spot and its z is kept. The zoom is
                // then set to 6.18.
                cameraPosition.x = 3.8f;
                cameraPosition.y = 1.86f;
                mainCamera.transform.position = cameraPosition;
                mainCamera.orthographicSize = 6.18f;
				
				mainCamera.active = false;
				mainCamera.active = true;
				
				// This stays 1 until the next scene load, when Start writes 0.
				PlayerPrefs.SetInt("drivingMode", 1);
            }
			// The two rects do not overlap (x 10–160 against 180–330), so one mouseDown can
			// trigger at most one button.
			if (Event.current.type == EventType.mouseDown && restartBtn.Contains(Event.current.mousePosition))
			{
				// Mapping: 1–10 load c_level1–10, 51–60 load c_level11–20, and 10001–10010 load
				// d_level1–10. Any other number makes Restart do nothing.
				if(currentLevel == 1)
					Application.LoadLevel ("c_level1");
				if(currentLevel == 2)
					Application.LoadLevel ("c_level2");
				if(currentLevel == 3)
					Application.LoadLevel ("c_level3");
				if(currentLevel == 4)
					Application.LoadLevel ("c_level4");
				if(currentLevel == 5)
					Application.LoadLevel ("c_level5");
				if(currentLevel == 6)
					Application.LoadLevel ("c_level6");
				if(currentLevel == 7)
					Application.LoadLevel ("c_level7");
				if(currentLevel == 8)
					Application.LoadLevel ("c_level8");
				if(currentLevel == 9)
					Application.LoadLevel ("c_level9");
				if(currentLevel == 10)
					Application.LoadLevel ("c_level10");
				
				if(currentLevel == 51)
					Application.LoadLevel ("c_level11");
				if(currentLevel == 52)
					Application.LoadLevel ("c_level12");
				if(currentLevel == 53)
					Application.LoadLevel ("c_level13");
				if(currentLevel == 54)
					Application.LoadLevel ("c_level14");
				if(currentLevel == 55)
					Application.LoadLevel ("c_level15");
				if(currentLevel == 56)
					Application.LoadLevel ("c_level16");
				if(currentLevel == 57)
					Application.LoadLevel ("c_level17");
				if(currentLevel == 58)
					Application.LoadLevel ("c_level18");
				if(currentLevel == 59)
					Application.LoadLevel ("c_level19");
				if(currentLevel == 60)
					Application.LoadLevel ("c_level20");
				
				if(currentLevel == 10001)
					Application.LoadLevel ("d_level1");
				if(currentLevel == 10002)
					Application.LoadLevel ("d_level2");
				if(currentLevel == 10003)
					Application.LoadLevel ("d_level3");
				if(currentLevel == 10004)
					Application.LoadLevel ("d_level4");
				if(currentLevel == 10005)
					Application.LoadLevel ("d_level5");
				if(currentLevel == 10006)
					Application.LoadLevel ("d_level6");
				if(currentLevel == 10007)
					Application.LoadLevel ("d_level7");
				if(currentLevel == 10008)
					Application.LoadLevel ("d_level8");
				if(currentLevel == 10009)
					Application.LoadLevel ("d_level9");
				if(currentLevel == 10010)
					Application.LoadLevel ("d_level10");
			}
        }
    }
	
    public void CheckLevel()
    {
        // A missing key reads as 0, which counts as not completed.
        tempNumber = PlayerPrefs.GetInt("levelComplete");
        
        // Only the exact value 1 sets the flag. A later write of 0 does not clear it.
        if(tempNumber == 1)
            levelCompleted = true;
            
        tempFail = PlayerPrefs.GetInt("level_fail");
        
        if(tempFail == 1)
            levelFailed = true;
    }
    
    public void CheckCurrentLevel()
    {
		currentLevel = PlayerPrefs.GetInt("Level");
	}
    
    public void CheckOhje()
    {
        int temp = 0;
        
        // The tutorial key follows the level range: conquer_ohje below 999, delivery_ohje above
        // 999. At exactly 999 neither key is read and ohjeOn stays as it is. Level 1000 reads
        // delivery_ohje but has no rail.
        if(currentLevel < 999)
        {
            if(PlayerPrefs.HasKey("conquer_ohje"))
            {
                temp = PlayerPrefs.GetInt("conquer_ohje");
                // A value other than 1 leaves ohjeOn as it is, so once it turns false it stays
                // false while the key exists.
                if (temp == 1)
                    ohjeOn = false;
            }
            else ohjeOn = true;
        }
        else if(currentLevel > 999)
        {
            if(PlayerPrefs.HasKey("delivery_ohje"))
            {
                temp = PlayerPrefs.GetInt("delivery_ohje");
                if (temp == 1)
                    ohjeOn = false;
            }
            else ohjeOn = true;
        }
    }

}

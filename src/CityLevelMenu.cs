/*
 * Handles RESTART and DRIVE hit areas for a city level until PlayerPrefs reports the level
 * complete. Start clears the "levelComplete" and "drivingMode" keys and reads the level code from
 * "Level". Update then polls "levelComplete" every frame. OnGUI reacts to a mouse-down inside an
 * area by starting TronRail_city driving or by reloading the matching city scene.
 */
using UnityEngine;

public class CityLevelMenu : MonoBehaviour
{
   public TronRail_city tronRail;
   public Camera mainCamera;
   
   public Texture2D restart_button;
   public Texture2D drive_button;
   public SmoothFollow2D smoothfollow;

   public int currentLevel;
   
   public bool driveMode;
   public bool levelCompleted;
   
   // Use this for initialization
   void Start ()
   {
       tronRail = (TronRail_city)mainCamera.GetComponent("TronRail_city");
       
       smoothfollow = (SmoothFollow2D)mainCamera.GetComponent("SmoothFollow2D");
       
       driveMode = false;
       
       // Resetting both keys to 0 means a value left over from an earlier run does not mark this
       // scene complete when it loads.
       PlayerPrefs.SetInt("levelComplete", 0);
       PlayerPrefs.SetInt("drivingMode", 0);
       
       CheckCurrentLevel();
   }
   
   void Update ()
   {
        CheckLevel();
   }
   
   void OnGUI ()
   {
	   
	   if(!levelCompleted)
	   {
		   Rect restartBtn = new Rect(10,0,150,100);
		   Rect driveBtn = new Rect(180,0,150,100);
			 
		   // Tests the raw mouse-down event against the rectangle instead of using GUI.Button, so
		   // nothing is drawn here and the hit fires on press rather than on release.
		   if(Event.current.type == EventType.mouseDown && driveBtn.Contains(Event.current.mousePosition))
		   {
				tronRail.driving = true;
				driveMode = true;
			   
				smoothfollow.enabled = true;
				Vector3 cameraPosition = mainCamera.transform.position;
				cameraPosition.x = 3.8f;
				cameraPosition.y = 1.86f;
				mainCamera.transform.position = cameraPosition;
				mainCamera.orthographicSize = 7.18f;
				
				mainCamera.active = false;
				mainCamera.active = true;
				
				PlayerPrefs.SetInt("drivingMode", 1);
		   }
		   
		   if(Event.current.type == EventType.mouseDown && restartBtn.Contains(Event.current.mousePosition))
			{
				// Codes 101 to 110 map to scenes city1 to city10. Any other value, including 0
				// when "Level" was never set, loads nothing.
				if(currentLevel == 101)
					Application.LoadLevel ("city1");
					
				if(currentLevel == 102)
					Application.LoadLevel ("city2");
					
				if(currentLevel == 103)
					Application.LoadLevel ("city3");
				
				if(currentLevel == 104)
					Application.LoadLevel ("city4");
					
				if(currentLevel == 105)
					Application.LoadLevel ("city5");
					
				if(currentLevel == 106)
					Application.LoadLevel ("city6");
					
				if(currentLevel == 107)
					Application.LoadLevel ("city7");
					
				if(currentLevel == 108)
					Application.LoadLevel ("city8");
					
				if(currentLevel == 109)
					Application.LoadLevel ("city9");
					
				if(currentLevel == 110)
					Application.LoadLevel ("city10");
			
			}
	   
	   }
    }
	
	
	public void CheckLevel()
	   {
		   
		   if(PlayerPrefs.HasKey("levelComplete"))
		   {
				int tempNumber = PlayerPrefs.GetInt("levelComplete");
				if(tempNumber == 1)
					levelCompleted = true;
				else levelCompleted = false;
				
			}
			
	   }
	public void CheckCurrentLevel()
	{
	
		currentLevel = PlayerPrefs.GetInt("Level");
	
	}




}

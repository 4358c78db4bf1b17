/*
 * Ends a delivery level and shows its result screen. When the car enters this trigger, the level
 * is marked complete, the car is stopped through its CarMovement, a sound plays if sounds are on,
 * and a collected toy car is recorded. Update polls the level_fail pref to detect failure. OnGUI
 * draws the completion or failure screen on a 960×540 virtual canvas. It rates the run with 1 to 3
 * stars from the Ground pref, folds that into the saved per-level best and star total, and turns
 * clicks into scene loads after hiding the ad banner. Start must run first, reading the level,
 * sound setting and chosen vehicle from prefs.
 */
using UnityEngine;

public class DeliveryComplete : MonoBehaviour
{
	
	/// <summary>
	/// Replaced in Start by the GoogleMobileAdsDemoScript on this same GameObject; OnGUI enables it
	/// while a result screen shows, and each button disables it again after hiding the banner.
	/// </summary>
	public GoogleMobileAdsDemoScript googlemobileadsdemoscript;
	
	/// <summary>
	/// True only when the sounds pref read 1 at Start; gates the completion sound.
	/// </summary>
	private bool aanet;
	/// <summary>
	/// Set once by the goal trigger; it blocks repeat trigger handling and switches OnGUI to the
	/// completion screen.
	/// </summary>
	private bool levelComplete;
	/// <summary>
	/// Latched to true by CheckFailing once the level_fail pref reads 1; nothing in this class sets
	/// it back.
	/// </summary>
	public bool levelFailed = false;	
	public int boxCount;
	public Texture2D levelfailed_text;
	public Texture2D levelcomplete_text;
	public Texture2D star;
	
	public Texture2D button_nextlevel;
	public Texture2D button_mainmenu;
	public Texture2D button_restart;
		
	/// <summary>
	/// Used to stop the car on completion; for the ConquerTruck vehicle it is taken from the truck
	/// object, otherwise the assigned value is kept.
	/// </summary>
	public CarMovement carmovement;
	
	public GameObject truck;
	
	/// <summary>
	/// Copied from the Level pref in Start; the per-level branches below handle only 10001 to
	/// 10010.
	/// </summary>
	public int currentLevel;
	/// <summary>
	/// Star count from 1 to 3, recomputed by SetRating on each OnGUI call while the completion
	/// screen shows.
	/// </summary>
	public int rating;
	
	public float pos_x;
	public float pos_y;
	public float size_x;
	public float size_y;	
	
	/// <summary>
	/// Scratch value for the read-modify-write steps on the earned_stars_delivery total.
	/// </summary>
	private int tempEarnings;	
	
	/// <summary>
	/// Set once the star total has been updated, so later OnGUI calls do not add the same rating
	/// again.
	/// </summary>
	private bool OneTime;
	
	private string valittuauto;
	
	/// <summary>
	/// Public flag, read only when the car reaches the goal, to decide whether this level's toy car
	/// key is saved.
	/// </summary>
	public bool ToyCarCollected = false;
	
	// Use this for initialization
	void Start ()
	{
		// The goal object must carry a GoogleMobileAdsDemoScript, since every result screen and
		// button uses this reference.
		googlemobileadsdemoscript = gameObject.GetComponent<GoogleMobileAdsDemoScript>();
		// Resets the shared completion flag at scene start so it reads 0 until the car reaches
		// this trigger.
		PlayerPrefs.SetInt("levelComplete", 0);
		
		// With the ConquerTruck vehicle chosen, the CarMovement comes from the truck; any other
		// choice keeps the carmovement already set on this component.
		valittuauto = CryptoPlayerPrefs.GetString("valittuAuto");
		if( valittuauto == "ConquerTruck" )
		{
			carmovement = truck.GetComponent<CarMovement>();
		}
		
		// Both reads must happen before the first trigger or OnGUI call: currentLevel selects the
		// pref keys and scene names, and aanet gates the sound.
		CheckLevel();
		CheckSounds();
	}
	
	
	// Update is called once per frame
	void Update () {
		// Failure is polled from a shared pref every frame rather than signalled directly to this
		// component.
		CheckFailing();
	}
	
	
	void OnTriggerEnter2D( Collider2D other )
	{
		// The levelComplete check makes the completion work run once, even if car colliders enter
		// the trigger again.
		if( other.tag == "car" && !levelComplete )
		{
			// Re-reads the vehicle choice so the truck's CarMovement is used even if the choice
			// changed after Start.
			valittuauto = CryptoPlayerPrefs.GetString("valittuAuto");
			if( valittuauto == "ConquerTruck" )
			{
				carmovement = truck.GetComponent<CarMovement>();
			}
			
			levelComplete = true;
			PlayerPrefs.SetInt("levelComplete", 1);
			// carmovement must already be set here; for vehicles other than ConquerTruck it comes
			// from the component's assigned value.
			carmovement.GameIsOn = false;
			
			if( aanet )
			{
				// Plays the AudioSource on this GameObject, only when the sounds pref was 1 at
				// Start.
				audio.Play();
			}
			
			// Each level from 10001 to 10010 has its own toy car key, which is set to 1 and never
			// cleared here; any other level number writes nothing.
			if( ToyCarCollected )
			{
				switch( currentLevel )
				{
					case 10001:
						CryptoPlayerPrefs.SetInt("delivery1_toycar", 1);
					break;
					case 10002:
						CryptoPlayerPrefs.SetInt("delivery2_toycar", 1);
					break;
					case 10003:
						CryptoPlayerPrefs.SetInt("delivery3_toycar", 1);
					break;
					case 10004:
						CryptoPlayerPrefs.SetInt("delivery4_toycar", 1);
					break;
					case 10005:
						CryptoPlayerPrefs.SetInt("delivery5_toycar", 1);
					break;
					case 10006:
						CryptoPlayerPrefs.SetInt("delivery6_toycar", 1);
					break;
					case 10007:
						CryptoPlayerPrefs.SetInt("delivery7_toycar", 1);
					break;
					case 10008:
						CryptoPlayerPrefs.SetInt("delivery8_toycar", 1);
					break;
					case 10009:
						CryptoPlayerPrefs.SetInt("delivery9_toycar", 1);
					break;
					case 10010:
						CryptoPlayerPrefs.SetInt("delivery10_toycar", 1);
					break;
				}
			}
		}
	}
	
	
	
	void OnGUI()
	{
		// Scales all GUI coordinates from a 960×540 layout to the real screen; on 1920×1080 both
		// factors are 2, so x 685 draws at pixel 1370.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, 
                               new Vector3(Screen.width / 960.0f, Screen.height / 540.0f, 1));
								
		if( levelComplete == true )
		{
			googlemobileadsdemoscript.enabled = true;
			
			// These rects serve both for drawing and for the mouseDown hit tests below, so moving
			// a button only means changing its rect here.
			Rect nextLevelButtonRect = new Rect(685, 350, 200, 100);
			Rect retryButtonRect = new Rect(380, 350, 200, 100);
			Rect menuReturnButtonRect = new Rect(070, 350, 200, 100);
			
			// Recomputed on every OnGUI call, so the stars follow whatever the Ground pref holds
			// at that moment.
			SetRating();
			
			GUI.DrawTexture( new Rect(280, 025, 360, 130), levelcomplete_text);
			
			// Stars sit at x 325, 420 and 515, 95 units apart; a rating of N draws the first N of
			// them.
			if( rating == 1 )
			{
				GUI.DrawTexture( new Rect(325, 150, 75, 75), star );
			}
				
			if( rating == 2 )
			{
				GUI.DrawTexture( new Rect(325, 150, 75, 75), star );
				GUI.DrawTexture( new Rect(420, 150, 75, 75), star );
			}
			
			if( rating == 3 )
			{
				GUI.DrawTexture( new Rect(325, 150, 75, 75), star );
				GUI.DrawTexture( new Rect(420, 150, 75, 75), star );
				GUI.DrawTexture( new Rect(515, 150, 75, 75), star );
			}

			// Level 10010 gets no next-level button drawn, but its rect is still hit-tested below;
			// no branch matches 10010, so such a click only hides the banner.
			if( currentLevel < 10010 )
			{
				GUI.DrawTexture( nextLevelButtonRect, button_nextlevel );
			}
			
			GUI.DrawTexture( retryButtonRect, button_restart );
			GUI.DrawTexture( menuReturnButtonRect, button_mainmenu );	
			
			
			// One save block exists per level from 10001 to 10010, each differing only in keys and
			// numbers. delivery_record is raised to the level index plus one, so completing level
			// 3 makes it at least 4, and it is never lowered. If rating beats the saved best in
			// delivery_N, the best is replaced and earned_stars_delivery changes by the
			// difference. For a saved best of 1 and a rating of 3, the total drops by 1 and rises
			// by 3, a net gain of 2. If the rating does not beat the best, OneTime stays false and
			// the block runs again on the next call.
			if( currentLevel == 10001 && !OneTime )
			{
				int memory10001 = CryptoPlayerPrefs.GetInt("delivery_1");
				
				int deliveryrecord = CryptoPlayerPrefs.GetInt("delivery_record");
				if( deliveryrecord < 2 )
				{
					CryptoPlayerPrefs.SetInt("delivery_record", 2);
				}
				
				if( memory10001 < rating )
				{
					CryptoPlayerPrefs.SetInt("delivery_1", rating);
					if( memory10001 > 0 )
					{
						// Two separate read-write steps: the old best is subtracted first, then
						// the total is read again and the new rating added.
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings-memory10001);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
					else if( memory10001 == 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
				}
			}
			
			// Same pattern as the 10001 block, using delivery_2 and a record of 3.
			if( currentLevel == 10002 && !OneTime )
			{
				int memory10002 = CryptoPlayerPrefs.GetInt("delivery_2");
				
				int deliveryrecord = CryptoPlayerPrefs.GetInt("delivery_record");
				if( deliveryrecord < 3 )
				{
					CryptoPlayerPrefs.SetInt("delivery_record", 3);
				}
				
				if( memory10002 < rating )
				{
					CryptoPlayerPrefs.SetInt("delivery_2", rating);
					if( memory10002 > 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings-memory10002);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
					else if( memory10002 == 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
				}
			}
			
			if( currentLevel == 10003 && !OneTime )
			{
				int memory10003 = CryptoPlayerPrefs.GetInt("delivery_3");
				
				int deliveryrecord = CryptoPlayerPrefs.GetInt("delivery_record");
				if( deliveryrecord < 4 )
				{
					CryptoPlayerPrefs.SetInt("delivery_record", 4);
				}
				
				if( memory10003 < rating )
				{
					CryptoPlayerPrefs.SetInt("delivery_3", rating);
					if( memory10003 > 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings-memory10003);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
					else if( memory10003 == 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
				}
			}
			
			if( currentLevel == 10004 && !OneTime )
			{
				int memory10004 = CryptoPlayerPrefs.GetInt("delivery_4");
				
				int deliveryrecord = CryptoPlayerPrefs.GetInt("delivery_record");
				if( deliveryrecord < 5 )
				{
					CryptoPlayerPrefs.SetInt("delivery_record", 5);
				}
				
				if( memory10004 < rating )
				{
					CryptoPlayerPrefs.SetInt("delivery_4", rating);
					if( memory10004 > 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings-memory10004);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
					else if( memory10004 == 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
				}	
			}
			
			if( currentLevel == 10005 && !OneTime )
			{
				int memory10005 = CryptoPlayerPrefs.GetInt("delivery_5");
				
				int deliveryrecord = CryptoPlayerPrefs.GetInt("delivery_record");
				if( deliveryrecord < 6 )
				{
					CryptoPlayerPrefs.SetInt("delivery_record", 6);
				}
				
				if( memory10005 < rating )
				{
					CryptoPlayerPrefs.SetInt("delivery_5", rating);
					if( memory10005 > 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings-memory10005);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
					else if( memory10005 == 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
				}	
			}
			
			if( currentLevel == 10006 && !OneTime )
			{
				int memory10006 = CryptoPlayerPrefs.GetInt("delivery_6");
				
				int deliveryrecord = CryptoPlayerPrefs.GetInt("delivery_record");
				if( deliveryrecord < 7 )
				{
					CryptoPlayerPrefs.SetInt("delivery_record", 7);
				}
				
				if( memory10006 < rating )
				{
					CryptoPlayerPrefs.SetInt("delivery_6", rating);
					if( memory10006 > 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings-memory10006);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
					else if( memory10006 == 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
				}	
			}
			
			if( currentLevel == 10007 && !OneTime )
			{
				int memory10007 = CryptoPlayerPrefs.GetInt("delivery_7");
				
				int deliveryrecord = CryptoPlayerPrefs.GetInt("delivery_record");
				if( deliveryrecord < 8 )
				{
					CryptoPlayerPrefs.SetInt("delivery_record", 8);
				}
				
				if( memory10007 < rating )
				{
					CryptoPlayerPrefs.SetInt("delivery_7", rating);
					if( memory10007 > 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings-memory10007);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
					else if( memory10007 == 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
				}	
			}
			
			if( currentLevel == 10008 && !OneTime )
			{
				int memory10008 = CryptoPlayerPrefs.GetInt("delivery_8");
				
				int deliveryrecord = CryptoPlayerPrefs.GetInt("delivery_record");
				if( deliveryrecord < 9 )
				{
					CryptoPlayerPrefs.SetInt("delivery_record", 9);
				}
				
				if( memory10008 < rating )
				{
					CryptoPlayerPrefs.SetInt("delivery_8", rating);
					if( memory10008 > 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings-memory10008);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
					else if( memory10008 == 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
				}	
			}
			
			if( currentLevel == 10009 && !OneTime )
			{
				int memory10009 = CryptoPlayerPrefs.GetInt("delivery_9");
				
				int deliveryrecord = CryptoPlayerPrefs.GetInt("delivery_record");
				if( deliveryrecord < 10 )
				{
					CryptoPlayerPrefs.SetInt("delivery_record", 10);
				}
				
				if( memory10009 < rating )
				{
					CryptoPlayerPrefs.SetInt("delivery_9", rating);
					if( memory10009 > 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings-memory10009);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
					else if( memory10009 == 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
				}	
			}
			
			// The last block raises delivery_record to 11 and uses delivery_10.
			if( currentLevel == 10010 && !OneTime )
			{
				int memory10010 = CryptoPlayerPrefs.GetInt("delivery_10");
				
				int deliveryrecord = CryptoPlayerPrefs.GetInt("delivery_record");
				if( deliveryrecord < 11 )
				{
					CryptoPlayerPrefs.SetInt("delivery_record", 11);
				}
				
				if( memory10010 < rating )
				{
					CryptoPlayerPrefs.SetInt("delivery_10", rating);
					if( memory10010 > 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings-memory10010);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
					else if( memory10010 == 0 )
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
						CryptoPlayerPrefs.SetInt("earned_stars_delivery", tempEarnings+rating);
						OneTime = true;
					}
				}	
			}
			
			// Clicks come from raw mouseDown events in the scaled space instead of GUI.Button.
			// Each branch writes the next level number to the Level pref before loading its scene,
			// so that scene's CheckLevel reads it; for example, 10001 writes 10002 and loads
			// d_level2.
			if( Event.current.type == EventType.mouseDown && nextLevelButtonRect.Contains(Event.current.mousePosition) )
			{
				googlemobileadsdemoscript.HideBanner();
				googlemobileadsdemoscript.enabled = false;
				if( currentLevel == 10001 )
				{
					PlayerPrefs.SetInt("Level", 10002);
					Application.LoadLevel("d_level2");
				}
				if( currentLevel == 10002 )
				{
					PlayerPrefs.SetInt("Level", 10003);
					Application.LoadLevel("d_level3");
				}
				if( currentLevel == 10003 )
				{
					PlayerPrefs.SetInt("Level", 10004);
					Application.LoadLevel("d_level4");
				}
				if( currentLevel == 10004 )
				{
					PlayerPrefs.SetInt("Level", 10005);
					Application.LoadLevel("d_level5");
				}
				if( currentLevel == 10005 )
				{
					PlayerPrefs.SetInt("Level", 10006);
					Application.LoadLevel("d_level6");
				}
				if( currentLevel == 10006 )
				{
					PlayerPrefs.SetInt("Level", 10007);
					Application.LoadLevel("d_level7");
				}
				if( currentLevel == 10007 )
				{
					PlayerPrefs.SetInt("Level", 10008);
					Application.LoadLevel("d_level8");
				}
				if( currentLevel == 10008 )
				{
					PlayerPrefs.SetInt("Level", 10009);
					Application.LoadLevel("d_level9");
				}
				if( currentLevel == 10009 )
				{
					PlayerPrefs.SetInt("Level", 10010);
					Application.LoadLevel("d_level10");
				}
			}
			
			// Returning to the main menu leaves the Level pref unchanged.
			if( Event.current.type == EventType.mouseDown && menuReturnButtonRect.Contains(Event.current.mousePosition) )
			{
				googlemobileadsdemoscript.HideBanner();
				googlemobileadsdemoscript.enabled = false;
				Application.LoadLevel("mainmenu");
			}
			
			// Retry writes the current level number back to the Level pref and reloads that
			// level's own scene.
			if( Event.current.type == EventType.mouseDown && retryButtonRect.Contains(Event.current.mousePosition) )
			{
				googlemobileadsdemoscript.HideBanner();
				googlemobileadsdemoscript.enabled = false;
				if( currentLevel == 10001 )
				{
					PlayerPrefs.SetInt("Level", 10001);
					Application.LoadLevel("d_level1");
				}
				if( currentLevel == 10002 )
				{
					PlayerPrefs.SetInt("Level", 10002);
					Application.LoadLevel("d_level2");
				}
				if( currentLevel == 10003 )
				{
					PlayerPrefs.SetInt("Level", 10003);
					Application.LoadLevel("d_level3");
				}
				if( currentLevel == 10004 )
				{
					PlayerPrefs.SetInt("Level", 10004);
					Application.LoadLevel("d_level4");
				}
				if( currentLevel == 10005 )
				{
					PlayerPrefs.SetInt("Level", 10005);
					Application.LoadLevel("d_level5");
				}
				if( currentLevel == 10006 )
				{
					PlayerPrefs.SetInt("Level", 10006);
					Application.LoadLevel("d_level6");
				}
				if( currentLevel == 10007 )
				{
					PlayerPrefs.SetInt("Level", 10007);
					Application.LoadLevel("d_level7");
				}
				if( currentLevel == 10008 )
				{
					PlayerPrefs.SetInt("Level", 10008);
					Application.LoadLevel("d_level8");
				}
				if( currentLevel == 10009 )
				{
					PlayerPrefs.SetInt("Level", 10009);
					Application.LoadLevel("d_level9");
				}
				if( currentLevel == 10010 )
				{
					PlayerPrefs.SetInt("Level", 10010);
					Application.LoadLevel("d_level10");
				}
			}
		}
		
		// The failure screen is checked separately from the completion one and is drawn on every
		// OnGUI call once levelFailed is latched.
		if( levelFailed == true )
		{
			googlemobileadsdemoscript.enabled = true;
			// drivingMode is written as 0 on each OnGUI call while the failure screen shows.
			PlayerPrefs.SetInt("drivingMode", 0);
			// These rects differ from the completion screen's: retry sits on the left at x 230 and
			// main menu at x 500.
			Rect retryButtonRect = new Rect(230, 300, 200, 100);
			Rect menuReturnButtonRect = new Rect(500, 300, 200, 100);
			
			GUI.DrawTexture( new Rect(280,100,360,130), levelfailed_text );
			GUI.DrawTexture( retryButtonRect, button_restart );
			GUI.DrawTexture( menuReturnButtonRect, button_mainmenu );
			
			if( Event.current.type == EventType.mouseDown && menuReturnButtonRect.Contains(Event.current.mousePosition) )
			{
				googlemobileadsdemoscript.HideBanner();
				googlemobileadsdemoscript.enabled = false;
				Application.LoadLevel("mainmenu");
			}
			
			if( Event.current.type == EventType.mouseDown && retryButtonRect.Contains(Event.current.mousePosition) )
			{
				googlemobileadsdemoscript.HideBanner();
				googlemobileadsdemoscript.enabled = false;
				// Here the scene load comes before the Level write; the write still runs because
				// LoadLevel returns before the next line.
				if( currentLevel == 10001 )
				{
					Application.LoadLevel("d_level1");
					PlayerPrefs.SetInt("Level", 10001);
				}
				if( currentLevel == 10002 )
				{
					Application.LoadLevel("d_level2");
					PlayerPrefs.SetInt("Level", 10002);
				}
				if( currentLevel == 10003 )
				{
					Application.LoadLevel("d_level3");
					PlayerPrefs.SetInt("Level", 10003);
				}
				if( currentLevel == 10004 )
				{
					Application.LoadLevel("d_level4");
					PlayerPrefs.SetInt("Level", 10004);
				}
				if( currentLevel == 10005 )
				{
					Application.LoadLevel("d_level5");
					PlayerPrefs.SetInt("Level", 10005);
				}
				if( currentLevel == 10006 )
				{
					Application.LoadLevel("d_level6");
					PlayerPrefs.SetInt("Level", 10006);
				}
				if( currentLevel == 10007 )
				{
					Application.LoadLevel("d_level7");
					PlayerPrefs.SetInt("Level", 10007);
				}
				if( currentLevel == 10008 )
				{
					Application.LoadLevel("d_level8");
					PlayerPrefs.SetInt("Level", 10008);
				}
				if( currentLevel == 10009 )
				{
					Application.LoadLevel("d_level9");
					PlayerPrefs.SetInt("Level", 10009);
				}
				if( currentLevel == 10010 )
				{
					Application.LoadLevel("d_level10");
					PlayerPrefs.SetInt("Level", 10010);
				}
				
			}
		}
	}
	
	
	void CheckLevel()
	{
		
		// A Level of 0, or any number outside 10001 to 10010, matches none of the per-level
		// branches, so no stars are saved and the level buttons load nothing.
		currentLevel = PlayerPrefs.GetInt("Level");
	}
	
	/// <summary>
	/// Lower Ground values earn more stars, with three threshold groups: 300/350 for 10001 to 10003
	/// and 10008, 350/400 for 10004, 10005, 10007, 10009 and 10010, and 400/450 for 10006. A value
	/// at or below the first threshold gives 3 stars, a value strictly between the two gives 2, and
	/// a value at or above the second gives 1. For level 10004, Ground 360 gives 2 and Ground 350
	/// gives 3. Any other level number leaves rating unchanged.
	/// </summary>
	void SetRating()
	{
		int ground = PlayerPrefs.GetInt("Ground");
		
		if( currentLevel == 10001 || currentLevel == 10002 || currentLevel == 10003 || currentLevel == 10008 )
		{
			if( ground <= 300 )
			{
				rating = 3;
			}
			else if( ground > 300 && ground < 350 )
			{
				rating = 2;
			}
			else
			{
				rating = 1;	
			}
		}
		else if( currentLevel == 10004 || currentLevel == 10005 || currentLevel == 10007 || currentLevel == 10009 || currentLevel == 10010 )
		{
			if( ground <= 350 )
			{
				rating = 3;
			}
			else if( ground > 350 && ground < 400 )
			{
				rating = 2;
			}
			else
			{
				rating = 1;	
			}
		}
		else if( currentLevel == 10006)
		{
			if( ground <= 400 )
			{
				rating = 3;
			}
			else if( ground > 400 && ground < 450 )
			{
				rating = 2;
			}
			else
			{
				rating = 1;	
			}
		}
	}
	
	void CheckSounds()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so sound stays off until the pref is
		// exactly 1.
		int key = PlayerPrefs.GetInt("sounds");
		if( key == 1 )
		{
			aanet = true;
		}
		else
		{
			aanet = false;	
		}
	}
	
	void CheckFailing()
	{
		// Only ever turns levelFailed on; nothing in this method clears the flag or the pref.
		int key = PlayerPrefs.GetInt("level_fail");
		if( key == 1 )
		{
			levelFailed = true;	
		}
	}
}

/*
 * Runs the end-of-level flow for the city and canyon levels: a 2D trigger marks the level complete
 * when an object tagged "car" enters it, and a polled PlayerPrefs flag marks it failed. Start
 * reads the level number and the chosen vehicle, and Update keeps polling the fail flag. OnGUI,
 * scaled from a 960 by 540 layout, draws the complete or failed panel while those flags are set.
 * On completion it rates the run through SetRating and saves per-level best stars, progress
 * counters and a running star total. Its buttons hide the ad banner, then load the next, same or
 * main menu scene and write the level number that CheckLevel reads in Start.
 */
using UnityEngine;

public class CityComplete : MonoBehaviour {
	
	/// <summary>
	/// Any value assigned in the Inspector is replaced in Start by the component on this same
	/// GameObject, so the ad script must sit next to this one or every OnGUI access to it fails.
	/// </summary>
	public GoogleMobileAdsDemoScript googlemobileadsdemoscript;

	/// <summary>
	/// Latched to true by the first qualifying trigger and never reset here, which keeps later
	/// trigger entries from repeating the save and sound steps; OnGUI draws the completion panel
	/// while it is set.
	/// </summary>
	public bool levelComplete;
	public int boxCount;

	/// <summary>
	/// Guards the record-saving blocks in OnGUI so the star total is adjusted at most once per
	/// scene load; it is set only on the branches where a new best is written.
	/// </summary>
	private bool OneTime = false;
	/// <summary>
	/// Scratch value for read-modify-write updates of the stored star total; it holds nothing
	/// between calls.
	/// </summary>
	private int tempEarnings;

	/// <summary>
	/// Whether the completion sound may play, loaded once from the "sounds" preference by
	/// CheckSounds.
	/// </summary>
	private bool aanet;

	// Textures
	
	// drawing textures
	public Texture2D levelcomplete_text;
	public Texture2D levelfailed_text;
	/// <summary>
	/// Drawn once per earned star, in up to three fixed slots 95 layout units apart.
	/// </summary>
	public Texture2D star;
	public Texture2D button_nextlevel;
	public Texture2D button_mainmenu;
	public Texture2D button_restart;
	
	// cityCar script component
	private CityCar citycar_script;
	/// <summary>
	/// Exactly one of these three vehicle objects supplies citycar_script, chosen by the stored
	/// vehicle name in Start.
	/// </summary>
	public GameObject citycar;
	public GameObject sportscar;
	public GameObject motorcycle;
	
	// current level
	public int currentLevel;
	
	// player's performance
	public int rating;
	
	// drawing textures
	public float pos_x;
	public float pos_y;
	public float size_x;
	public float size_y;
	
	// level failed
	public bool levelFailed;
	
	//accessories
	public bool ToyCarCollected = false;
	
	/// <summary>
	/// Selected vehicle name read from CryptoPlayerPrefs; only the three exact strings checked in
	/// Start select a car script.
	/// </summary>
	private string valittuauto;

	/// <summary>
	/// The order matters: currentLevel must be loaded by CheckLevel before OnGUI or the trigger use
	/// it, and the ad component must be fetched before OnGUI enables it.
	/// </summary>
	void Start () {

		// Clears the persisted completion flag so a new scene starts as not completed; the trigger
		// sets it back to 1.
		PlayerPrefs.SetInt("levelComplete", 0);
		// This writes the encrypted "Level" key, which is a separate store from the PlayerPrefs
		// "Level" key that CheckLevel reads two steps later.
		CryptoPlayerPrefs.SetInt("Level", 1);

		// If the stored name matches none of the three cases, citycar_script stays null, which is
		// why the trigger checks it before use.
		valittuauto = CryptoPlayerPrefs.GetString("valittuAuto");
		if(valittuauto == "Car")
		{
			citycar_script = citycar.GetComponent<CityCar>();
		}
		if(valittuauto == "SportsCar")
		{
			citycar_script = sportscar.GetComponent<CityCar>();
		}
		if(valittuauto == "Motorcycle")
		{
			citycar_script = motorcycle.GetComponent<CityCar>();
		}

		// Fills currentLevel, which drives every level-specific branch in this class; level
		// numbers run 1001 to 1010 for city scenes and 1201 to 1210 for canyon scenes.
		CheckLevel();
		// Overwrites any Inspector reference; if no such component exists here, later OnGUI calls
		// throw when they touch it.
		googlemobileadsdemoscript = gameObject.GetComponent<GoogleMobileAdsDemoScript>();

		// Read only once per scene, so changing the sound preference mid-level has no effect until
		// the next load.
		CheckSounds();
	}
	
	/// <summary>
	/// Runs every frame; the fail flag is polled rather than pushed, so a failure shows on the
	/// frame after the key is written.
	/// </summary>
	void Update () {
		CheckFailing();
	}

	/// <summary>
	/// Completes the level once, on the first entry of a collider tagged "car"; the levelComplete
	/// check makes later entries do nothing.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
		if (other.tag == "car" && levelComplete == false) {
			levelComplete = true;
			PlayerPrefs.SetInt("levelComplete", 1);
			// Stopping the car's GameIsOn flag is skipped when no vehicle script was found in
			// Start.
			if (citycar_script != null) citycar_script.GameIsOn = false;

			// Uses the AudioSource on this GameObject through the legacy audio shortcut; it plays
			// only if the sound preference was exactly 1.
			if(aanet)
			{
				audio.Play();
			}

			// The toy-car flag is stored per level under a key built from the world prefix and
			// level index, for example level 1004 writes "j4_toycar" and level 1203 writes
			// "canyon3_toycar"; any other level number writes nothing.
			if(ToyCarCollected == true)
			{
				switch (currentLevel)
				{
				case 1001:
					CryptoPlayerPrefs.SetInt("j1_toycar", 1);
					break;
				case 1002:
					CryptoPlayerPrefs.SetInt("j2_toycar", 1);
					break;
				case 1003:
					CryptoPlayerPrefs.SetInt("j3_toycar", 1);
					break;
				case 1004:
					CryptoPlayerPrefs.SetInt("j4_toycar", 1);
					break;
				case 1005:
					CryptoPlayerPrefs.SetInt("j5_toycar", 1);
					break;
				case 1006:
					CryptoPlayerPrefs.SetInt("j6_toycar", 1);
					break;
				case 1007:
					CryptoPlayerPrefs.SetInt("j7_toycar", 1);
					break;
				case 1008:
					CryptoPlayerPrefs.SetInt("j8_toycar", 1);
					break;
				case 1009:
					CryptoPlayerPrefs.SetInt("j9_toycar", 1);
					break;
				case 1010:
					CryptoPlayerPrefs.SetInt("j10_toycar", 1);
					break;
					
				// Canyon levels 1201 to 1210 follow the same pattern with the "canyon" prefix.
				case 1201:
					CryptoPlayerPrefs.SetInt("canyon1_toycar", 1);
					break;
				case 1202:
					CryptoPlayerPrefs.SetInt("canyon2_toycar", 1);
					break;
				case 1203:
					CryptoPlayerPrefs.SetInt("canyon3_toycar", 1);
					break;
				case 1204:
					CryptoPlayerPrefs.SetInt("canyon4_toycar", 1);
					break;
				case 1205:
					CryptoPlayerPrefs.SetInt("canyon5_toycar", 1);
					break;
				case 1206:
					CryptoPlayerPrefs.SetInt("canyon6_toycar", 1);
					break;
				case 1207:
					CryptoPlayerPrefs.SetInt("canyon7_toycar", 1);
					break;
				case 1208:
					CryptoPlayerPrefs.SetInt("canyon8_toycar", 1);
					break;
				case 1209:
					CryptoPlayerPrefs.SetInt("canyon9_toycar", 1);
					break;
				case 1210:
					CryptoPlayerPrefs.SetInt("canyon10_toycar", 1);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Unity can call OnGUI several times per frame (layout, repaint and input events), so
	/// everything inside, including SetRating and the save blocks, may run repeatedly while a panel
	/// is shown.
	/// </summary>
	void OnGUI() {
		// Scales all GUI coordinates from a 960 by 540 reference to the real screen, so the
		// rectangles below are in that reference space; on a 1920 by 1080 screen the scale is 2 on
		// both axes and a 200 by 100 button covers 400 by 200 pixels.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width / 960.0f, Screen.height / 540.0f, 1));
		if (levelComplete) {

			// Turned on every OnGUI call while the panel is visible; each button below hides the
			// banner and disables it again before loading a scene.
			googlemobileadsdemoscript.enabled = true;

			// Rects are kept in locals because the same rectangle is used both to draw a texture
			// and to hit-test the mouse.
			Rect button_next = new Rect(685, 350, 200, 100);
			Rect button_restart = new Rect(380, 350, 200, 100);
			Rect button_mainmen = new Rect(70, 350, 200, 100);
			
			// Recomputed on every OnGUI call from the stored "Ground" value, so rating always
			// matches that value at the time of drawing and saving.
			SetRating();

			// draw textures on the buttons
			GUI.DrawTexture(new Rect(280, 25, 360, 130), levelcomplete_text);
			
			// Rating 1, 2 and 3 fill the first one, two and three star slots; any other value
			// draws no star.
			if (rating == 1) GUI.DrawTexture(new Rect(325, 150, 75, 75), star);
			if (rating == 2)  {
				GUI.DrawTexture(new Rect(325, 150, 75, 75), star);
				GUI.DrawTexture(new Rect(420, 150, 75, 75), star);
			}
			if (rating == 3) {
				GUI.DrawTexture(new Rect(325, 150, 75, 75), star);
				GUI.DrawTexture(new Rect(420, 150, 75, 75), star);
				GUI.DrawTexture(new Rect(515, 150, 75, 75), star);
			}
			
			
			// No next-level button is drawn on the final level of each world; the click area for
			// it is still tested below, but no load branch matches those two levels.
			if (currentLevel != 1010 && currentLevel != 1210) 
				GUI.DrawTexture(button_next, button_nextlevel);
			GUI.DrawTexture(button_mainmen, button_mainmenu);
			GUI.DrawTexture(button_restart, this.button_restart);
			
			// Each of the following blocks handles one level and runs only while OneTime is false;
			// the non-short-circuit & still evaluates both operands, which has no side effects
			// here.
			if (currentLevel == 1001 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("jumper_1");
				int record_record = CryptoPlayerPrefs.GetInt("jumper_record");

				// The world progress counter is raised to at least the level index plus one (2 for
				// level 1001, 11 for level 1010), and never lowered.
				if (record_record < 2)
				{	
					CryptoPlayerPrefs.SetInt("jumper_record", 2);
				}
				
				// A save happens only when this run beats the stored best; an equal or lower
				// rating changes nothing and leaves OneTime false, so the block is re-checked on
				// the next OnGUI call without effect.
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("jumper_1", rating);
					
					// The stored total gets the difference between new and old best: with a total
					// of 10, an old best of 1 and a rating of 3 it goes to 9 and then 12, a net
					// gain of 2.
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						// Subtract and add are two separate writes, each re-reading the stored
						// value first, so the total stays consistent even though tempEarnings is
						// reused.
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						// Re-read after the subtraction so the addition starts from the value just
						// written.
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						// First completion of this level (no stored best) adds the full rating to
						// the total; with a total of 5 and rating 2 it becomes 7.
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			// Same pattern for level 1002, using "jumper_2" and a progress value of 3.
			if (currentLevel == 1002 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("jumper_2");
				int record_record = CryptoPlayerPrefs.GetInt("jumper_record");
				
				if (record_record < 3)
				{	
					CryptoPlayerPrefs.SetInt("jumper_record", 3);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("jumper_2", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			// Levels 1003 to 1010 repeat the pattern, each using its own "jumper_N" key and a
			// progress value one above its index.
			if (currentLevel == 1003 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("jumper_3");
				int record_record = CryptoPlayerPrefs.GetInt("jumper_record");
				
				if (record_record < 4)
				{	
					CryptoPlayerPrefs.SetInt("jumper_record", 4);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("jumper_3", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			if (currentLevel == 1004 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("jumper_4");
				int record_record = CryptoPlayerPrefs.GetInt("jumper_record");
				
				if (record_record < 5)
				{	
					CryptoPlayerPrefs.SetInt("jumper_record", 5);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("jumper_4", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			if (currentLevel == 1005 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("jumper_5");
				int record_record = CryptoPlayerPrefs.GetInt("jumper_record");
				
				if (record_record < 6)
				{	
					CryptoPlayerPrefs.SetInt("jumper_record", 6);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("jumper_5", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			if (currentLevel == 1006 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("jumper_6");
				int record_record = CryptoPlayerPrefs.GetInt("jumper_record");
				
				if (record_record < 7)
				{	
					CryptoPlayerPrefs.SetInt("jumper_record", 7);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("jumper_6", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			if (currentLevel == 1007 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("jumper_7");
				int record_record = CryptoPlayerPrefs.GetInt("jumper_record");
				
				if (record_record < 8)
				{	
					CryptoPlayerPrefs.SetInt("jumper_record", 8);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("jumper_7", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			if (currentLevel == 1008 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("jumper_8");
				int record_record = CryptoPlayerPrefs.GetInt("jumper_record");
				
				if (record_record < 9)
				{	
					CryptoPlayerPrefs.SetInt("jumper_record", 9);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("jumper_8", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			if (currentLevel == 1009 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("jumper_9");
				int record_record = CryptoPlayerPrefs.GetInt("jumper_record");
				
				if (record_record < 10)
				{	
					CryptoPlayerPrefs.SetInt("jumper_record", 10);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("jumper_9", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			// Level 1010 sets the city progress counter to 11, one past the last city index.
			if (currentLevel == 1010 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("jumper_10");
				int record_record = CryptoPlayerPrefs.GetInt("jumper_record");
				
				if (record_record < 11)
				{	
					CryptoPlayerPrefs.SetInt("jumper_record", 11);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("jumper_10", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			
			
			// Canyon levels use "canyon_N" best-star keys and the "canyon_record" counter, with
			// the same progress rule of index plus one.
			if (currentLevel == 1201 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("canyon_1");
				int record_record = CryptoPlayerPrefs.GetInt("canyon_record");
				
				if (record_record < 2)
				{	
					CryptoPlayerPrefs.SetInt("canyon_record", 2);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("canyon_1", rating);
					
					if (record_stars > 0)
					{
						// Canyon stars are added to the same "earned_stars_jumper" total as the
						// city levels, so both worlds share one running star count.
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			if (currentLevel == 1202 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("canyon_2");
				int record_record = CryptoPlayerPrefs.GetInt("canyon_record");
				
				if (record_record < 3)
				{	
					CryptoPlayerPrefs.SetInt("canyon_record", 3);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("canyon_2", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			if (currentLevel == 1203 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("canyon_3");
				int record_record = CryptoPlayerPrefs.GetInt("canyon_record");
				
				if (record_record < 4)
				{	
					CryptoPlayerPrefs.SetInt("canyon_record", 4);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("canyon_3", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			if (currentLevel == 1204 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("canyon_4");
				int record_record = CryptoPlayerPrefs.GetInt("canyon_record");
				
				if (record_record < 5)
				{	
					CryptoPlayerPrefs.SetInt("canyon_record", 5);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("canyon_4", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			if (currentLevel == 1205 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("canyon_5");
				int record_record = CryptoPlayerPrefs.GetInt("canyon_record");
				
				if (record_record < 6)
				{	
					CryptoPlayerPrefs.SetInt("canyon_record", 6);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("canyon_5", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			if (currentLevel == 1206 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("canyon_6");
				int record_record = CryptoPlayerPrefs.GetInt("canyon_record");
				
				if (record_record < 7)
				{	
					CryptoPlayerPrefs.SetInt("canyon_record", 7);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("canyon_6", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			if (currentLevel == 1207 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("canyon_7");
				int record_record = CryptoPlayerPrefs.GetInt("canyon_record");
				
				if (record_record < 8)
				{	
					CryptoPlayerPrefs.SetInt("canyon_record", 8);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("canyon_7", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			if (currentLevel == 1208 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("canyon_8");
				int record_record = CryptoPlayerPrefs.GetInt("canyon_record");
				
				if (record_record < 9)
				{	
					CryptoPlayerPrefs.SetInt("canyon_record", 9);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("canyon_8", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			if (currentLevel == 1209 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("canyon_9");
				int record_record = CryptoPlayerPrefs.GetInt("canyon_record");
				
				if (record_record < 10)
				{	
					CryptoPlayerPrefs.SetInt("canyon_record", 10);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("canyon_9", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			// Level 1210 is the last canyon block and sets the canyon progress counter to 11.
			if (currentLevel == 1210 & OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt("canyon_10");
				int record_record = CryptoPlayerPrefs.GetInt("canyon_record");
				
				if (record_record < 11)
				{	
					CryptoPlayerPrefs.SetInt("canyon_record", 11);
				}
				
				if (record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt("canyon_10", rating);
					
					if (record_stars > 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings - record_stars);
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
					else if (record_stars == 0)
					{
						tempEarnings = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
						CryptoPlayerPrefs.SetInt("earned_stars_jumper", tempEarnings + rating);
						OneTime = true;
					}
				}
			}
			
			
			// button action
			if (Event.current.type == EventType.MouseDown && button_next.Contains(Event.current.mousePosition)) {
				
				// The banner is hidden and the ad script turned off before the scene change; OnGUI
				// turns it back on only while a panel is visible.
				googlemobileadsdemoscript.HideBanner();
				googlemobileadsdemoscript.enabled = false;
				
				// Each branch loads the next scene and writes the next level number to PlayerPrefs
				// "Level", which CheckLevel reads in Start; for 1003 this loads "city4" and stores
				// 1004.
				if (currentLevel == 1001) { 
					Application.LoadLevel ("city2"); PlayerPrefs.SetInt("Level", 1002); }
				if (currentLevel == 1002) {
					Application.LoadLevel ("city3"); PlayerPrefs.SetInt("Level", 1003); }
				if (currentLevel == 1003) {
					Application.LoadLevel ("city4"); PlayerPrefs.SetInt("Level", 1004); }
				if (currentLevel == 1004) {
					Application.LoadLevel ("city5"); PlayerPrefs.SetInt("Level", 1005); }
				if (currentLevel == 1005) {
					Application.LoadLevel ("city6"); PlayerPrefs.SetInt("Level", 1006); }
				if (currentLevel == 1006) {
					Application.LoadLevel ("city7"); PlayerPrefs.SetInt("Level", 1007); }
				if (currentLevel == 1007) {
					Application.LoadLevel ("city8"); PlayerPrefs.SetInt("Level", 1008); }
				if (currentLevel == 1008) {
					Application.LoadLevel ("city9"); PlayerPrefs.SetInt("Level", 1009); }
				if (currentLevel == 1009) {
					Application.LoadLevel ("city10"); PlayerPrefs.SetInt("Level", 1010); }
				
				// Canyon levels advance the same way, from "canyonN" with level 120N to the next
				// scene and number.
				if (currentLevel == 1201) { 
					Application.LoadLevel ("canyon2"); PlayerPrefs.SetInt("Level", 1202); }
				if (currentLevel == 1202) {
					Application.LoadLevel ("canyon3"); PlayerPrefs.SetInt("Level", 1203); }
				if (currentLevel == 1203) {
					Application.LoadLevel ("canyon4"); PlayerPrefs.SetInt("Level", 1204); }
				if (currentLevel == 1204) {
					Application.LoadLevel ("canyon5"); PlayerPrefs.SetInt("Level", 1205); }
				if (currentLevel == 1205) {
					Application.LoadLevel ("canyon6"); PlayerPrefs.SetInt("Level", 1206); }
				if (currentLevel == 1206) {
					Application.LoadLevel ("canyon7"); PlayerPrefs.SetInt("Level", 1207); }
				if (currentLevel == 1207) {
					Application.LoadLevel ("canyon8"); PlayerPrefs.SetInt("Level", 1208); }
				if (currentLevel == 1208) {
					Application.LoadLevel ("canyon9"); PlayerPrefs.SetInt("Level", 1209); }
				if (currentLevel == 1209) {
					Application.LoadLevel ("canyon10"); PlayerPrefs.SetInt("Level", 1210); }

			}
			
			// Returning to the main menu writes no level number, so "Level" keeps the value of the
			// level just played.
			if (Event.current.type == EventType.MouseDown && button_mainmen.Contains(Event.current.mousePosition)) {
				googlemobileadsdemoscript.HideBanner();
				googlemobileadsdemoscript.enabled = false;
				Application.LoadLevel ("mainmenu");
			}
			
			// Restart reloads the scene for the current level and rewrites the same level number,
			// so the reloaded Start sees the same currentLevel.
			if (Event.current.type == EventType.MouseDown && button_restart.Contains(Event.current.mousePosition)) {
				
				googlemobileadsdemoscript.HideBanner();
				googlemobileadsdemoscript.enabled = false;
				
				// City scenes "city1" to "city10" map to level numbers 1001 to 1010.
				if (currentLevel == 1001) { Application.LoadLevel ("city1"); PlayerPrefs.SetInt("Level", 1001); }
				if (currentLevel == 1002) { Application.LoadLevel ("city2"); PlayerPrefs.SetInt("Level", 1002); }
				if (currentLevel == 1003) { Application.LoadLevel ("city3"); PlayerPrefs.SetInt("Level", 1003); }
				if (currentLevel == 1004) { Application.LoadLevel ("city4"); PlayerPrefs.SetInt("Level", 1004); }
				if (currentLevel == 1005) { Application.LoadLevel ("city5"); PlayerPrefs.SetInt("Level", 1005); }
				if (currentLevel == 1006) { Application.LoadLevel ("city6"); PlayerPrefs.SetInt("Level", 1006); }
				if (currentLevel == 1007) { Application.LoadLevel ("city7"); PlayerPrefs.SetInt("Level", 1007); }
				if (currentLevel == 1008) { Application.LoadLevel ("city8"); PlayerPrefs.SetInt("Level", 1008); }
				if (currentLevel == 1009) { Application.LoadLevel ("city9"); PlayerPrefs.SetInt("Level", 1009); }
				if (currentLevel == 1010) { Application.LoadLevel ("city10"); PlayerPrefs.SetInt("Level", 1010); }

				// Canyon scenes "canyon1" to "canyon10" map to level numbers 1201 to 1210.
				if (currentLevel == 1201) { Application.LoadLevel ("canyon1"); PlayerPrefs.SetInt("Level", 1201); }
				if (currentLevel == 1202) { Application.LoadLevel ("canyon2"); PlayerPrefs.SetInt("Level", 1202); }
				if (currentLevel == 1203) { Application.LoadLevel ("canyon3"); PlayerPrefs.SetInt("Level", 1203); }
				if (currentLevel == 1204) { Application.LoadLevel ("canyon4"); PlayerPrefs.SetInt("Level", 1204); }
				if (currentLevel == 1205) { Application.LoadLevel ("canyon5"); PlayerPrefs.SetInt("Level", 1205); }
				if (currentLevel == 1206) { Application.LoadLevel ("canyon6"); PlayerPrefs.SetInt("Level", 1206); }
				if (currentLevel == 1207) { Application.LoadLevel ("canyon7"); PlayerPrefs.SetInt("Level", 1207); }
				if (currentLevel == 1208) { Application.LoadLevel ("canyon8"); PlayerPrefs.SetInt("Level", 1208); }
				if (currentLevel == 1209) { Application.LoadLevel ("canyon9"); PlayerPrefs.SetInt("Level", 1209); }
				if (currentLevel == 1210) { Application.LoadLevel ("canyon10"); PlayerPrefs.SetInt("Level", 1210); }
				
			}
		}
		
		
		// Checked separately from levelComplete, so if both flags are set both panels draw on top
		// of each other.
		if (levelFailed) {

			// Shows ads while the failed panel is visible, matching the completion panel.
			googlemobileadsdemoscript.enabled = true;

			// These locals use a two-button layout, restart on the left and main menu on the
			// right, at different positions from the completion panel.
			Rect button_restart = new Rect(230, 300, 200, 100);
			Rect button_mainmen = new Rect(500, 300, 200, 100);
			
			// draw textures on the buttons
			GUI.DrawTexture(new Rect(280, 100, 360, 130), levelfailed_text);
			// The instance texture field is reached through this because a local Rect with the
			// same name hides it here.
			GUI.DrawTexture(button_restart, this.button_restart);
			GUI.DrawTexture(button_mainmen, button_mainmenu);
			
			// main menu
			if (Event.current.type == EventType.MouseDown && button_mainmen.Contains(Event.current.mousePosition)) {
				
				// Hides the banner and stops the ad script before leaving for the main menu.
				googlemobileadsdemoscript.HideBanner();
				googlemobileadsdemoscript.enabled = false;
				
				Application.LoadLevel ("mainmenu");
			}
			
			// restart
			if (Event.current.type == EventType.MouseDown && button_restart.Contains(Event.current.mousePosition)) {
				
				// Hides the banner before restarting the failed level.
				googlemobileadsdemoscript.HideBanner();
				googlemobileadsdemoscript.enabled = false;
				
				// Same scene and level-number table as the completion panel's restart button.
				if (currentLevel == 1001) { Application.LoadLevel ("city1"); PlayerPrefs.SetInt("Level", 1001); }
				if (currentLevel == 1002) { Application.LoadLevel ("city2"); PlayerPrefs.SetInt("Level", 1002); }
				if (currentLevel == 1003) { Application.LoadLevel ("city3"); PlayerPrefs.SetInt("Level", 1003); }
				if (currentLevel == 1004) { Application.LoadLevel ("city4"); PlayerPrefs.SetInt("Level", 1004); }
				if (currentLevel == 1005) { Application.LoadLevel ("city5"); PlayerPrefs.SetInt("Level", 1005); }
				if (currentLevel == 1006) { Application.LoadLevel ("city6"); PlayerPrefs.SetInt("Level", 1006); }
				if (currentLevel == 1007) { Application.LoadLevel ("city7"); PlayerPrefs.SetInt("Level", 1007); }
				if (currentLevel == 1008) { Application.LoadLevel ("city8"); PlayerPrefs.SetInt("Level", 1008); }
				if (currentLevel == 1009) { Application.LoadLevel ("city9"); PlayerPrefs.SetInt("Level", 1009); }
				if (currentLevel == 1010) { Application.LoadLevel ("city10"); PlayerPrefs.SetInt("Level", 1010); }
				
				
				if (currentLevel == 1201) { Application.LoadLevel ("canyon1"); PlayerPrefs.SetInt("Level", 1201); }
				if (currentLevel == 1202) { Application.LoadLevel ("canyon2"); PlayerPrefs.SetInt("Level", 1202); }
				if (currentLevel == 1203) { Application.LoadLevel ("canyon3"); PlayerPrefs.SetInt("Level", 1203); }
				if (currentLevel == 1204) { Application.LoadLevel ("canyon4"); PlayerPrefs.SetInt("Level", 1204); }
				if (currentLevel == 1205) { Application.LoadLevel ("canyon5"); PlayerPrefs.SetInt("Level", 1205); }
				if (currentLevel == 1206) { Application.LoadLevel ("canyon6"); PlayerPrefs.SetInt("Level", 1206); }
				if (currentLevel == 1207) { Application.LoadLevel ("canyon7"); PlayerPrefs.SetInt("Level", 1207); }
				if (currentLevel == 1208) { Application.LoadLevel ("canyon8"); PlayerPrefs.SetInt("Level", 1208); }
				if (currentLevel == 1209) { Application.LoadLevel ("canyon9"); PlayerPrefs.SetInt("Level", 1209); }
				if (currentLevel == 1210) { Application.LoadLevel ("canyon10"); PlayerPrefs.SetInt("Level", 1210); }
				
			}
		}
	}
	
	/// <summary>
	/// Sets currentLevel from the plain PlayerPrefs "Level" key; a missing key gives 0, which
	/// matches no level branch in this class.
	/// </summary>
	void CheckLevel() {
		currentLevel = PlayerPrefs.GetInt("Level");

	}
	
	/// <summary>
	/// Turns the stored "Ground" value into a star rating with a per-level threshold: at or below
	/// the threshold gives 3 stars, above it gives 2.
	/// </summary>
	void SetRating() {
		// Read fresh on each call, so a change to "Ground" during the panel's lifetime changes the
		// rating shown and saved.
		int groundDistance = PlayerPrefs.GetInt("Ground");
		
		
		// jumper
		if (currentLevel == 1001 || currentLevel == 1002 || currentLevel == 1004) {
			// Threshold 30 for levels 1001, 1002 and 1004; a value of 30 gives 3 stars and 31
			// gives 2.
			if (groundDistance <= 30) rating = 3;
			else if (groundDistance > 30) rating = 2;
			else rating = 1;
		}
		// Threshold 50 for levels 1003, 1205 and 1207.
		if (currentLevel == 1003 || currentLevel == 1205 || currentLevel == 1207) {
			if (groundDistance <= 50) rating = 3;
			else if (groundDistance > 50) rating = 2;
			else rating = 1;
		}
		// Threshold 40 for levels 1005 and 1201.
		if (currentLevel == 1005 || currentLevel == 1201) {
			if (groundDistance <= 40) rating = 3;
			else if (groundDistance > 40) rating = 2;
			else rating = 1;
		}
		// Threshold 70 for levels 1006, 1007, 1008 and 1202; for level 1006 a value of 75 gives 2
		// stars.
		if (currentLevel == 1006 || currentLevel == 1007 || currentLevel == 1008 || currentLevel == 1202) {
			if (groundDistance <= 70) rating = 3;
			else if (groundDistance > 70) rating = 2;
			else rating = 1;
		}
		// Threshold 90 for levels 1009, 1204 and 1208.
		if (currentLevel == 1009 || currentLevel == 1204 || currentLevel == 1208) {
			if (groundDistance <= 90) rating = 3;
			else if (groundDistance > 90) rating = 2;
			else rating = 1;
		}
		// Threshold 80 for levels 1010, 1203 and 1206.
		if (currentLevel == 1010 || currentLevel == 1203 || currentLevel == 1206) {
			if (groundDistance <= 80) rating = 3;
			else if (groundDistance > 80) rating = 2;
			else rating = 1;
		}
		// Threshold 110 for level 1209, the widest in the table.
		if (currentLevel == 1209) {
			if (groundDistance <= 110) rating = 3;
			else if (groundDistance > 110) rating = 2;
			else rating = 1;
		}
		// Threshold 10 for level 1210, the narrowest in the table; a level number outside these
		// groups leaves rating unchanged.
		if (currentLevel == 1210) {
			if (groundDistance <= 10) rating = 3;
			else if (groundDistance > 10) rating = 2;
			else rating = 1;
		}

	}
	
	/// <summary>
	/// Latches levelFailed to true when "level_fail" is 1; nothing in this class sets it back to
	/// false.
	/// </summary>
	void CheckFailing() {
		// A missing key reads as 0 and keeps the failed panel hidden.
		int tempfailed = PlayerPrefs.GetInt("level_fail");
		// Any value other than 1 leaves the current state alone instead of clearing it.
		if (tempfailed == 1) levelFailed = true;
	}

	/// <summary>
	/// Sets aanet from the "sounds" preference; only the value 1 enables the completion sound.
	/// </summary>
	private void CheckSounds() {
		// A missing key reads as 0, so sound is off by default.
		int aanet_ = PlayerPrefs.GetInt("sounds");
		if (aanet_ == 1) aanet = true;
		else aanet = false;
	}
}

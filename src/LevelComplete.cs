/*
 * Detects the selected vehicle reaching a trigger, ends play, shows a scaled end-of-level screen
 * with a one-to-three star rating, and saves progress. Start reads the chosen vehicle, the level
 * number and the sound setting from PlayerPrefs. OnTriggerEnter2D then sets the levelComplete
 * flag, and OnGUI checks it on every GUI event: it draws the screen, recomputes the rating with
 * SetRating and writes stars and records through CryptoPlayerPrefs. Levels 1–10 and 51–60 form two
 * sets with separate keys. The buttons load the next level, the same level or the main menu,
 * hiding the ad banner first.
 */
using System;
using UnityEngine;

public class LevelComplete : MonoBehaviour {


	/// <summary>
	/// Taken from this same GameObject in Start, replacing any inspector value. OnGUI enables it
	/// while the end screen shows, and every button disables it after hiding the banner.
	/// </summary>
	public GoogleMobileAdsDemoScript googlemobileadsdemoscript;


#region Variables


		/// <summary>
		/// True only when the stored "sounds" setting equals 1 (set in CheckSounds); it gates the
		/// completion sound in OnTriggerEnter2D.
		/// </summary>
		private bool aanet;


		/// <summary>
		/// Set by the first car contact and never cleared in this class, so later contacts are
		/// ignored and OnGUI keeps drawing the end screen on every call after that.
		/// </summary>
		private bool levelComplete;


		/// <summary>
		/// Compared against exactly 5 in SetRating: only a count of 5 can earn three stars, and any
		/// other count, including one above 5, cannot.
		/// </summary>
		public int boxCount;


		/// <summary>
		/// Textures drawn by OnGUI inside its 960x540 design layout.
		/// </summary>
		public Texture2D levelcomplete_text;
		public Texture2D star;
		public Texture2D button_nextlevel;
		public Texture2D button_mainmenu;
		public Texture2D button_restart;


		/// <summary>
		/// Movement component of the active vehicle, chosen by the stored vehicle name. If the name
		/// matches none of the three strings, it keeps whatever it held before.
		/// </summary>
		public CarMovement carmovement;


		/// <summary>
		/// One of three vehicle objects; only the one whose name matches "valittuAuto" supplies
		/// carmovement.
		/// </summary>
		public GameObject truck;


		public GameObject armytruck;

		
		public GameObject eightwheeler;


		/// <summary>
		/// Loaded from the plain "Level" key. The values 1–10 belong to one set and 51–60 to the
		/// other, and the number selects the save keys, star threshold and scene names used below.
		/// </summary>
		public int currentLevel;


		/// <summary>
		/// Recomputed by SetRating on each OnGUI call once the level is complete, giving 1, 2 or 3.
		/// A level that SetRating does not list leaves it unchanged.
		/// </summary>
		public int rating;

		public float pos_x, pos_y, size_x, size_y;
		/// <summary>
		/// Scratch holder for the running star total while it is read and rewritten.
		/// </summary>
		private int tempEarnings;


		/// <summary>
		/// Set after the stored stars for this level are raised, which stops the save block from
		/// running again on later OnGUI calls.
		/// </summary>
		private bool OneTime;


		/// <summary>
		/// Name of the selected vehicle, read from the encrypted "valittuAuto" key and compared
		/// against three exact strings.
		/// </summary>
		private string valittuauto;


		/// <summary>
		/// When true at the moment of completion, a per-level toy car flag is saved.
		/// </summary>
		public bool ToyCarCollected;

#endregion variables


	// Use this for initialization

	private void Start () {

		googlemobileadsdemoscript = gameObject.GetComponent<GoogleMobileAdsDemoScript> ();
	
		// Clears the stored completion flag at scene start so a value left from an earlier run
		// does not carry over. The trigger sets it back to 1.
		PlayerPrefs.SetInt ( "levelComplete", 0);


		
		// The three checks below are independent ifs, but since the compared names differ, at most
		// one of them matches.
		valittuauto = CryptoPlayerPrefs.GetString ("valittuAuto");
		
		if(valittuauto == "ConquerTruck")
		{
			carmovement = truck.GetComponent<CarMovement>();
		}
		
		if(valittuauto == "ConquerArmyTruck")
		{
			carmovement = armytruck.GetComponent<CarMovement>();
		}

		if(valittuauto == "ConquerEightWheeler")
		{
			carmovement = eightwheeler.GetComponent<CarMovement>();
		}

		// Loads currentLevel, which the trigger, the rating and every button depend on.
		CheckLevel ();

		// Sets aanet, which decides whether the trigger plays a sound.
		CheckSounds ();





	}
	
	// Update is called once per frame
	void Update ()
	{

	}


	/// <summary>
	/// Fires on 2D trigger contact. Only an object tagged "car" counts, and only the first such
	/// contact completes the level.
	/// </summary>
	private void OnTriggerEnter2D (Collider2D other)
	{
		
		
		
		if (other.tag == "car" && levelComplete != true) 
		{


			// Resolves the vehicle again at the moment of contact, using the same three-way match
			// as Start.
			valittuauto = CryptoPlayerPrefs.GetString ("valittuAuto");
			
			if(valittuauto == "ConquerTruck")
			{
				carmovement = truck.GetComponent<CarMovement>();
			}
			
			if(valittuauto == "ConquerArmyTruck")
			{
				carmovement = armytruck.GetComponent<CarMovement>();
			}
			
			if(valittuauto == "ConquerEightWheeler")
			{
				carmovement = eightwheeler.GetComponent<CarMovement>();
			}




			// Setting the flag before the work below means any further contact in later physics
			// steps fails the guard above.
			levelComplete = true;

			PlayerPrefs.SetInt ( "levelComplete", 1);

			carmovement.GameIsOn = false;

			

				
			// Plays the AudioSource on this GameObject through the legacy audio shortcut, only
			// when sounds are on.
			if(aanet == true)
			{	
				
				audio.Play();
			}


			// Level numbers map to keys: 1–10 to "c1_toycar"…"c10_toycar" and 51–60 to
			// "s1_toycar"…"s10_toycar". For example, level 53 writes "s3_toycar". Any other level
			// number writes nothing.
			if(ToyCarCollected)
			{
				switch (currentLevel)
				{

					case 1: CryptoPlayerPrefs.SetInt ("c1_toycar", 1);
							break;

					case 2: CryptoPlayerPrefs.SetInt ("c2_toycar", 1);
							break;

					case 3: CryptoPlayerPrefs.SetInt ("c3_toycar", 1);
							break;

					case 4: CryptoPlayerPrefs.SetInt ("c4_toycar", 1);
							break;

					case 5: CryptoPlayerPrefs.SetInt ("c5_toycar", 1);
							break;

					case 6: CryptoPlayerPrefs.SetInt ("c6_toycar", 1);
							break;

					case 7: CryptoPlayerPrefs.SetInt ("c7_toycar", 1);
							break;

					case 8: CryptoPlayerPrefs.SetInt ("c8_toycar", 1);
							break;

					case 9: CryptoPlayerPrefs.SetInt ("c9_toycar", 1);
							break;

					case 10: CryptoPlayerPrefs.SetInt ("c10_toycar", 1);
							break;


					case 51: CryptoPlayerPrefs.SetInt ("s1_toycar", 1);
						break;
					
					case 52: CryptoPlayerPrefs.SetInt ("s2_toycar", 1);
						break;
					
					case 53: CryptoPlayerPrefs.SetInt ("s3_toycar", 1);
						break;
					
					case 54: CryptoPlayerPrefs.SetInt ("s4_toycar", 1);
						break;
					
					case 55: CryptoPlayerPrefs.SetInt ("s5_toycar", 1);
						break;
					
					case 56: CryptoPlayerPrefs.SetInt ("s6_toycar", 1);
						break;
					
					case 57: CryptoPlayerPrefs.SetInt ("s7_toycar", 1);
						break;
					
					case 58: CryptoPlayerPrefs.SetInt ("s8_toycar", 1);
						break;
					
					case 59: CryptoPlayerPrefs.SetInt ("s9_toycar", 1);
						break;
					
					case 60: CryptoPlayerPrefs.SetInt ("s10_toycar", 1);
						break;
				}
			}
			

		}

	}
	
	void OnGUI()
	{

		// Scales a 960x540 design layout to the real screen. On 1920x1080 both factors are 2, so
		// the Next rect at (685,350) is drawn at (1370,700) with a size of 400x200. All Rects
		// below are given in the 960x540 space.
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width / 960.0f, Screen.height / 540.0f, 1));

		// OnGUI can run several times per frame (layout, repaint and input events), so everything
		// inside, including the saves, repeats on each call until OneTime stops it.
		if (levelComplete) 
		{

			// Re-enabled on every call while the end screen shows.
			googlemobileadsdemoscript.enabled = true;

			Rect next = new Rect(685,350,200,100);
			Rect restart = new Rect(380,350,200,100);
			Rect mainmenu = new Rect(70,350,200,100);


			// The rating is recomputed from the current "Ground" value and boxCount before the
			// stars are drawn and saved.
			SetRating();


			GUI.DrawTexture(new Rect(280, 25, 360, 130), levelcomplete_text);

			// Stars sit 95 units apart starting at x=325, and rating 2 draws the first two. A
			// rating of 0, from a level SetRating does not list, draws none.
			if(rating == 1)
			{
				GUI.DrawTexture(new Rect(325, 150, 75, 75), star);
			}
			
			if(rating == 2)
			{
				GUI.DrawTexture(new Rect(325, 150, 75, 75), star);
				GUI.DrawTexture(new Rect(420, 150, 75, 75), star);
			}
			
			if(rating == 3)
			{
				GUI.DrawTexture(new Rect(325, 150, 75, 75), star);
				GUI.DrawTexture(new Rect(420, 150, 75, 75), star);
				GUI.DrawTexture(new Rect(515, 150, 75, 75), star);
			}
		

			// Levels 10 and 60 are the last in their sets, so no Next button is drawn for them.
			if(currentLevel != 10 && currentLevel != 60)
			{
				GUI.DrawTexture(next, button_nextlevel);
			}

			GUI.DrawTexture(restart, button_restart);
			GUI.DrawTexture(mainmenu, button_mainmenu);


			// Each of the twenty blocks below has this same shape and differs only in its keys and
			// record value. Example for level 1: "conquer_record" is raised to 2 if it is lower.
			// If the stored "conquer_1" is 1 and the rating is 3, it becomes 3, and "earned_stars"
			// goes 10 → 9 → 12, a net gain of 2.
			if(currentLevel == 1 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("conquer_1"); // get the stars that the current level already have

				int record = CryptoPlayerPrefs.GetInt ("conquer_record");

				// Raises the stored record to one past this level and never lowers it. This step
				// runs even when no new stars are earned.
				if(record < 2)
					CryptoPlayerPrefs.SetInt("conquer_record", 2);
					
				// Stars replace the stored value only when strictly higher, so replaying with
				// equal or fewer stars changes no totals and leaves OneTime false.
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("conquer_1", rating);

					// The old count is removed from the total before the new count is added, so
					// the total holds each level's best count once.
					if(record_stars > 0) // We have played this level before
					{
						// Each write is followed by a fresh read, so the addition builds on the
						// value just saved.
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);

						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						// A stored 0 means no stars are recorded for this level yet, so the full
						// rating is added.
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}


			}


			if(currentLevel == 2 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("conquer_2"); // get the stars that the current level already have

				int record = CryptoPlayerPrefs.GetInt ("conquer_record");
				
				if(record < 3)
					CryptoPlayerPrefs.SetInt("conquer_record", 3);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("conquer_2", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			if(currentLevel == 3 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("conquer_3"); // get the stars that the current level already have

				int record = CryptoPlayerPrefs.GetInt ("conquer_record");
				
				if(record < 4)
					CryptoPlayerPrefs.SetInt("conquer_record", 4);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("conquer_3", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}


			if(currentLevel == 4 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("conquer_4"); // get the stars that the current level already have

				int record = CryptoPlayerPrefs.GetInt ("conquer_record");
				
				if(record < 5)
					CryptoPlayerPrefs.SetInt("conquer_record", 5);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("conquer_4", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			if(currentLevel == 5 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("conquer_5"); // get the stars that the current level already have

				int record = CryptoPlayerPrefs.GetInt ("conquer_record");
				
				if(record < 6)
					CryptoPlayerPrefs.SetInt("conquer_record", 6);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("conquer_5", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			if(currentLevel == 6 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("conquer_6"); // get the stars that the current level already have

				int record = CryptoPlayerPrefs.GetInt ("conquer_record");
				
				if(record < 7)
					CryptoPlayerPrefs.SetInt("conquer_record", 7);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("conquer_6", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			if(currentLevel == 7 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("conquer_7"); // get the stars that the current level already have

				int record = CryptoPlayerPrefs.GetInt ("conquer_record");
				
				if(record < 8)
					CryptoPlayerPrefs.SetInt("conquer_record", 8);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("conquer_7", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			if(currentLevel == 8 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("conquer_8"); // get the stars that the current level already have

				int record = CryptoPlayerPrefs.GetInt ("conquer_record");
				
				if(record < 9)
					CryptoPlayerPrefs.SetInt("conquer_record", 9);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("conquer_8", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			if(currentLevel == 9 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("conquer_9"); // get the stars that the current level already have

				int record = CryptoPlayerPrefs.GetInt ("conquer_record");
				
				if(record < 10)
					CryptoPlayerPrefs.SetInt("conquer_record", 10);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("conquer_9", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			// Level 10 raises "conquer_record" to 11, one past the last level of the set.
			if(currentLevel == 10 && OneTime == false) 
			{

				int record_stars = CryptoPlayerPrefs.GetInt ("conquer_10"); // get the stars that the current level already have

				int record = CryptoPlayerPrefs.GetInt ("conquer_record");
				
				if(record < 11)
					CryptoPlayerPrefs.SetInt("conquer_record", 11);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("conquer_10", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				

			}


			// The second set uses "snow_N" keys with N = level − 50 and its own "snow_record",
			// which is raised to N + 1. For level 51 that is "snow_1" and 2.
			if(currentLevel == 51 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("snow_1"); // get the stars that the current level already have
				
				int record = CryptoPlayerPrefs.GetInt ("snow_record");
				
				if(record < 2)
					CryptoPlayerPrefs.SetInt("snow_record", 2);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("snow_1", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			if(currentLevel == 52 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("snow_2"); // get the stars that the current level already have
				
				int record = CryptoPlayerPrefs.GetInt ("snow_record");
				
				if(record < 3)
					CryptoPlayerPrefs.SetInt("snow_record", 3);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("snow_2", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			if(currentLevel == 53 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("snow_3"); // get the stars that the current level already have
				
				int record = CryptoPlayerPrefs.GetInt ("snow_record");
				
				if(record < 4)
					CryptoPlayerPrefs.SetInt("snow_record", 4);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("snow_3", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			if(currentLevel == 54 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("snow_4"); // get the stars that the current level already have
				
				int record = CryptoPlayerPrefs.GetInt ("snow_record");
				
				if(record < 5)
					CryptoPlayerPrefs.SetInt("snow_record", 5);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("snow_4", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			if(currentLevel == 55 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("snow_5"); // get the stars that the current level already have
				
				int record = CryptoPlayerPrefs.GetInt ("snow_record");
				
				if(record < 6)
					CryptoPlayerPrefs.SetInt("snow_record", 6);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("snow_5", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			if(currentLevel == 56 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("snow_6"); // get the stars that the current level already have
				
				int record = CryptoPlayerPrefs.GetInt ("snow_record");
				
				if(record < 7)
					CryptoPlayerPrefs.SetInt("snow_record", 7);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("snow_6", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			if(currentLevel == 57 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("snow_7"); // get the stars that the current level already have
				
				int record = CryptoPlayerPrefs.GetInt ("snow_record");
				
				if(record < 8)
					CryptoPlayerPrefs.SetInt("snow_record", 8);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("snow_7", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			if(currentLevel == 58 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("snow_8"); // get the stars that the current level already have
				
				int record = CryptoPlayerPrefs.GetInt ("snow_record");
				
				if(record < 9)
					CryptoPlayerPrefs.SetInt("snow_record", 9);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("snow_8", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			if(currentLevel == 59 && OneTime == false)
			{
				int record_stars = CryptoPlayerPrefs.GetInt ("snow_9"); // get the stars that the current level already have
				
				int record = CryptoPlayerPrefs.GetInt ("snow_record");
				
				if(record < 10)
					CryptoPlayerPrefs.SetInt("snow_record", 10);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("snow_9", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
			}

			// Level 60 uses "snow_10" and raises "snow_record" to 11.
			if(currentLevel == 60 && OneTime == false) 
			{
				
				int record_stars = CryptoPlayerPrefs.GetInt ("snow_10"); // get the stars that the current level already have
				
				int record = CryptoPlayerPrefs.GetInt ("snow_record");
				
				if(record < 11)
					CryptoPlayerPrefs.SetInt("snow_record", 11);
				
				if(record_stars < rating)
				{
					CryptoPlayerPrefs.SetInt ("snow_10", rating);
					
					if(record_stars > 0) // We have played this level before
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings - record_stars);
						
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
					else if(record_stars == 0) // Its first time playing
					{
						tempEarnings = CryptoPlayerPrefs.GetInt ("earned_stars");
						CryptoPlayerPrefs.SetInt ("earned_stars",tempEarnings + rating);
						OneTime = true;
					}
				}
				
				
				
			}




			// A mouse press inside the Next rect hides the banner, disables the ad script and
			// loads the following level. The next level's number is stored under "Level" before
			// the load is requested.
			if (Event.current.type == EventType.mouseDown && next.Contains (Event.current.mousePosition))
			{
				googlemobileadsdemoscript.HideBanner ();
				googlemobileadsdemoscript.enabled = false;
				// Only one of these independent checks can match, since currentLevel does not
				// change within the call.
				if(currentLevel == 1) 
				{
					PlayerPrefs.SetInt ("Level", 2);
					Application.LoadLevel ("c_level2");
				}
				if(currentLevel == 2)
				{
					PlayerPrefs.SetInt ("Level", 3);
					Application.LoadLevel ("c_level3");
				}

				
				if(currentLevel == 3)
				{
					PlayerPrefs.SetInt ("Level", 4);
					Application.LoadLevel ("c_level4");
				}
				
				if(currentLevel == 4)
				{
					PlayerPrefs.SetInt ("Level", 5);
					Application.LoadLevel ("c_level5");
				}
				
				if(currentLevel == 5)
				{
					PlayerPrefs.SetInt ("Level", 6);
					Application.LoadLevel ("c_level6");
				}
				
				if(currentLevel == 6)
				{
					PlayerPrefs.SetInt ("Level", 7);
					Application.LoadLevel ("c_level7");
				}
				
				if(currentLevel == 7)
				{
					PlayerPrefs.SetInt ("Level", 8);
					Application.LoadLevel ("c_level8");
				}
				
				if(currentLevel == 8)
				{
					PlayerPrefs.SetInt ("Level", 9);
					Application.LoadLevel ("c_level9");
				}
				
				if(currentLevel == 9)
				{
					PlayerPrefs.SetInt ("Level", 10);
					Application.LoadLevel ("c_level10");
				}



				// Levels 51–59 load scenes c_level12–c_level20, where the scene number is level −
				// 39. For example, level 51 stores 52 and loads "c_level12".
				if(currentLevel == 51) 
				{
					PlayerPrefs.SetInt("Level", 52);
					Application.LoadLevel("c_level12");
				}
				
				if(currentLevel == 52)
				{
					PlayerPrefs.SetInt("Level", 53);
					Application.LoadLevel("c_level13");
				}
				
				
				
				if(currentLevel == 53)
				{
					PlayerPrefs.SetInt("Level", 54);
					Application.LoadLevel("c_level14");
				}
				
				if(currentLevel == 54)
				{
					PlayerPrefs.SetInt("Level", 55);
					Application.LoadLevel("c_level15");
				}
				
				if(currentLevel == 55)
				{
					PlayerPrefs.SetInt("Level", 56);
					Application.LoadLevel("c_level16");
				}
				
				if(currentLevel == 56)
				{
					PlayerPrefs.SetInt("Level", 57);
					Application.LoadLevel("c_level17");
				}
				
				if(currentLevel == 57)
				{
					PlayerPrefs.SetInt("Level", 58);
					Application.LoadLevel("c_level18");
				}
				
				if(currentLevel == 58)
				{
					PlayerPrefs.SetInt("Level", 59);
					Application.LoadLevel("c_level19");
				}
				
				if(currentLevel == 59)
				{
					PlayerPrefs.SetInt("Level", 60);
					Application.LoadLevel("c_level20");
				}






			}

			// Main menu loads the "mainmenu" scene without touching "Level".
			if (Event.current.type == EventType.mouseDown && mainmenu.Contains (Event.current.mousePosition))
			{
				googlemobileadsdemoscript.HideBanner ();
				googlemobileadsdemoscript.enabled = false;
				Application.LoadLevel ("mainmenu");
			}



			// Restart reloads the current level's scene and writes the same number back to
			// "Level". LoadLevel comes before SetInt here, and both run within the same call.
			if (Event.current.type == EventType.mouseDown && restart.Contains (Event.current.mousePosition))
			{
				googlemobileadsdemoscript.HideBanner ();
				googlemobileadsdemoscript.enabled = false;
				if(currentLevel == 1)
				{
					Application.LoadLevel("c_level1");
					PlayerPrefs.SetInt("Level", 1);
				}


				if(currentLevel == 2)
				{
					Application.LoadLevel("c_level2");
					PlayerPrefs.SetInt("Level", 2);
				}
				
				if(currentLevel == 3)
				{
					Application.LoadLevel("c_level3");
					PlayerPrefs.SetInt("Level", 3);
				}
				
				if(currentLevel == 4)
				{
					Application.LoadLevel("c_level4");
					PlayerPrefs.SetInt("Level", 4);
				}
				
				if(currentLevel == 5)
				{
					Application.LoadLevel("c_level5");
					PlayerPrefs.SetInt("Level", 5);
				}
				
				if(currentLevel == 6)
				{
					Application.LoadLevel("c_level6");
					PlayerPrefs.SetInt("Level", 6);
				}
				
				if(currentLevel == 7)
				{
					Application.LoadLevel("c_level7");
					PlayerPrefs.SetInt("Level", 7);
				}
				
				if(currentLevel == 8)
				{
					Application.LoadLevel("c_level8");
					PlayerPrefs.SetInt("Level", 8);
				}
				
				if(currentLevel == 9)
				{
					Application.LoadLevel("c_level9");
					PlayerPrefs.SetInt("Level", 9);
				}
				
				if(currentLevel == 10)
				{
					Application.LoadLevel("c_level10");
					PlayerPrefs.SetInt("Level", 10);
				}



				// Snow levels reload scene c_level(L − 40), so level 51 reloads "c_level11" and
				// level 60 reloads "c_level20".
				if(currentLevel == 51)
				{
					Application.LoadLevel("c_level11");
					PlayerPrefs.SetInt("Level", 51);
				}
				
				if(currentLevel == 52)
				{
					Application.LoadLevel("c_level12");
					PlayerPrefs.SetInt("Level", 52);
				}
				
				if(currentLevel == 53)
				{
					Application.LoadLevel("c_level13");
					PlayerPrefs.SetInt("Level", 53);
				}
				
				if(currentLevel == 54)
				{
					Application.LoadLevel("c_level14");
					PlayerPrefs.SetInt("Level", 54);
				}
				
				if(currentLevel == 55)
				{
					Application.LoadLevel("c_level15");
					PlayerPrefs.SetInt("Level", 55);
				}
				
				if(currentLevel == 56)
				{
					Application.LoadLevel("c_level16");
					PlayerPrefs.SetInt("Level", 56);
				}
				
				if(currentLevel == 57)
				{
					Application.LoadLevel("c_level17");
					PlayerPrefs.SetInt("Level", 57);
				}
				
				if(currentLevel == 58)
				{
					Application.LoadLevel("c_level18");
					PlayerPrefs.SetInt("Level", 58);
				}
				
				if(currentLevel == 59)
				{
					Application.LoadLevel("c_level19");
					PlayerPrefs.SetInt("Level", 59);
				}
				
				if(currentLevel == 60)
				{
					Application.LoadLevel("c_level20");
					PlayerPrefs.SetInt("Level", 60);
				}

			}



		} 
	}


	/// <summary>
	/// Reads the plain, unencrypted "Level" key. If the key is absent, PlayerPrefs returns 0, which
	/// matches no level branch anywhere in this class.
	/// </summary>
	private void CheckLevel ()
	{

		currentLevel = PlayerPrefs.GetInt ("Level");

	}

	/// <summary>
	/// Assigns 1–3 stars from a per-level "Ground" threshold and the box count. At or under the
	/// threshold with exactly 5 boxes gives 3, at or under with fewer than 5 gives 2, over with
	/// exactly 5 gives 2, and anything else gives 1. Example on level 1 (threshold 100): Ground 90
	/// with 5 boxes → 3, Ground 130 with 5 → 2, Ground 130 with 3 → 1.
	/// </summary>
	private void SetRating ()
	{

		// Read from the plain "Ground" key, giving 0 when absent, which counts as under every
		// threshold below.
		int ground = PlayerPrefs.GetInt ("Ground");
		
				
		// Threshold 100 applies to these eleven levels. The blocks below set 120 for level 3, 140
		// for 51 and 54, 150 for 55, 80 for 56, 215 for 57, 165 for 58, 310 for 59 and 360 for 60.
		if(currentLevel == 1 || currentLevel == 2 || currentLevel == 4 || currentLevel == 5 || currentLevel == 6 || currentLevel == 7 || currentLevel == 8 || currentLevel == 9 || currentLevel == 10 || currentLevel == 52 || currentLevel == 53)
		{
			// A boxCount above 5 fails both the < 5 and the == 5 tests, so for any Ground it falls
			// through to rating 1.
			if (ground <= 100 && boxCount < 5) 
			{
								rating = 2;
						} 
						else if (ground <= 100 && boxCount == 5) 
						{
								rating = 3;
						} 
						else if (ground > 100 && boxCount == 5)
						{
						rating = 2;
						}
						else
						{
						rating = 1;
						}
		}

		if(currentLevel == 3)
		{
			if (ground <= 120 && boxCount < 5) 
			{
				rating = 2;
			} 
			else if (ground <= 120 && boxCount == 5) 
			{
				rating = 3;
			} 
			else if (ground > 120 && boxCount == 5)
			{
				rating = 2;
			}
			else
			{
				rating = 1;
			}
		}

		if(currentLevel == 51 || currentLevel == 54)
		{
			if (ground <= 140 && boxCount < 5) 
			{
				rating = 2;
			} 
			else if (ground <= 140 && boxCount == 5) 
			{
				rating = 3;
			} 
			else if (ground > 140 && boxCount == 5)
			{
				rating = 2;
			}
			else
			{
				rating = 1;
			}
		}

		if(currentLevel == 55)
		{
			if (ground <= 150 && boxCount < 5) 
			{
				rating = 2;
			} 
			else if (ground <= 150 && boxCount == 5) 
			{
				rating = 3;
			} 
			else if (ground > 150 && boxCount == 5)
			{
				rating = 2;
			}
			else
			{
				rating = 1;
			}
		}

		if(currentLevel == 56)
		{
			if (ground <= 80 && boxCount < 5) 
			{
				rating = 2;
			} 
			else if (ground <= 80 && boxCount == 5) 
			{
				rating = 3;
			} 
			else if (ground > 80 && boxCount == 5)
			{
				rating = 2;
			}
			else
			{
				rating = 1;
			}
		}


		if(currentLevel == 57)
		{
			if (ground <= 215 && boxCount < 5) 
			{
				rating = 2;
			} 
			else if (ground <= 215 && boxCount == 5) 
			{
				rating = 3;
			} 
			else if (ground > 215 && boxCount == 5)
			{
				rating = 2;
			}
			else
			{
				rating = 1;
			}
		}

		if(currentLevel == 58)
		{
			if (ground <= 165 && boxCount < 5) 
			{
				rating = 2;
			} 
			else if (ground <= 165 && boxCount == 5) 
			{
				rating = 3;
			} 
			else if (ground > 165 && boxCount == 5)
			{
				rating = 2;
			}
			else
			{
				rating = 1;
			}
		}

		if(currentLevel == 59)
		{
			if (ground <= 310 && boxCount < 5) 
			{
				rating = 2;
			} 
			else if (ground <= 310 && boxCount == 5) 
			{
				rating = 3;
			} 
			else if (ground > 310 && boxCount == 5)
			{
				rating = 2;
			}
			else
			{
				rating = 1;
			}
		}

		if(currentLevel == 60)
		{
			if (ground <= 360 && boxCount < 5) 
			{
				rating = 2;
			} 
			else if (ground <= 360 && boxCount == 5) 
			{
				rating = 3;
			} 
			else if (ground > 360 && boxCount == 5)
			{
				rating = 2;
			}
			else
			{
				rating = 1;
			}
		}



	}


	/// <summary>
	/// Only a stored "sounds" value of exactly 1 turns sound on. A missing key reads as 0 and
	/// leaves it off.
	/// </summary>
	private void CheckSounds ()
	{
		
		
		int i = PlayerPrefs.GetInt("sounds");

		if(i == 1)
		{
			aanet = true;
		}
		
		else 
		{
			aanet = false;
		}

	}



}

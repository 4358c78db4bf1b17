/*
 * Draws a game's whole front end with Unity's immediate-mode GUI: the main menu, stage choice
 * screens, ten-tile level grids for three game modes, and a vehicle picker, and finally loads the
 * chosen level's scene. OnGUI scales a fixed 960x540 layout and branches on selectedScreen, and
 * each button click only changes that number, so a later branch or a later pass draws the next
 * view. Before drawing a grid, SetRatingsConquer, SetRatingsCity or SetRatingsDelivery read star
 * counts, the unlock record and toy car flags from CryptoPlayerPrefs and draw the stars. The grid
 * then layers lock textures and tile buttons by that record. A picked tile stores an encoded id in
 * selectedLevel and under the PlayerPrefs key "Level", and hides the ad banner. Conquer and jumper
 * tiles then go to the vehicle screen, which stores a vehicle name under "valittuAuto" before
 * StartLevel maps the id to a scene, while delivery tiles store a fixed truck and call StartLevel
 * at once.
 */
using System;
using UnityEngine;

/// <summary>
/// Main menu driven entirely from OnGUI. The integer selectedScreen picks the view: 1 main menu, 10
/// conquer stage choice, 11/50/100 conquer level grids, 1000 jumper stage choice, 1001/1200 jumper
/// level grids, 10000 delivery level grid, 100000 vehicle choice.
/// </summary>
public class Mainmenu1 : MonoBehaviour {
	
	/// <summary>
	/// Start assigns this from the same GameObject, overwriting any Inspector value. OnGUI hides
	/// its banner and disables it when a level tile is chosen. Escape on the vehicle screen is the
	/// only place in this class that enables it again.
	/// </summary>
	public GoogleMobileAdsDemoScript googlemobileadsdemoscript;
	
	/// <summary>
	/// Virtual canvas size that every Rect in this class is laid out in. OnGUI scales it to the
	/// real screen.
	/// </summary>
	private int ruudunLeveys,
				ruudunKorkeus;
	
	/// <summary>
	/// A bare GUIStyle has no background images, so each button that uses it draws only its texture
	/// content, and labels draw in gameFont.
	/// </summary>
	public GUIStyle menuStyle;
	/// <summary>
	/// Copied into the rebuilt menuStyle at the start of every OnGUI pass. It sets the font of the
	/// star count labels.
	/// </summary>
	public Font gameFont;
	
	/// <summary>
	/// Full-canvas backgrounds, each drawn first in its branch so everything after it paints on
	/// top. The stage choice and level grid screens share stageSelectionBG.
	/// </summary>
	public Texture2D mainmenuBackGround;
	public Texture2D stageSelectionBG;
	public Texture2D carSelectionBG;
	
	/// <summary>
	/// Content images for the main menu buttons. With menuStyle they are the only visible part of
	/// each button, and the clickable area is the full Rect they are drawn in.
	/// </summary>
	public Texture2D conquer_button;
	public Texture2D jumper_button;
	public Texture2D info_button;
	public Texture2D coop_button;
	public Texture2D delivery_button;
	
	public Texture2D info_screen;
	
	/// <summary>
	/// Drawn into instructionRect while instructionOpened is true. instructionPage picks one of the
	/// three pages.
	/// </summary>
	public Texture2D instruction_1;
	public Texture2D instruction_2;
	public Texture2D instruction_3;
	
	/// <summary>
	/// Only one of these two is drawn per pass, chosen from sounds at the point of drawing.
	/// </summary>
	public Texture2D soundsOn_button;
	public Texture2D soundsOff_button;
	
	/// <summary>
	/// Drawn as a plain texture. The click on it is caught by a raw MouseDown test on
	/// quitButtonRect rather than by a GUI.Button.
	/// </summary>
	public Texture2D quit_button;
	
	/// <summary>
	/// Stage buttons: the two mountain textures sit on the conquer stage choice screen, and city
	/// and canyon sit in the same two slots on the jumper stage choice screen.
	/// </summary>
	public Texture2D rocky_mountain;
	public Texture2D snow_mountain;
	public Texture2D jungle_mountain;
	public Texture2D city;
	public Texture2D canyon;
	
	/// <summary>
	/// Shown in place of the second stage button while that mode's star total is below 15. They are
	/// still created as buttons, but a click on them changes nothing.
	/// </summary>
	public Texture2D snow_locked;
	public Texture2D canyon_locked;
	/// <summary>
	/// Vehicle images for the three slots on the vehicle screen. The truck, army truck and
	/// eight-wheeler appear for conquer ids, and car, sports car and motorcycle appear in the same
	/// slots for jumper ids.
	/// </summary>
	public Texture2D truck;
	public Texture2D armytruck;
	public Texture2D eightwheeler;
	public Texture2D car;
	public Texture2D sportcar;
	public Texture2D moto;
	
	/// <summary>
	/// Lock variants for the second and third vehicle slots, drawn below 25 and 40 stars of the
	/// relevant mode.
	/// </summary>
	public Texture2D armytruck_locked;
	public Texture2D eightwheeler_locked;
	public Texture2D sportscar_locked;
	public Texture2D motor_locked;
	/// <summary>
	/// Covers every tile above the current record. It is drawn as a texture only, so it takes no
	/// clicks.
	/// </summary>
	public Texture2D stage_locked;
	
	/// <summary>
	/// Badge drawn over a tile whose toy car flag is true, at one of the c_toycar Rects.
	/// </summary>
	public Texture2D toycar;
	
	/// <summary>
	/// Tile images shared by every grid. Tile n always shows stageN, whatever the mode, so the
	/// grids differ only in the ids they store and the ratings and flags they load.
	/// </summary>
	public Texture2D stage1;
	public Texture2D stage2;
	public Texture2D stage3;
	public Texture2D stage4;
	public Texture2D stage5;
	public Texture2D stage6;
	public Texture2D stage7;
	public Texture2D stage8;
	public Texture2D stage9;
	public Texture2D stage10;
	
	public Texture2D ratings_loading_text;
	/// <summary>
	/// Used both for each rating slot and for the total star icon at earnedStarRect.
	/// </summary>
	public Texture2D star;
	
	/// <summary>
	/// Mirrors the "sounds" PlayerPrefs key, where 1 means on and 0 off, once CheckSettings has
	/// run. Every audio.Play call in this class is gated by it, and it uses the AudioSource
	/// component on this GameObject.
	/// </summary>
	public bool sounds = true;
	
	/// <summary>
	/// Star slots for the ten level tiles, three per tile, 40 units apart. Tiles 1-5 use y 250 and
	/// tiles 6-10 use y 420, matching the two rows of level tiles below.
	/// </summary>
	private Rect cRating11 = new Rect( 85f,250f, 35f, 35f);
	/// <summary>
	/// Slot x values are tile x plus 20, 60 and 100. For tile 1 at x 65 that gives 85, 125 and 165.
	/// The y of 250 is the tile top of 110 plus 140, so the stars sit near the bottom edge of the
	/// 150-high tile.
	/// </summary>
	private Rect cRating12 = new Rect(125f,250f, 35f, 35f);
	private Rect cRating13 = new Rect(165f,250f, 35f, 35f);
	
	/// <summary>
	/// Tile 2 starts at x 235, so its three slots are 255, 295 and 335.
	/// </summary>
	private Rect cRating21 = new Rect(255f,250f, 35f, 35f);
	private Rect cRating22 = new Rect(295f,250f, 35f, 35f);
	private Rect cRating23 = new Rect(335f,250f, 35f, 35f);
	
	private Rect cRating31 = new Rect(425f,250f, 35f, 35f);
	private Rect cRating32 = new Rect(465f,250f, 35f, 35f);
	private Rect cRating33 = new Rect(505f,250f, 35f, 35f);
	
	private Rect cRating41 = new Rect(595f,250f, 35f, 35f);
	private Rect cRating42 = new Rect(635f,250f, 35f, 35f);
	private Rect cRating43 = new Rect(675f,250f, 35f, 35f);
	
	private Rect cRating51 = new Rect(765f,250f, 35f, 35f);
	private Rect cRating52 = new Rect(805f,250f, 35f, 35f);
	private Rect cRating53 = new Rect(845f,250f, 35f, 35f);
	
	/// <summary>
	/// Second row of slots: the tile top of 280 plus the same 140 offset gives 420.
	/// </summary>
	private Rect cRating61 = new Rect(85f,420f, 35f, 35f);
	private Rect cRating62 = new Rect(125f,420f, 35f, 35f);
	private Rect cRating63 = new Rect(165f,420f, 35f, 35f);
	
	private Rect cRating71 = new Rect(255f,420f, 35f, 35f);
	private Rect cRating72 = new Rect(295f,420f, 35f, 35f);
	private Rect cRating73 = new Rect(335f,420f, 35f, 35f);
	
	private Rect cRating81 = new Rect(425f,420f, 35f, 35f);
	private Rect cRating82 = new Rect(465f,420f, 35f, 35f);
	private Rect cRating83 = new Rect(505f,420f, 35f, 35f);
	
	private Rect cRating91 = new Rect(595f,420f, 35f, 35f);
	private Rect cRating92 = new Rect(635f,420f, 35f, 35f);
	private Rect cRating93 = new Rect(675f,420f, 35f, 35f);
	
	private Rect cRating101 = new Rect(765f,420f, 35f, 35f);
	private Rect cRating102 = new Rect(805f,420f, 35f, 35f);
	private Rect cRating103 = new Rect(845f,420f, 35f, 35f);
	
	/// <summary>
	/// Level tiles in two rows of five, 170 units apart. Each rating row and toy car row lines up
	/// under these tiles.
	/// </summary>
	private Rect cLevel1Rect = new Rect(65f,110f,  150f,150f);
	/// <summary>
	/// Columns step by 170: 65, 235, 405, 575 and 745. That leaves 20 units between 150-wide tiles,
	/// and the last tile ends at 895 on the 960 canvas.
	/// </summary>
	private Rect cLevel2Rect = new Rect(235f,110f, 150f,150f);
	private Rect cLevel3Rect = new Rect(405f,110f, 150f,150f);
	private Rect cLevel4Rect = new Rect(575f,110f, 150f,150f);
	private Rect cLevel5Rect = new Rect(745f,110f, 150f,150f);
	
	/// <summary>
	/// Second row starts at y 280. The first row spans 110 to 260, so the rows are 20 units apart.
	/// </summary>
	private Rect cLevel6Rect = new Rect(65f,280f, 150f,150f);
	private Rect cLevel7Rect = new Rect(235f,280f, 150f,150f);
	private Rect cLevel8Rect = new Rect(405f,280f, 150f,150f);
	private Rect cLevel9Rect = new Rect(575f,280f, 150f,150f);
	private Rect cLevel10Rect = new Rect(745f,280f, 150f,150f);
	
	/// <summary>
	/// Highest unlocked level number in the grid being shown. Levels 1..record are clickable and
	/// the rest show the lock texture. SetRatings* overwrite it from storage whenever a grid is
	/// drawn.
	/// </summary>
	public int conquerRecord = 1;
	/// <summary>
	/// Shared by the city and canyon grids. SetRatingsCity reloads it from jumper_record or
	/// canyon_record, depending on which grid is on screen.
	/// </summary>
	public int jumperRecord = 1;
	/// <summary>
	/// Loaded from delivery_record by SetRatingsDelivery on each pass of the delivery grid.
	/// </summary>
	public int deliveryRecord = 1;
	
	/// <summary>
	/// Per-level star count, 0 to 3. Only the values 1, 2 and 3 draw stars. Any other value draws
	/// none.
	/// </summary>
	public int conquer_1,
			   conquer_2,
			   conquer_3,
			   conquer_4,
			   conquer_5,
			   conquer_6,
			   conquer_7,
			   conquer_8,
			   conquer_9,
			   conquer_10;
	
	/// <summary>
	/// Star counts for the city or canyon grid. SetRatingsCity fills them from the jumper_n or
	/// canyon_n keys, so they hold whichever of the two grids was drawn last.
	/// </summary>
	public int jumper_1,
			   jumper_2,
			   jumper_3,
			   jumper_4,
			   jumper_5,
			   jumper_6,
			   jumper_7,
			   jumper_8,
			   jumper_9,
			   jumper_10;
	
	/// <summary>
	/// Star counts for the single delivery grid, loaded from the delivery_n keys.
	/// </summary>
	public int delivery_1,
			   delivery_2,
			   delivery_3,
			   delivery_4,
			   delivery_5,
			   delivery_6,
			   delivery_7,
			   delivery_8,
			   delivery_9,
			   delivery_10;
	
	/// <summary>
	/// Conquer star total, reread from "earned_stars" on the conquer screens. It gates the snow
	/// stage at 15 and the conquer vehicles at 25 and 40.
	/// </summary>
	public int earnedStars = 0;
	/// <summary>
	/// Text form of earnedStars for the label. The vehicle screen shows it without rereading
	/// storage, so it holds whatever the last conquer screen loaded.
	/// </summary>
	private string earnedStars_string;
	/// <summary>
	/// Jumper star total from "earned_stars_jumper". It gates the canyon stage at 15 and the jumper
	/// vehicles at 25 and 40.
	/// </summary>
	public int earnedStars_jumper = 0;
	private string earnedStarsJumper_string;
	/// <summary>
	/// Delivery star total from "earned_stars_delivery". In this class it only feeds the label on
	/// the delivery grid and gates nothing.
	/// </summary>
	public int earnedStars_delivery = 0;
	private string earnedStarsDelivery_string;
	
	/// <summary>
	/// Toy car flags per level tile. The c flags are shared by the conquer and snow grids, and the
	/// j flags by the city and canyon grids. Whichever grid loads them last wins.
	/// </summary>
	private bool c1ToyCarCollected;
	private bool c2ToyCarCollected;
	private bool c3ToyCarCollected;
	private bool c4ToyCarCollected;
	private bool c5ToyCarCollected;
	private bool c6ToyCarCollected;
	private bool c7ToyCarCollected;
	private bool c8ToyCarCollected;
	private bool c9ToyCarCollected;
	private bool c10ToyCarCollected;
	
	/// <summary>
	/// Drawn only on the city and canyon grids, at the same badge Rects as the conquer flags.
	/// </summary>
	private bool j1ToyCarCollected;
	private bool j2ToyCarCollected;
	private bool j3ToyCarCollected;
	private bool j4ToyCarCollected;
	private bool j5ToyCarCollected;
	private bool j6ToyCarCollected;
	private bool j7ToyCarCollected;
	private bool j8ToyCarCollected;
	private bool j9ToyCarCollected;
	private bool j10ToyCarCollected;
	
	/// <summary>
	/// Drawn only on the delivery grid.
	/// </summary>
	private bool d1ToyCarCollected;
	private bool d2ToyCarCollected;
	private bool d3ToyCarCollected;
	private bool d4ToyCarCollected;
	private bool d5ToyCarCollected;
	private bool d6ToyCarCollected;
	private bool d7ToyCarCollected;
	private bool d8ToyCarCollected;
	private bool d9ToyCarCollected;
	private bool d10ToyCarCollected;
	
	/// <summary>
	/// Set true by CheckSettings only when no "sounds" key exists yet, that is, on the first run
	/// before any setting was stored.
	/// </summary>
	public Boolean firstTime;
	/// <summary>
	/// While true, the main menu leaves out the mode and info buttons and draws the current
	/// instruction page. Only a press in the back area of a page sets it false again.
	/// </summary>
	public Boolean instructionOpened = false;
	
	/// <summary>
	/// Starts on the main menu. OnGUI tests each value with a separate if, in order, so a click
	/// that moves to a higher-placed branch is drawn in the same pass. For example, the conquer
	/// button sets 10 and the stage choice branch below then runs at once, while Escape back to 1
	/// shows the main menu from the next pass.
	/// </summary>
	public int selectedScreen = 1;
	/// <summary>
	/// Current instruction page, 1 to 3. The overlay's click areas move it between pages, and it is
	/// never reset on close.
	/// </summary>
	public int instructionPage = 1;
	/// <summary>
	/// Encoded level id that StartLevel maps to a scene. Conquer ids are 1-10, snow 51-60, 101-110,
	/// city 1001-1010, canyon 1201-1210 and delivery 10001-10010. The vehicle screen treats ids up
	/// to 500 as conquer and anything above as jumper.
	/// </summary>
	private int selectedLevel;
	
	public int tempX;
	public int tempY;
	public int tempSizeX;
	public int tempSizeY;
	
	bool conquerActive;
	bool jumperActive;
	bool deliveryActive;
	
	/// <summary>
	/// Fixes the 960x540 virtual canvas and loads the sound setting before any OnGUI pass uses
	/// them. The ad script must sit on this same GameObject or GetComponent returns null and the
	/// next line throws.
	/// </summary>
	void Start () {
		
		// Every Rect in OnGUI assumes this canvas. Changing these numbers changes the scale
		// factors and the background size rather than moving any single element.
		ruudunLeveys = 960;
		ruudunKorkeus = 540;
		
		// Loads sounds from PlayerPrefs before the first OnGUI pass, so the sound icon and click
		// sounds follow the stored setting from the start.
		CheckSettings();
		
		googlemobileadsdemoscript = gameObject.GetComponent<GoogleMobileAdsDemoScript>();
		// Sets the starting state. The grids turn the script off once a tile is picked.
		googlemobileadsdemoscript.enabled = true;
	}

	/// <summary>
	/// Left empty. All input, including Escape, is read inside OnGUI through Event.current and
	/// Input.
	/// </summary>
	void Update () {
	
	}
	
	/// <summary>
	/// Unity calls this for every GUI event, often several times per frame, for layout, repaint and
	/// input. Each pass both draws and checks clicks. GUI.Button returns true only on the event
	/// that completes a click inside its Rect, while the raw MouseDown tests here fire on the press
	/// itself.
	/// </summary>
	void OnGUI () {
		
		// Scales the 960x540 layout to the device. For example, on 1920x1080 both factors are 2,
		// so a Rect at (120,140) lands at (240,280). Because each axis scales separately, other
		// aspect ratios stretch the layout.
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (Screen.width / (float)ruudunLeveys, Screen.height / (float)ruudunKorkeus, 1));
		
		// Rebuilt on every OnGUI call, which runs several times per frame. Any style set in the
		// Inspector is replaced by this plain style with only the font.
		menuStyle = new GUIStyle();
		menuStyle.font = gameFont;
		
		// Instruction overlay and its click areas. backButton, continueButton and
		// backToFirstButton are never drawn. They are tested with Contains over parts of the
		// instruction image, so the image itself must show where they are.
		Rect instructionRect = new Rect(80f, 50f, 800f, 400f);
		Rect backButton = new Rect(96f, 371f, 215f, 70f);
		Rect continueButton = new Rect(650f, 371f, 215f, 70f);
		Rect backToFirstButton = new Rect(450f, 371f, 200f, 70f);
		Rect carSelectionRect = new Rect(200f, 360f, 582f, 66f);
		
		// Three mode buttons, each 220 wide, at x 120, 360 and 600, with 20 units between them.
		Rect conquerButtonRect = new Rect(120f, 140f, 220f, 220f);
		Rect jumperButtonRect = new Rect(360f, 140f, 220f, 220f);
		Rect deliveryButtonRect = new Rect(600f, 140f, 220f, 220f);
		
		// Top bar: the sound toggle at the far left, info next to it, and the star icon and quit
		// on the right. The star count label at x 891 sits just right of the 50-wide icon that
		// ends at 878.
		Rect infoButtonRect = new Rect(90f, 0f, 80f, 80f);
		Rect earnedStarRect = new Rect(828f, 4f, 50f, 50f);
		Rect soundsRect = new Rect(3f, 2f, 70f, 70f);
		Rect quitButtonRect = new Rect(886f, 2f, 70f, 70f);
		
		// Toy car badge positions, one per level tile. They are reused by all three game modes.
		Rect c_toycar1 = new Rect(77f, 210f, 65f, 30f);
		Rect c_toycar2 = new Rect(246f, 210f, 65f, 30f);
		Rect c_toycar3 = new Rect(418f, 210f, 65f, 30f);
		Rect c_toycar4 = new Rect(588f, 210f, 65f, 30f);
		Rect c_toycar5 = new Rect(758f, 210f, 65f, 30f);
		// The second row of badges sits at y 381, 171 below the first row's 210. Each badge lies
		// inside its tile, for example 210 to 240 within tile 1's 110 to 260.
		Rect c_toycar6 = new Rect(77f, 381f, 65f, 30f);
		Rect c_toycar7 = new Rect(246f, 381f, 65f, 30f);
		Rect c_toycar8 = new Rect(418f, 381f, 65f, 30f);
		Rect c_toycar9 = new Rect(588f, 381f, 65f, 30f);
		Rect c_toycar10 = new Rect(758f, 381f, 65f, 30f);
		
		// MAIN MENU
		if (selectedScreen == 1) {
			
			// Drawn first because IMGUI paints in call order, and everything after this must
			// appear above the background.
			GUI.DrawTexture(new Rect(0f,0f,ruudunLeveys,ruudunKorkeus), mainmenuBackGround, ScaleMode.StretchToFill);
				
			GUI.DrawTexture(quitButtonRect, quit_button, ScaleMode.StretchToFill);
			
			// While the instruction overlay is open, the mode buttons are not created, so clicks
			// fall through to the overlay.
			if (!instructionOpened) {
				
				// Choosing a mode only changes selectedScreen. The rest of this branch still runs
				// in this pass, and the branch for the new screen further down also runs.
				if (GUI.Button(conquerButtonRect, conquer_button, menuStyle) && !instructionOpened) {
					if (sounds) {
						audio.Play();
					}
					selectedScreen = 10;
				}
				// 1000 is the jumper stage choice screen.
				if (GUI.Button (jumperButtonRect, jumper_button, menuStyle) && !instructionOpened) {
					if (sounds) {
						audio.Play();
					}
					selectedScreen = 1000;
				}
				// 10000 is the delivery grid itself. Delivery has no stage choice screen.
				if (GUI.Button (deliveryButtonRect, delivery_button, menuStyle) && !instructionOpened) {
					if (sounds) {
						audio.Play();
					}
					selectedScreen = 10000;
				}
				
				// INSTRUCTIONS
				if (GUI.Button(infoButtonRect, info_button, menuStyle) && !instructionOpened) {
					if (sounds) {
						audio.Play();
					}
					instructionOpened = true;
				}
			}
			// QUIT GAME
			if (Event.current.type == EventType.MouseDown && quitButtonRect.Contains(Event.current.mousePosition)) {
				if (sounds) {
					audio.Play();
				}
				Application.Quit();
			}
			
			// SOUNDS SETTINGS
			if (Event.current.type == EventType.MouseDown && soundsRect.Contains(Event.current.mousePosition) && sounds) {
				// The setting lives in plain PlayerPrefs, while progress and the vehicle choice
				// use CryptoPlayerPrefs.
				PlayerPrefs.SetInt("sounds", 0);
				CheckSettings();
			}else if (Event.current.type == EventType.MouseDown && soundsRect.Contains(Event.current.mousePosition) && sounds == false) {
				if (sounds) {
					audio.Play();
				}
				PlayerPrefs.SetInt("sounds", 1);
				CheckSettings();
			}
			// Drawn after the toggle test, so the icon already reflects a change made by this
			// press.
			if (sounds) {
				GUI.DrawTexture(soundsRect, soundsOn_button, ScaleMode.StretchToFill);
			}else if (sounds == false) {
				GUI.DrawTexture(soundsRect, soundsOff_button, ScaleMode.StretchToFill);
			}
			// Instruction pages 1 to 3. Page 3's continue area goes back to page 2, and the back
			// area closes the overlay from any page without resetting instructionPage, so
			// reopening resumes on the last page seen.
			if (instructionOpened) {
				// Page 1 has no back-to-first area. Its continue area moves to page 2.
				if (instructionPage == 1) {
					GUI.DrawTexture(instructionRect, instruction_1, ScaleMode.StretchToFill);
					
					// Back button
					if (Event.current.type == EventType.MouseDown && backButton.Contains(Event.current.mousePosition) && instructionOpened == true) {
						instructionOpened = false;
					}
					if (Event.current.type == EventType.MouseDown && continueButton.Contains(Event.current.mousePosition) && instructionPage == 1) {
						instructionPage = 2;
					}
				}else if (instructionPage == 2) {
					GUI.DrawTexture(instructionRect, instruction_2, ScaleMode.StretchToFill);
					
					// Back button
					if (Event.current.type == EventType.MouseDown && backButton.Contains(Event.current.mousePosition) && instructionOpened == true) {
						instructionOpened = false;
					}
					// Page 2's back-to-first area spans x 450 to 650. Rect.Contains excludes the
					// right edge, so a press at exactly 650 falls only in the continue area, which
					// starts there.
					if (Event.current.type == EventType.MouseDown && backToFirstButton.Contains(Event.current.mousePosition) && instructionPage == 2) {
						instructionPage = 1;
					}
					if (Event.current.type == EventType.MouseDown && continueButton.Contains(Event.current.mousePosition) && instructionPage == 2) {
						instructionPage = 3;
					}
				}else if (instructionPage == 3) {
					GUI.DrawTexture(instructionRect, instruction_3, ScaleMode.StretchToFill);
					
					// Back button
					if (Event.current.type == EventType.MouseDown && backButton.Contains(Event.current.mousePosition) && instructionOpened == true) {
						instructionOpened = false;
					}
					if (Event.current.type == EventType.MouseDown && continueButton.Contains(Event.current.mousePosition) && instructionPage == 3) {
						instructionPage = 2;
					}
				}
			}
		}
		
		// Conquer the Habitat stage selection!
		if (selectedScreen == 10) {
			
			// Background for the conquer stage choice screen.
			GUI.DrawTexture(new Rect(0f,0f,ruudunLeveys,ruudunKorkeus), stageSelectionBG, ScaleMode.StretchToFill);
			
			// Read from storage on every OnGUI pass, so the count is current after returning from
			// a level.
			earnedStars = CryptoPlayerPrefs.GetInt("earned_stars");
			earnedStars_string = earnedStars.ToString();
			GUI.DrawTexture (earnedStarRect, star, ScaleMode.StretchToFill);
			// The label draws the string converted just above, so it shows the fresh total.
			GUI.Label (new Rect(891f,13f,50f,25f),earnedStars_string, menuStyle);
			
			// Two 200-wide stage buttons at x 260 and 500, centred as a pair on the 960 canvas:
			// 260 on the left and 960 minus 700, also 260, on the right.
			Rect rockybutton = new Rect(260f, 140f, 200f, 200f);
			Rect snowbutton = new Rect(500f, 140f, 200f, 200f);
			
			// The rocky stage opens grid 11, which loads the conquer_ keys and launches ids 1 to
			// 10.
			if (GUI.Button(rockybutton, rocky_mountain, menuStyle) && !instructionOpened) {
				if (sounds) {
					audio.Play();
				}
				selectedScreen = 11;
			}
			
			// The second conquer stage unlocks at 15 conquer stars. Below that, a locked texture
			// is drawn as a button that does nothing.
			if (earnedStars >= 15) {
				// The snow stage opens grid 50, which loads the snow_ keys and launches ids 51 to
				// 60. For example, with 14 stars the locked texture shows, and with 15 this button
				// appears.
				if (GUI.Button (snowbutton, snow_mountain, menuStyle) && !instructionOpened) {
					if (sounds) {
						audio.Play();
					}
					selectedScreen = 50;
				}
			}else if (earnedStars < 15) {
				if (GUI.Button (snowbutton, snow_locked, menuStyle) && !instructionOpened) {
				}
			}
			
			// Escape, which is also the Android back key, returns to the main menu from every
			// sub-screen.
			if (Input.GetKeyDown (KeyCode.Escape)) {
				selectedScreen = 1;
			}
		}
		
		// Conquer the Habitat level selection!
		if (selectedScreen == 11 || selectedScreen == 50 || selectedScreen == 100) {
			
			// Level grid background, shared by grids 11, 50 and 100. Stars, locks, tiles and
			// badges follow in that order.
			GUI.DrawTexture(new Rect(0f,0f,ruudunLeveys,ruudunKorkeus), stageSelectionBG, ScaleMode.StretchToFill);
			
			// Must run before the tile blocks because it loads conquerRecord, which gates them. It
			// also draws the stars, so tiles drawn afterwards sit above the stars.
			SetRatingsConquer();
			
			// SetRatingsConquer has just refreshed earnedStars_string, so this label is current.
			GUI.DrawTexture (earnedStarRect, star, ScaleMode.StretchToFill);
			GUI.Label (new Rect(891f,13f,50f,25f),earnedStars_string, menuStyle);
			
			// Draw order carries the lock logic. Each record block first covers every higher tile
			// with stage_locked, then the next block draws its own tile button on top. The final
			// picture shows buttons for 1..record and locks beyond that. Reordering these blocks
			// would hide unlocked tiles.
			if (conquerRecord >= 1) {
				
				// With a record of 0 or below, none of the record blocks runs, so the grid shows
				// only the background, stars and badges and has no clickable tile. A record above
				// 10 behaves like 10.
				GUI.DrawTexture(cLevel2Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel3Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel4Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel5Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel6Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				// Leaving for the vehicle screen: the banner is hidden and the ad script disabled
				// first. Level is also stored in PlayerPrefs, which is separate from
				// CryptoPlayerPrefs, for reading elsewhere.
				if (selectedScreen == 11 && GUI.Button (cLevel1Rect, stage1, menuStyle) && selectedScreen == 11) {
					// Each tile branch plays the click first, then hides the ad, stores the id and
					// changes the screen. Changing the screen last keeps the selectedScreen tests
					// of the remaining branches from matching in this pass.
					if (sounds) {
						audio.Play();
					}
					// Hiding the banner comes before disabling the script. The grid leaves the
					// script disabled until Escape on the vehicle screen.
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					// Tile 1 stores 1 on grid 11, 51 on grid 50 and 101 on grid 100. StartLevel
					// later maps these to c_level1, c_level11 and j_level1.
					PlayerPrefs.SetInt("Level", 1);
					selectedLevel = 1;
					// The vehicle screen branch comes later in OnGUI, so it draws in this same
					// pass. From the next pass this grid branch is skipped.
					selectedScreen = 100000;
				}
				// Each tile has one button call per grid id. The selectedScreen test placed before
				// GUI.Button short-circuits, so only the button for the current grid is created
				// and the tile is not drawn three times over.
				if (selectedScreen == 50 && GUI.Button (cLevel1Rect, stage1, menuStyle) && selectedScreen == 50) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					// Snow ids are the tile number plus 50, so tile 1 gives 51.
					PlayerPrefs.SetInt("Level", 51);
					selectedLevel = 51;
					selectedScreen = 100000;
				}
				if (selectedScreen == 100 && GUI.Button (cLevel1Rect, stage1, menuStyle) && selectedScreen == 100) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 101);
					selectedLevel = 101;
					selectedScreen = 100000;
				}
			}
			// The record 2 block covers tiles 3 to 10 again and draws tile 2's button over the
			// lock that the record 1 block put there.
			if (conquerRecord >= 2) {
				
				GUI.DrawTexture(cLevel3Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel4Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel5Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel6Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				if (selectedScreen == 11 && GUI.Button (cLevel2Rect, stage2, menuStyle) && selectedScreen == 11) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 2);
					selectedLevel = 2;
					selectedScreen = 100000;
				}
				if (selectedScreen == 50 && GUI.Button (cLevel2Rect, stage2, menuStyle) && selectedScreen == 50) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 52);
					selectedLevel = 52;
					selectedScreen = 100000;
				}
				if (selectedScreen == 100 && GUI.Button (cLevel2Rect, stage2, menuStyle) && selectedScreen == 100) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 102);
					selectedLevel = 102;
					selectedScreen = 100000;
				}
			}
			// Example with conquerRecord 3: block 1 locks 2 to 10 and adds tile 1, block 2 adds
			// tile 2, and block 3 adds tile 3 and keeps 4 to 10 locked. Blocks 4 and up do not
			// run, so tiles 1 to 3 are clickable and 4 to 10 show stage_locked.
			if (conquerRecord >= 3) {
				
				GUI.DrawTexture(cLevel4Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel5Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel6Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				if (selectedScreen == 11 && GUI.Button (cLevel3Rect, stage3, menuStyle) && selectedScreen == 11) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 3);
					selectedLevel = 3;
					selectedScreen = 100000;
				}
				if (selectedScreen == 50 && GUI.Button (cLevel3Rect, stage3, menuStyle) && selectedScreen == 50) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 53);
					selectedLevel = 53;
					selectedScreen = 100000;
				}
				if (selectedScreen == 100 && GUI.Button (cLevel3Rect, stage3, menuStyle) && selectedScreen == 100) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 103);
					selectedLevel = 103;
					selectedScreen = 100000;
				}
			}
			// From here each block locks one tile fewer than the one before, and tile n's button
			// is drawn by the block for record n.
			if (conquerRecord >= 4) {
				
				GUI.DrawTexture(cLevel5Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel6Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				if (selectedScreen == 11 && GUI.Button (cLevel4Rect, stage4, menuStyle) && selectedScreen == 11) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 4);
					selectedLevel = 4;
					selectedScreen = 100000;
				}
				if (selectedScreen == 50 && GUI.Button (cLevel4Rect, stage4, menuStyle) && selectedScreen == 50) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 54);
					selectedLevel = 54;
					selectedScreen = 100000;
				}
				if (selectedScreen == 100 && GUI.Button (cLevel4Rect, stage4, menuStyle) && selectedScreen == 100) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 104);
					selectedLevel = 104;
					selectedScreen = 100000;
				}
			}
			if (conquerRecord >= 5) {
				
				GUI.DrawTexture(cLevel6Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				if (selectedScreen == 11 && GUI.Button (cLevel5Rect, stage5, menuStyle) && selectedScreen == 11) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 5);
					selectedLevel = 5;
					selectedScreen = 100000;
				}
				if (selectedScreen == 50 && GUI.Button (cLevel5Rect, stage5, menuStyle) && selectedScreen == 50) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 55);
					selectedLevel = 55;
					selectedScreen = 100000;
				}
				if (selectedScreen == 100 && GUI.Button (cLevel5Rect, stage5, menuStyle) && selectedScreen == 100) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 105);
					selectedLevel = 105;
					selectedScreen = 100000;
				}
			}
			if (conquerRecord >= 6) {
				
				GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				if (selectedScreen == 11 && GUI.Button (cLevel6Rect, stage6, menuStyle) && selectedScreen == 11) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 6);
					selectedLevel = 6;
					selectedScreen = 100000;
				}
				if (selectedScreen == 50 && GUI.Button (cLevel6Rect, stage6, menuStyle) && selectedScreen == 50) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 56);
					selectedLevel = 56;
					selectedScreen = 100000;
				}
				if (selectedScreen == 100 && GUI.Button (cLevel6Rect, stage6, menuStyle) && selectedScreen == 100) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 106);
					selectedLevel = 106;
					selectedScreen = 100000;
				}
			}
			if (conquerRecord >= 7) {
				
				GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				if (selectedScreen == 11 && GUI.Button (cLevel7Rect, stage7, menuStyle) && selectedScreen == 11) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 7);
					selectedLevel = 7;
					selectedScreen = 100000;
				}
				if (selectedScreen == 50 && GUI.Button (cLevel7Rect, stage7, menuStyle) && selectedScreen == 50) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 57);
					selectedLevel = 57;
					selectedScreen = 100000;
				}
				if (selectedScreen == 100 && GUI.Button (cLevel7Rect, stage7, menuStyle) && selectedScreen == 100) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 107);
					selectedLevel = 107;
					selectedScreen = 100000;
				}
			}
			// Ids follow the same pattern in every block: tile n stores n, 50 plus n, or 100 plus
			// n for grids 11, 50 and 100.
			if (conquerRecord >= 8) {
				
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				if (selectedScreen == 11 && GUI.Button (cLevel8Rect, stage8, menuStyle) && selectedScreen == 11) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 8);
					selectedLevel = 8;
					selectedScreen = 100000;
				}
				if (selectedScreen == 50 && GUI.Button (cLevel8Rect, stage8, menuStyle) && selectedScreen == 50) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 58);
					selectedLevel = 58;
					selectedScreen = 100000;
				}
				if (selectedScreen == 100 && GUI.Button (cLevel8Rect, stage8, menuStyle) && selectedScreen == 100) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 108);
					selectedLevel = 108;
					selectedScreen = 100000;
				}
			}
			if (conquerRecord >= 9) {
				
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				if (selectedScreen == 11 && GUI.Button (cLevel9Rect, stage9, menuStyle) && selectedScreen == 11) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 9);
					selectedLevel = 9;
					selectedScreen = 100000;
				}
				if (selectedScreen == 50 && GUI.Button (cLevel9Rect, stage9, menuStyle) && selectedScreen == 50) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 59);
					selectedLevel = 59;
					selectedScreen = 100000;
				}
				if (selectedScreen == 100 && GUI.Button (cLevel9Rect, stage9, menuStyle) && selectedScreen == 100) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 109);
					selectedLevel = 109;
					selectedScreen = 100000;
				}
			}
			// Tile 10 has no higher tile to lock, so this block only adds the button.
			if (conquerRecord >= 10) {
				
				if (selectedScreen == 11 && GUI.Button (cLevel10Rect, stage10, menuStyle) && selectedScreen == 11) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 10);
					selectedLevel = 10;
					selectedScreen = 100000;
				}
				if (selectedScreen == 50 && GUI.Button (cLevel10Rect, stage10, menuStyle) && selectedScreen == 50) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 60);
					selectedLevel = 60;
					selectedScreen = 100000;
				}
				if (selectedScreen == 100 && GUI.Button (cLevel10Rect, stage10, menuStyle) && selectedScreen == 100) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 110);
					selectedLevel = 110;
					selectedScreen = 100000;
				}
			}
			
			// Badges are drawn after the tiles so they appear above them.
			if (c1ToyCarCollected) {
				GUI.DrawTexture(c_toycar1, toycar, ScaleMode.StretchToFill);
			}
			if (c2ToyCarCollected) {
				GUI.DrawTexture(c_toycar2, toycar, ScaleMode.StretchToFill);
			}
			if (c3ToyCarCollected) {
				GUI.DrawTexture(c_toycar3, toycar, ScaleMode.StretchToFill);
			}
			if (c4ToyCarCollected) {
				GUI.DrawTexture(c_toycar4, toycar, ScaleMode.StretchToFill);
			}
			if (c5ToyCarCollected) {
				GUI.DrawTexture(c_toycar5, toycar, ScaleMode.StretchToFill);
			}
			if (c6ToyCarCollected) {
				GUI.DrawTexture(c_toycar6, toycar, ScaleMode.StretchToFill);
			}
			if (c7ToyCarCollected) {
				GUI.DrawTexture(c_toycar7, toycar, ScaleMode.StretchToFill);
			}
			if (c8ToyCarCollected) {
				GUI.DrawTexture(c_toycar8, toycar, ScaleMode.StretchToFill);
			}
			if (c9ToyCarCollected) {
				GUI.DrawTexture(c_toycar9, toycar, ScaleMode.StretchToFill);
			}
			if (c10ToyCarCollected) {
				GUI.DrawTexture(c_toycar10, toycar, ScaleMode.StretchToFill);
			}
			
			// Leaves the ad script as it is. The script is only disabled once a tile is chosen,
			// and no tile was chosen if this branch is still showing.
			if (Input.GetKeyDown (KeyCode.Escape)) {
				selectedScreen = 1;
			}
		}
		
		// JUMPER STAGE SELECTION
		if (selectedScreen == 1000) {
			
			// Background for the jumper stage choice screen.
			GUI.DrawTexture(new Rect(0f,0f,ruudunLeveys,ruudunKorkeus), stageSelectionBG, ScaleMode.StretchToFill);
			
			// Jumper stars are kept under their own key, separate from conquer stars. The same
			// 15-star gate applies to the canyon stage.
			earnedStars_jumper = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
			earnedStarsJumper_string = earnedStars_jumper.ToString();
			GUI.DrawTexture (earnedStarRect, star, ScaleMode.StretchToFill);
			GUI.Label (new Rect(891f,13f,50f,25f),earnedStarsJumper_string, menuStyle);
			
			Rect button1 = new Rect(260f, 140f, 200f, 200f);
			Rect button2 = new Rect(500f, 140f, 200f, 200f);
			
			// The city stage opens grid 1001, whose tiles launch ids 1001 to 1010.
			if (GUI.Button(button1, city, menuStyle) && !instructionOpened) {
				if (sounds) {
					audio.Play();
				}
				selectedScreen = 1001;
			}
			
			// The canyon stage opens grid 1200, whose tiles launch 1200 plus the tile number, so
			// 1201 to 1210.
			if (earnedStars_jumper >= 15) {
				if (GUI.Button (button2, canyon, menuStyle) && !instructionOpened) {
					if (sounds) {
						audio.Play();
					}
					selectedScreen = 1200;
				}
			}else if (earnedStars_jumper < 15) {
				if (GUI.Button (button2, canyon_locked, menuStyle) && !instructionOpened) {
				}
			}
			
			if (Input.GetKeyDown (KeyCode.Escape)) {
				selectedScreen = 1;
			}
		}
		
		// JUMPER SELECTION city
		if (selectedScreen == 1001 || selectedScreen == 1200) {
			
			GUI.DrawTexture(new Rect(0f,0f,ruudunLeveys,ruudunKorkeus), stageSelectionBG, ScaleMode.StretchToFill);
			
			// Loads jumperRecord before the gating blocks below read it.
			SetRatingsCity();
			
			// Uses earnedStarsJumper_string, which SetRatingsCity refreshed earlier in this pass.
			GUI.DrawTexture (earnedStarRect, star, ScaleMode.StretchToFill);
			GUI.Label (new Rect(891f,13f,50f,25f),earnedStarsJumper_string, menuStyle);
			
			if (jumperRecord >= 1) {
				
				GUI.DrawTexture(cLevel2Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel3Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel4Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel5Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel6Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				// Here the screen test wraps the button in an outer if instead of leading the
				// condition. Either way, tile 1's city button is only created on grid 1001.
				if (selectedScreen == 1001) {
					if (GUI.Button (cLevel1Rect, stage1, menuStyle) && selectedScreen == 1001) {
						if (sounds) {
							audio.Play();
						}
						googlemobileadsdemoscript.HideBanner();
						googlemobileadsdemoscript.enabled = false;
						// City ids are 1000 plus the tile number, so tile 1 stores 1001 and
						// StartLevel loads city1.
						PlayerPrefs.SetInt("Level", 1001);
						selectedLevel = 1001;
						selectedScreen = 100000;
					}
				}
				if (selectedScreen == 1200 && GUI.Button (cLevel1Rect, stage1, menuStyle) && selectedScreen == 1200) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					// Canyon tile 1 stores 1201, which StartLevel maps to canyon1.
					PlayerPrefs.SetInt("Level", 1201);
					selectedLevel = 1201;
					selectedScreen = 100000;
				}
			}
			// Same layering as the conquer grid, gated by jumperRecord. For example, with
			// jumperRecord 2, tiles 1 and 2 are buttons and 3 to 10 are locked.
			if (jumperRecord >= 2) {
				
				GUI.DrawTexture(cLevel3Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel4Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel5Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel6Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				if (selectedScreen == 1001) {
					if (GUI.Button (cLevel2Rect, stage2, menuStyle) && selectedScreen == 1001) {
						if (sounds) {
							audio.Play();
						}
						googlemobileadsdemoscript.HideBanner();
						googlemobileadsdemoscript.enabled = false;
						PlayerPrefs.SetInt("Level", 1002);
						selectedLevel = 1002;
						selectedScreen = 100000;
					}
				}
				if (selectedScreen == 1200 && GUI.Button (cLevel2Rect, stage2, menuStyle) && selectedScreen == 1200) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 1202);
					selectedLevel = 1202;
					selectedScreen = 100000;
				}
			}
			if (jumperRecord >= 3) {
				
				GUI.DrawTexture(cLevel4Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel5Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel6Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				if (selectedScreen == 1001) {
					if (GUI.Button (cLevel3Rect, stage3, menuStyle) && selectedScreen == 1001) {
						if (sounds) {
							audio.Play();
						}
						googlemobileadsdemoscript.HideBanner();
						googlemobileadsdemoscript.enabled = false;
						PlayerPrefs.SetInt("Level", 1003);
						selectedLevel = 1003;
						selectedScreen = 100000;
					}
				}
				if (selectedScreen == 1200 && GUI.Button (cLevel3Rect, stage3, menuStyle) && selectedScreen == 1200) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 1203);
					selectedLevel = 1203;
					selectedScreen = 100000;
				}
			}
			if (jumperRecord >= 4) {
				
				GUI.DrawTexture(cLevel5Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel6Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				if (selectedScreen == 1001) {
					if (GUI.Button (cLevel4Rect, stage4, menuStyle) && selectedScreen == 1001) {
						if (sounds) {
							audio.Play();
						}
						googlemobileadsdemoscript.HideBanner();
						googlemobileadsdemoscript.enabled = false;
						PlayerPrefs.SetInt("Level", 1004);
						selectedLevel = 1004;
						selectedScreen = 100000;
					}
				}
				if (selectedScreen == 1200 && GUI.Button (cLevel4Rect, stage4, menuStyle) && selectedScreen == 1200) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 1204);
					selectedLevel = 1204;
					selectedScreen = 100000;
				}
			}
			if (jumperRecord >= 5) {
				
				GUI.DrawTexture(cLevel6Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				// From tile 5 on, the screen test leads the condition as in the conquer grid. The
				// result is the same: one button per tile for the grid shown.
				if (selectedScreen == 1001 && GUI.Button (cLevel5Rect, stage5, menuStyle) && selectedScreen == 1001) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 1005);
					selectedLevel = 1005;
					selectedScreen = 100000;
				}
				if (selectedScreen == 1200 && GUI.Button (cLevel5Rect, stage5, menuStyle) && selectedScreen == 1200) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 1205);
					selectedLevel = 1205;
					selectedScreen = 100000;
				}
			}
			if (jumperRecord >= 6) {
				
				GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				if (selectedScreen == 1001 && GUI.Button (cLevel6Rect, stage6, menuStyle) && selectedScreen == 1001) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 1006);
					selectedLevel = 1006;
					selectedScreen = 100000;
				}
				if (selectedScreen == 1200 && GUI.Button (cLevel6Rect, stage6, menuStyle) && selectedScreen == 1200) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 1206);
					selectedLevel = 1206;
					selectedScreen = 100000;
				}
			}
			if (jumperRecord >= 7) {
				
				GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				if (selectedScreen == 1001 && GUI.Button (cLevel7Rect, stage7, menuStyle) && selectedScreen == 1001) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 1007);
					selectedLevel = 1007;
					selectedScreen = 100000;
				}
				if (selectedScreen == 1200 && GUI.Button (cLevel7Rect, stage7, menuStyle) && selectedScreen == 1200) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 1207);
					selectedLevel = 1207;
					selectedScreen = 100000;
				}
			}
			if (jumperRecord >= 8) {
				
				GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				if (selectedScreen == 1001 && GUI.Button (cLevel8Rect, stage8, menuStyle) && selectedScreen == 1001) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 1008);
					selectedLevel = 1008;
					selectedScreen = 100000;
				}
				if (selectedScreen == 1200 && GUI.Button (cLevel8Rect, stage8, menuStyle) && selectedScreen == 1200) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 1208);
					selectedLevel = 1208;
					selectedScreen = 100000;
				}
			}
			if (jumperRecord >= 9) {
				
				GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
				
				if (selectedScreen == 1001 && GUI.Button (cLevel9Rect, stage9, menuStyle) && selectedScreen == 1001) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 1009);
					selectedLevel = 1009;
					selectedScreen = 100000;
				}
				if (selectedScreen == 1200 && GUI.Button (cLevel9Rect, stage9, menuStyle) && selectedScreen == 1200) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 1209);
					selectedLevel = 1209;
					selectedScreen = 100000;
				}
			}
			// Tile 10 has nothing above it to lock, so this block only adds the buttons.
			if (jumperRecord >= 10) {
				
				if (selectedScreen == 1001 && GUI.Button (cLevel10Rect, stage10, menuStyle) && selectedScreen == 1001) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 1010);
					selectedLevel = 1010;
					selectedScreen = 100000;
				}
				if (selectedScreen == 1200 && GUI.Button (cLevel10Rect, stage10, menuStyle) && selectedScreen == 1200) {
					if (sounds) {
						audio.Play();
					}
					googlemobileadsdemoscript.HideBanner();
					googlemobileadsdemoscript.enabled = false;
					PlayerPrefs.SetInt("Level", 1210);
					selectedLevel = 1210;
					selectedScreen = 100000;
				}
			}
			
			// Same badge positions as the conquer grid. SetRatingsCity refreshed the j flags from
			// the city or canyon keys earlier in this pass.
			if (j1ToyCarCollected) {
				GUI.DrawTexture(c_toycar1, toycar, ScaleMode.StretchToFill);
			}
			if (j2ToyCarCollected) {
				GUI.DrawTexture(c_toycar2, toycar, ScaleMode.StretchToFill);
			}
			if (j3ToyCarCollected) {
				GUI.DrawTexture(c_toycar3, toycar, ScaleMode.StretchToFill);
			}
			if (j4ToyCarCollected) {
				GUI.DrawTexture(c_toycar4, toycar, ScaleMode.StretchToFill);
			}
			if (j5ToyCarCollected) {
				GUI.DrawTexture(c_toycar5, toycar, ScaleMode.StretchToFill);
			}
			if (j6ToyCarCollected) {
				GUI.DrawTexture(c_toycar6, toycar, ScaleMode.StretchToFill);
			}
			if (j7ToyCarCollected) {
				GUI.DrawTexture(c_toycar7, toycar, ScaleMode.StretchToFill);
			}
			if (j8ToyCarCollected) {
				GUI.DrawTexture(c_toycar8, toycar, ScaleMode.StretchToFill);
			}
			if (j9ToyCarCollected) {
				GUI.DrawTexture(c_toycar9, toycar, ScaleMode.StretchToFill);
			}
			if (j10ToyCarCollected) {
				GUI.DrawTexture(c_toycar10, toycar, ScaleMode.StretchToFill);
			}
			
			// Goes straight back to the main menu, not to the jumper stage choice.
			if (Input.GetKeyDown (KeyCode.Escape)) {
				selectedScreen = 1;
			}
			
			// Mode flags are set on every pass while this grid is shown.
			conquerActive = false;
			jumperActive = true;
			deliveryActive = false;
		}
		
		// DELIVERY STAGE SELECTION
		if (selectedScreen == 10000) {
			
			// Background for the delivery grid, the only delivery screen before a level loads.
			GUI.DrawTexture(new Rect(0f,0f,ruudunLeveys,ruudunKorkeus), stageSelectionBG, ScaleMode.StretchToFill);
			
			// Called before the gate blocks because it loads deliveryRecord. It also draws the
			// stars, so they sit under the tiles.
			SetRatingsDelivery();
			
			earnedStars_delivery = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
			earnedStarsDelivery_string = earnedStars_delivery.ToString();
			GUI.DrawTexture (earnedStarRect, star, ScaleMode.StretchToFill);
			GUI.Label (new Rect(891f,13f,50f,25f),earnedStarsDelivery_string, menuStyle);
			
				// Same lock-then-button layering as the other grids, driven by deliveryRecord.
				// With deliveryRecord 4, tiles 1 to 4 are clickable and 5 to 10 are locked.
				if (deliveryRecord >= 1) {
					
					GUI.DrawTexture(cLevel2Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel3Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel4Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel5Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel6Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
					
					// Delivery skips the vehicle screen. It stores the default truck and loads the
					// scene immediately.
					if (selectedScreen == 10000 && GUI.Button (cLevel1Rect, stage1, menuStyle) && selectedScreen == 10000) {
						if (sounds) {
							audio.Play();
						}
						googlemobileadsdemoscript.HideBanner();
						googlemobileadsdemoscript.enabled = false;
						// Delivery ids are 10000 plus the tile number, so tile 1 stores 10001 and
						// StartLevel loads d_level1.
						PlayerPrefs.SetInt("Level", 10001);
						selectedLevel = 10001;
						// Overwrites any vehicle name left from an earlier conquer or jumper
						// choice, so every delivery level starts with this one.
						CryptoPlayerPrefs.SetString("valittuAuto","ConquerTruck");
						// selectedLevel is set just above, which StartLevel needs because it reads
						// only that field.
						StartLevel();
					}
				}
				
				if (deliveryRecord >= 2) {
					
					GUI.DrawTexture(cLevel3Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel4Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel5Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel6Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
					
					if (selectedScreen == 10000 && GUI.Button (cLevel2Rect, stage2, menuStyle) && selectedScreen == 10000) {
						if (sounds) {
							audio.Play();
						}
						googlemobileadsdemoscript.HideBanner();
						googlemobileadsdemoscript.enabled = false;
						PlayerPrefs.SetInt("Level", 10002);
						selectedLevel = 10002;
						CryptoPlayerPrefs.SetString("valittuAuto","ConquerTruck");
						StartLevel();
					}
				}
				
				if (deliveryRecord >= 3) {
					GUI.DrawTexture(cLevel4Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel5Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel6Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
					
					if (selectedScreen == 10000 && GUI.Button (cLevel3Rect, stage3, menuStyle) && selectedScreen == 10000) {
						if (sounds) {
							audio.Play();
						}
						googlemobileadsdemoscript.HideBanner();
						googlemobileadsdemoscript.enabled = false;
						PlayerPrefs.SetInt("Level", 10003);
						selectedLevel = 10003;
						CryptoPlayerPrefs.SetString("valittuAuto","ConquerTruck");
						StartLevel();
					}
				}
				
				if (deliveryRecord >= 4) {
					GUI.DrawTexture(cLevel5Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel6Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
					
					if (selectedScreen == 10000 && GUI.Button (cLevel4Rect, stage4, menuStyle) && selectedScreen == 10000) {
						if (sounds) {
							audio.Play();
						}
						googlemobileadsdemoscript.HideBanner();
						googlemobileadsdemoscript.enabled = false;
						PlayerPrefs.SetInt("Level", 10004);
						selectedLevel = 10004;
						CryptoPlayerPrefs.SetString("valittuAuto","ConquerTruck");
						StartLevel();
					}
				}
				
				if (deliveryRecord >= 5) {
					GUI.DrawTexture(cLevel6Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
					
					if (selectedScreen == 10000 && GUI.Button (cLevel5Rect, stage5, menuStyle) && selectedScreen == 10000) {
						if (sounds) {
							audio.Play();
						}
						googlemobileadsdemoscript.HideBanner();
						googlemobileadsdemoscript.enabled = false;
						PlayerPrefs.SetInt("Level", 10005);
						selectedLevel = 10005;
						CryptoPlayerPrefs.SetString("valittuAuto","ConquerTruck");
						StartLevel();
					}
				}
				
				if (deliveryRecord >= 6) {
					GUI.DrawTexture(cLevel7Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
					
					if (selectedScreen == 10000 && GUI.Button (cLevel6Rect, stage6, menuStyle) && selectedScreen == 10000) {
						if (sounds) {
							audio.Play();
						}
						googlemobileadsdemoscript.HideBanner();
						googlemobileadsdemoscript.enabled = false;
						PlayerPrefs.SetInt("Level", 10006);
						selectedLevel = 10006;
						CryptoPlayerPrefs.SetString("valittuAuto","ConquerTruck");
						StartLevel();
					}
				}
				
				if (deliveryRecord >= 7) {
					GUI.DrawTexture(cLevel8Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
					
					if (selectedScreen == 10000 && GUI.Button (cLevel7Rect, stage7, menuStyle) && selectedScreen == 10000) {
						if (sounds) {
							audio.Play();
						}
						googlemobileadsdemoscript.HideBanner();
						googlemobileadsdemoscript.enabled = false;
						PlayerPrefs.SetInt("Level", 10007);
						selectedLevel = 10007;
						CryptoPlayerPrefs.SetString("valittuAuto","ConquerTruck");
						StartLevel();
					}
				}
				
				if (deliveryRecord >= 8) {
					GUI.DrawTexture(cLevel9Rect, stage_locked, ScaleMode.StretchToFill);
					GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
					
					if (selectedScreen == 10000 && GUI.Button (cLevel8Rect, stage8, menuStyle) && selectedScreen == 10000) {
						if (sounds) {
							audio.Play();
						}
						googlemobileadsdemoscript.HideBanner();
						googlemobileadsdemoscript.enabled = false;
						PlayerPrefs.SetInt("Level", 10008);
						selectedLevel = 10008;
						CryptoPlayerPrefs.SetString("valittuAuto","ConquerTruck");
						StartLevel();
					}
				}
				
				if (deliveryRecord >= 9) {
					GUI.DrawTexture(cLevel10Rect, stage_locked, ScaleMode.StretchToFill);
					
					if (selectedScreen == 10000 && GUI.Button (cLevel9Rect, stage9, menuStyle) && selectedScreen == 10000) {
						if (sounds) {
							audio.Play();
						}
						googlemobileadsdemoscript.HideBanner();
						googlemobileadsdemoscript.enabled = false;
						PlayerPrefs.SetInt("Level", 10009);
						selectedLevel = 10009;
						CryptoPlayerPrefs.SetString("valittuAuto","ConquerTruck");
						StartLevel();
					}
				}
				
				if (deliveryRecord >= 10) {
					
					if (selectedScreen == 10000 && GUI.Button (cLevel10Rect, stage10, menuStyle) && selectedScreen == 10000) {
						if (sounds) {
							audio.Play();
						}
						googlemobileadsdemoscript.HideBanner();
						googlemobileadsdemoscript.enabled = false;
						PlayerPrefs.SetInt("Level", 10010);
						selectedLevel = 10010;
						CryptoPlayerPrefs.SetString("valittuAuto","ConquerTruck");
						StartLevel();
					}
				}
				
				// Badges for delivery tiles. Once set, a d flag stays true for the life of this
				// component.
				if (d1ToyCarCollected) {
					GUI.DrawTexture(c_toycar1, toycar, ScaleMode.StretchToFill);
				}
				if (d2ToyCarCollected) {
					GUI.DrawTexture(c_toycar2, toycar, ScaleMode.StretchToFill);
				}
				if (d3ToyCarCollected) {
					GUI.DrawTexture(c_toycar3, toycar, ScaleMode.StretchToFill);
				}
				if (d4ToyCarCollected) {
					GUI.DrawTexture(c_toycar4, toycar, ScaleMode.StretchToFill);
				}
				if (d5ToyCarCollected) {
					GUI.DrawTexture(c_toycar5, toycar, ScaleMode.StretchToFill);
				}
				if (d6ToyCarCollected) {
					GUI.DrawTexture(c_toycar6, toycar, ScaleMode.StretchToFill);
				}
				if (d7ToyCarCollected) {
					GUI.DrawTexture(c_toycar7, toycar, ScaleMode.StretchToFill);
				}
				if (d8ToyCarCollected) {
					GUI.DrawTexture(c_toycar8, toycar, ScaleMode.StretchToFill);
				}
				if (d9ToyCarCollected) {
					GUI.DrawTexture(c_toycar9, toycar, ScaleMode.StretchToFill);
				}
				if (d10ToyCarCollected) {
					GUI.DrawTexture(c_toycar10, toycar, ScaleMode.StretchToFill);
				}
				
				// Goes back to the main menu. The ad script is not touched here, since no tile was
				// picked.
				if (Input.GetKeyDown (KeyCode.Escape)) {
					selectedScreen = 1;
				}
		
			conquerActive = false;
			jumperActive = false;
			deliveryActive = true;
		}
		
		// Vehicle choice. The star label reuses the cached string from the last grid shown and is
		// not reloaded here.
		if (selectedScreen == 100000) {
			
			// Vehicle screen background. It is reached from the conquer and jumper grids, never
			// from delivery.
			GUI.DrawTexture(new Rect(0f,0f,ruudunLeveys,ruudunKorkeus), carSelectionBG, ScaleMode.StretchToFill);
			
			// Only the star icon is drawn here. Each mode's branch below draws its own count
			// label.
			GUI.DrawTexture (earnedStarRect, star, ScaleMode.StretchToFill);
			
			// Three vehicle slots, each 200 wide, at x 140, 380 and 620, stepping by 240.
			Rect truckButton = new Rect(140f,140f,200,200);
			Rect armytruckButton = new Rect(380f,140f,200,200);
			Rect eight_wheelerButton = new Rect(620f,140f,200,200);
			
			// Ids up to 500 are conquer levels, which use conquer stars. The army truck unlocks at
			// 25 and the eight-wheeler at 40.
			if (selectedLevel <= 500) {
				
				GUI.Label (new Rect(891f,13f,50f,25f),earnedStars_string, menuStyle);
				
				// The base vehicle has no star gate and is always available.
				if (GUI.Button (truckButton, truck, menuStyle)) {
					if (sounds) {
						audio.Play();
					}
					// The chosen vehicle name is stored before StartLevel loads the scene that
					// reads it.
					CryptoPlayerPrefs.SetString("valittuAuto", "ConquerTruck");
					StartLevel();
				}
				
				// Example: with 30 conquer stars the army truck is available, but the
				// eight-wheeler still shows its lock because 30 is below 40.
				if (earnedStars >= 25) {
					if (GUI.Button (armytruckButton, armytruck, menuStyle)) {
						if (sounds) {
							audio.Play();
						}
						CryptoPlayerPrefs.SetString("valittuAuto", "ConquerArmyTruck");
						StartLevel();
					}
				}else if (earnedStars < 25) {
					if (GUI.Button (armytruckButton, armytruck_locked, menuStyle)) {
					}
				}
				
				if (earnedStars >= 40) {
					if (GUI.Button (eight_wheelerButton, eightwheeler, menuStyle)) {
						if (sounds) {
							audio.Play();
						}
						CryptoPlayerPrefs.SetString("valittuAuto", "ConquerEightWheeler");
						StartLevel();
					}
				}else if (earnedStars < 40) {
					if (GUI.Button (eight_wheelerButton, eightwheeler_locked, menuStyle)) {
					}
				}
				
			}
			
			// Ids above 500 are jumper levels. The same 25 and 40 thresholds apply but use jumper
			// stars.
			if (selectedLevel > 500) {
				
				GUI.Label (new Rect(891f,13f,50f,25f),earnedStarsJumper_string, menuStyle);
				
				// Jumper vehicles reuse the conquer Rects: the car sits in the truck slot, the
				// sports car in the army truck slot and the motorcycle in the eight-wheeler slot.
				if (GUI.Button (truckButton, car, menuStyle)) {
					if (sounds) {
						audio.Play();
					}
					CryptoPlayerPrefs.SetString("valittuAuto", "Car");
					StartLevel();
				}
				
				// earnedStars_jumper holds the value left by the last city, canyon or jumper stage
				// screen. It is not reread on this screen.
				if (earnedStars_jumper >= 25) {
					if (GUI.Button (armytruckButton, sportcar, menuStyle)) {
						if (sounds) {
							audio.Play();
						}
						CryptoPlayerPrefs.SetString("valittuAuto", "SportsCar");
						StartLevel();
					}
				}else if (earnedStars_jumper < 25) {
					if(GUI.Button (armytruckButton, sportscar_locked, menuStyle)) {
					}
				}
				
				if (earnedStars_jumper >= 40) {
					if (GUI.Button (eight_wheelerButton, moto, menuStyle)) {
						if (sounds) {
							audio.Play();
						}
						CryptoPlayerPrefs.SetString("valittuAuto", "Motorcycle");
						StartLevel();
					}
				}else if (earnedStars_jumper < 40) {
					if (GUI.Button (eight_wheelerButton, motor_locked, menuStyle)) {
					}
				}
			}
			
			// Escape enables the ad script again and returns to the main menu rather than to the
			// grid. selectedLevel keeps the old id until another tile is chosen.
			if (Input.GetKeyDown (KeyCode.Escape)) {
				googlemobileadsdemoscript.enabled = true;
				selectedScreen = 1;
			}
		}
	}
	
	/// <summary>
	/// Loads ratings, the record and toy car flags for the conquer or snow grid, then draws the
	/// stars. Called every OnGUI pass, so it reads storage each time. For screen 100 nothing is
	/// reloaded, and values left from the last grid shown are used.
	/// </summary>
	void SetRatingsConquer () {
		
		// The total is refreshed for every grid id, including 100, so the label is current on all
		// three conquer grids.
		earnedStars = CryptoPlayerPrefs.GetInt("earned_stars");
		earnedStars_string = earnedStars.ToString();
		
		// Grid 11 loads the conquer_n ratings and conquer_record.
		if (selectedScreen == 11) {
			conquer_1 = CryptoPlayerPrefs.GetInt("conquer_1");
			conquer_2 = CryptoPlayerPrefs.GetInt("conquer_2");
			conquer_3 = CryptoPlayerPrefs.GetInt("conquer_3");
			conquer_4 = CryptoPlayerPrefs.GetInt("conquer_4");
			conquer_5 = CryptoPlayerPrefs.GetInt("conquer_5");
			conquer_6 = CryptoPlayerPrefs.GetInt("conquer_6");
			conquer_7 = CryptoPlayerPrefs.GetInt("conquer_7");
			conquer_8 = CryptoPlayerPrefs.GetInt("conquer_8");
			conquer_9 = CryptoPlayerPrefs.GetInt("conquer_9");
			conquer_10 = CryptoPlayerPrefs.GetInt("conquer_10");
			
			conquerRecord = CryptoPlayerPrefs.GetInt("conquer_record");
		}
		
		// Grid 50 loads the snow_n keys into the same conquer fields. After the snow grid is
		// shown, these fields hold snow values until grid 11 is drawn again.
		if (selectedScreen == 50) {
			conquer_1 = CryptoPlayerPrefs.GetInt("snow_1");
			conquer_2 = CryptoPlayerPrefs.GetInt("snow_2");
			conquer_3 = CryptoPlayerPrefs.GetInt("snow_3");
			conquer_4 = CryptoPlayerPrefs.GetInt("snow_4");
			conquer_5 = CryptoPlayerPrefs.GetInt("snow_5");
			conquer_6 = CryptoPlayerPrefs.GetInt("snow_6");
			conquer_7 = CryptoPlayerPrefs.GetInt("snow_7");
			conquer_8 = CryptoPlayerPrefs.GetInt("snow_8");
			conquer_9 = CryptoPlayerPrefs.GetInt("snow_9");
			conquer_10 = CryptoPlayerPrefs.GetInt("snow_10");
			
			conquerRecord = CryptoPlayerPrefs.GetInt("snow_record");
		}
		
		// Each tile draws as many stars as its rating. For example, conquer_4 == 2 fills cRating41
		// and cRating42.
		if (conquer_1 == 1) {
			// The rating checks use separate ifs. A rating can equal only one of 1, 2 or 3, so at
			// most one branch draws for each tile.
			GUI.DrawTexture(cRating11, star, ScaleMode.StretchToFill);
		}
		if (conquer_1 == 2) {
			GUI.DrawTexture(cRating11, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating12, star, ScaleMode.StretchToFill);
		}
		if (conquer_1 == 3) {
			GUI.DrawTexture(cRating11, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating12, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating13, star, ScaleMode.StretchToFill);
		}
		
		if (conquer_2 == 1) {
			GUI.DrawTexture(cRating21, star, ScaleMode.StretchToFill);
		}
		if (conquer_2 == 2) {
			GUI.DrawTexture(cRating21, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating22, star, ScaleMode.StretchToFill);
		}
		if (conquer_2 == 3) {
			GUI.DrawTexture(cRating21, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating22, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating23, star, ScaleMode.StretchToFill);
		}
		
		if (conquer_3 == 1) {
			GUI.DrawTexture(cRating31, star, ScaleMode.StretchToFill);
		}
		if (conquer_3 == 2) {
			GUI.DrawTexture(cRating31, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating32, star, ScaleMode.StretchToFill);
		}
		if (conquer_3 == 3) {
			GUI.DrawTexture(cRating31, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating32, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating33, star, ScaleMode.StretchToFill);
		}
		
		if (conquer_4 == 1) {
			GUI.DrawTexture(cRating41, star, ScaleMode.StretchToFill);
		}
		if (conquer_4 == 2) {
			GUI.DrawTexture(cRating41, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating42, star, ScaleMode.StretchToFill);
		}
		if (conquer_4 == 3) {
			GUI.DrawTexture(cRating41, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating42, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating43, star, ScaleMode.StretchToFill);
		}
		
		if (conquer_5 == 1) {
			GUI.DrawTexture(cRating51, star, ScaleMode.StretchToFill);
		}
		if (conquer_5 == 2) {
			GUI.DrawTexture(cRating51, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating52, star, ScaleMode.StretchToFill);
		}
		if (conquer_5 == 3) {
			GUI.DrawTexture(cRating51, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating52, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating53, star, ScaleMode.StretchToFill);
		}
		
		if (conquer_6 == 1) {
			GUI.DrawTexture(cRating61, star, ScaleMode.StretchToFill);
		}
		if (conquer_6 == 2) {
			GUI.DrawTexture(cRating61, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating62, star, ScaleMode.StretchToFill);
		}
		if (conquer_6 == 3) {
			GUI.DrawTexture(cRating61, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating62, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating63, star, ScaleMode.StretchToFill);
		}
		
		if (conquer_7 == 1) {
			GUI.DrawTexture(cRating71, star, ScaleMode.StretchToFill);
		}
		if (conquer_7 == 2) {
			GUI.DrawTexture(cRating71, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating72, star, ScaleMode.StretchToFill);
		}
		if (conquer_7 == 3) {
			GUI.DrawTexture(cRating71, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating72, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating73, star, ScaleMode.StretchToFill);
		}
		
		if (conquer_8 == 1) {
			GUI.DrawTexture(cRating81, star, ScaleMode.StretchToFill);
		}
		if (conquer_8 == 2) {
			GUI.DrawTexture(cRating81, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating82, star, ScaleMode.StretchToFill);
		}
		if (conquer_8 == 3) {
			GUI.DrawTexture(cRating81, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating82, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating83, star, ScaleMode.StretchToFill);
		}
		
		if (conquer_9 == 1) {
			GUI.DrawTexture(cRating91, star, ScaleMode.StretchToFill);
		}
		if (conquer_9 == 2) {
			GUI.DrawTexture(cRating91, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating92, star, ScaleMode.StretchToFill);
		}
		if (conquer_9 == 3) {
			GUI.DrawTexture(cRating91, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating92, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating93, star, ScaleMode.StretchToFill);
		}
		
		if (conquer_10 == 1) {
			GUI.DrawTexture(cRating101, star, ScaleMode.StretchToFill);
		}
		if (conquer_10 == 2) {
			GUI.DrawTexture(cRating101, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating102, star, ScaleMode.StretchToFill);
		}
		if (conquer_10 == 3) {
			GUI.DrawTexture(cRating101, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating102, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating103, star, ScaleMode.StretchToFill);
		}
		
		// Grid 11 reads the cN_toycar keys. Any stored value other than 1, including the default
		// for a missing key, leaves the flag false.
		if (selectedScreen == 11) {
			// Any stored value other than 1 clears the flag, so flags never carry over from the
			// other stage.
			int toyCarCollected = CryptoPlayerPrefs.GetInt("c1_toycar");
			if (toyCarCollected == 1) {
				c1ToyCarCollected = true;
			}else c1ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("c2_toycar");
			if (toyCarCollected == 1) {
				c2ToyCarCollected = true;
			}else c2ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("c3_toycar");
			if (toyCarCollected == 1) {
				c3ToyCarCollected = true;
			}else c3ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("c4_toycar");
			if (toyCarCollected == 1) {
				c4ToyCarCollected = true;
			}else c4ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("c5_toycar");
			if (toyCarCollected == 1) {
				c5ToyCarCollected = true;
			}else c5ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("c6_toycar");
			if (toyCarCollected == 1) {
					c6ToyCarCollected = true;
			}else c6ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("c7_toycar");
			if (toyCarCollected == 1) {
					c7ToyCarCollected = true;
			}else c7ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("c8_toycar");
			if (toyCarCollected == 1) {
						c8ToyCarCollected = true;
			}else c8ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("c9_toycar");
			if (toyCarCollected == 1) {
						c9ToyCarCollected = true;
			}else c9ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("c10_toycar");
			if (toyCarCollected == 1) {
						c10ToyCarCollected = true;
			}else c10ToyCarCollected = false;
		}
		
		// Grid 50 reads the sN_toycar keys into the same c flags, so the badges follow whichever
		// of the two grids is on screen.
		if (selectedScreen == 50) {
			int toyCarCollected = CryptoPlayerPrefs.GetInt("s1_toycar");
			if (toyCarCollected == 1) {
				c1ToyCarCollected = true;
			}else c1ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("s2_toycar");
			if (toyCarCollected == 1) {
				c2ToyCarCollected = true;
			}else c2ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("s3_toycar");
			if (toyCarCollected == 1) {
				c3ToyCarCollected = true;
			}else c3ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("s4_toycar");
			if (toyCarCollected == 1) {
				c4ToyCarCollected = true;
			}else c4ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("s5_toycar");
			if (toyCarCollected == 1) {
				c5ToyCarCollected = true;
			}else c5ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("s6_toycar");
			if (toyCarCollected == 1) {
					c6ToyCarCollected = true;
			}else c6ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("s7_toycar");
			if (toyCarCollected == 1) {
					c7ToyCarCollected = true;
			}else c7ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("s8_toycar");
			if (toyCarCollected == 1) {
						c8ToyCarCollected = true;
			}else c8ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("s9_toycar");
			if (toyCarCollected == 1) {
						c9ToyCarCollected = true;
			}else c9ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("s10_toycar");
			if (toyCarCollected == 1) {
						c10ToyCarCollected = true;
			}else c10ToyCarCollected = false;
		}
	}
	
	/// <summary>
	/// Same as SetRatingsConquer for the city (1001) and canyon (1200) grids, using jumper and
	/// canyon keys.
	/// </summary>
	void SetRatingsCity () {
		
		// Refreshes the jumper total on every call, so the label and any later vehicle screen use
		// the latest value.
		earnedStars_jumper = CryptoPlayerPrefs.GetInt("earned_stars_jumper");
		earnedStarsJumper_string = earnedStars_jumper.ToString();
		// Only 1001 and 1200 load values. For any other screen id the jumper fields keep their
		// previous contents.
		if (selectedScreen == 1001) {
			jumper_1 = CryptoPlayerPrefs.GetInt("jumper_1");
			jumper_2 = CryptoPlayerPrefs.GetInt("jumper_2");
			jumper_3 = CryptoPlayerPrefs.GetInt("jumper_3");
			jumper_4 = CryptoPlayerPrefs.GetInt("jumper_4");
			jumper_5 = CryptoPlayerPrefs.GetInt("jumper_5");
			jumper_6 = CryptoPlayerPrefs.GetInt("jumper_6");
			jumper_7 = CryptoPlayerPrefs.GetInt("jumper_7");
			jumper_8 = CryptoPlayerPrefs.GetInt("jumper_8");
			jumper_9 = CryptoPlayerPrefs.GetInt("jumper_9");
			jumper_10 = CryptoPlayerPrefs.GetInt("jumper_10");
			
			jumperRecord = CryptoPlayerPrefs.GetInt("jumper_record");
		}else if (selectedScreen == 1200) {
			jumper_1 = CryptoPlayerPrefs.GetInt("canyon_1");
			jumper_2 = CryptoPlayerPrefs.GetInt("canyon_2");
			jumper_3 = CryptoPlayerPrefs.GetInt("canyon_3");
			jumper_4 = CryptoPlayerPrefs.GetInt("canyon_4");
			jumper_5 = CryptoPlayerPrefs.GetInt("canyon_5");
			jumper_6 = CryptoPlayerPrefs.GetInt("canyon_6");
			jumper_7 = CryptoPlayerPrefs.GetInt("canyon_7");
			jumper_8 = CryptoPlayerPrefs.GetInt("canyon_8");
			jumper_9 = CryptoPlayerPrefs.GetInt("canyon_9");
			jumper_10 = CryptoPlayerPrefs.GetInt("canyon_10");
			
			jumperRecord = CryptoPlayerPrefs.GetInt("canyon_record");
		}
		
		// This method uses an else-if chain for each tile. It gives the same result as the
		// separate ifs in the other two rating methods, one star per rating point for ratings 1 to
		// 3.
		if (jumper_1 == 1) {
			GUI.DrawTexture(cRating11, star, ScaleMode.StretchToFill);
		}else if (jumper_1 == 2) {
			GUI.DrawTexture(cRating11, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating12, star, ScaleMode.StretchToFill);
		}else if (jumper_1 == 3) {
			GUI.DrawTexture(cRating11, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating12, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating13, star, ScaleMode.StretchToFill);
		}
		
		if (jumper_2 == 1) {
			GUI.DrawTexture(cRating21, star, ScaleMode.StretchToFill);
		}else if (jumper_2 == 2) {
			GUI.DrawTexture(cRating21, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating22, star, ScaleMode.StretchToFill);
		}else if (jumper_2 == 3) {
			GUI.DrawTexture(cRating21, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating22, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating23, star, ScaleMode.StretchToFill);
		}
		
		if (jumper_3 == 1) {
			GUI.DrawTexture(cRating31, star, ScaleMode.StretchToFill);
		}else if (jumper_3 == 2) {
			GUI.DrawTexture(cRating31, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating32, star, ScaleMode.StretchToFill);
		}else if (jumper_3 == 3) {
			GUI.DrawTexture(cRating31, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating32, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating33, star, ScaleMode.StretchToFill);
		}
		
		if (jumper_4 == 1) {
			GUI.DrawTexture(cRating41, star, ScaleMode.StretchToFill);
		}else if (jumper_4 == 2) {
			GUI.DrawTexture(cRating41, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating42, star, ScaleMode.StretchToFill);
		}else if (jumper_4 == 3) {
			GUI.DrawTexture(cRating41, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating42, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating43, star, ScaleMode.StretchToFill);
		}
		
		if (jumper_5 == 1) {
			GUI.DrawTexture(cRating51, star, ScaleMode.StretchToFill);
		}else if (jumper_5 == 2) {
			GUI.DrawTexture(cRating51, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating52, star, ScaleMode.StretchToFill);
		}else if (jumper_5 == 3) {
			GUI.DrawTexture(cRating51, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating52, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating53, star, ScaleMode.StretchToFill);
		}
		
		if (jumper_6 == 1) {
			GUI.DrawTexture(cRating61, star, ScaleMode.StretchToFill);
		}else if (jumper_6 == 2) {
			GUI.DrawTexture(cRating61, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating62, star, ScaleMode.StretchToFill);
		}else if (jumper_6 == 3) {
			GUI.DrawTexture(cRating61, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating62, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating63, star, ScaleMode.StretchToFill);
		}
		
		if (jumper_7 == 1) {
			GUI.DrawTexture(cRating71, star, ScaleMode.StretchToFill);
		}else if (jumper_7 == 2) {
			GUI.DrawTexture(cRating71, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating72, star, ScaleMode.StretchToFill);
		}else if (jumper_7 == 3) {
			GUI.DrawTexture(cRating71, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating72, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating73, star, ScaleMode.StretchToFill);
		}
		
		if (jumper_8 == 1) {
			GUI.DrawTexture(cRating81, star, ScaleMode.StretchToFill);
		}else if (jumper_8 == 2) {
			GUI.DrawTexture(cRating81, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating82, star, ScaleMode.StretchToFill);
		}else if (jumper_8 == 3) {
			GUI.DrawTexture(cRating81, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating82, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating83, star, ScaleMode.StretchToFill);
		}
		
		if (jumper_9 == 1) {
			GUI.DrawTexture(cRating91, star, ScaleMode.StretchToFill);
		}else if (jumper_9 == 2) {
			GUI.DrawTexture(cRating91, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating92, star, ScaleMode.StretchToFill);
		}else if (jumper_9 == 3) {
			GUI.DrawTexture(cRating91, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating92, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating93, star, ScaleMode.StretchToFill);
		}
		
		if (jumper_10 == 1) {
			GUI.DrawTexture(cRating101, star, ScaleMode.StretchToFill);
		}else if (jumper_10 == 2) {
			GUI.DrawTexture(cRating101, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating102, star, ScaleMode.StretchToFill);
		}else if (jumper_10 == 3) {
			GUI.DrawTexture(cRating101, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating102, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating103, star, ScaleMode.StretchToFill);
		}
		
		// City flags come from the jN_toycar keys. The first value is also written to the Unity
		// console on every pass while the city grid is shown.
		if (selectedScreen == 1001) {
			int toyCarCollected = CryptoPlayerPrefs.GetInt("j1_toycar");
			Debug.Log (toyCarCollected);
			if (toyCarCollected == 1) {
				j1ToyCarCollected = true;
			}else j1ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("j2_toycar");
			if (toyCarCollected == 1) {
				j2ToyCarCollected = true;
			}else j2ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("j3_toycar");
			if (toyCarCollected == 1) {
				j3ToyCarCollected = true;
			}else j3ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("j4_toycar");
			if (toyCarCollected == 1) {
				j4ToyCarCollected = true;
			}else j4ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("j5_toycar");
			if (toyCarCollected == 1) {
				j5ToyCarCollected = true;
			}else j5ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("j6_toycar");
			if (toyCarCollected == 1) {
					j6ToyCarCollected = true;
			}else j6ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("j7_toycar");
			if (toyCarCollected == 1) {
					j7ToyCarCollected = true;
			}else j7ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("j8_toycar");
			if (toyCarCollected == 1) {
						j8ToyCarCollected = true;
			}else j8ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("j9_toycar");
			if (toyCarCollected == 1) {
						j9ToyCarCollected = true;
			}else j9ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("j10_toycar");
			if (toyCarCollected == 1) {
						j10ToyCarCollected = true;
			}else j10ToyCarCollected = false;
		}
		
		// Canyon flags come from the canyonN_toycar keys and land in the same j flags as the city
		// ones.
		if (selectedScreen == 1200) {
			int toyCarCollected = CryptoPlayerPrefs.GetInt("canyon1_toycar");
			if (toyCarCollected == 1) {
				j1ToyCarCollected = true;
			}else j1ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("canyon2_toycar");
			if (toyCarCollected == 1) {
				j2ToyCarCollected = true;
			}else j2ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("canyon3_toycar");
			if (toyCarCollected == 1) {
				j3ToyCarCollected = true;
			}else j3ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("canyon4_toycar");
			if (toyCarCollected == 1) {
				j4ToyCarCollected = true;
			}else j4ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("canyon5_toycar");
			if (toyCarCollected == 1) {
				j5ToyCarCollected = true;
			}else j5ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("canyon6_toycar");
			if (toyCarCollected == 1) {
					j6ToyCarCollected = true;
			}else j6ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("canyon7_toycar");
			if (toyCarCollected == 1) {
					j7ToyCarCollected = true;
			}else j7ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("canyon8_toycar");
			if (toyCarCollected == 1) {
						j8ToyCarCollected = true;
			}else j8ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("canyon9_toycar");
			if (toyCarCollected == 1) {
						j9ToyCarCollected = true;
			}else j9ToyCarCollected = false;
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("canyon10_toycar");
			if (toyCarCollected == 1) {
						j10ToyCarCollected = true;
			}else j10ToyCarCollected = false;
		}
	}
	
	/// <summary>
	/// Loads and draws delivery ratings and the record.
	/// </summary>
	void SetRatingsDelivery () {
		
		// It is only called from screen 10000 here, so the screen test below always passes.
		earnedStars_delivery = CryptoPlayerPrefs.GetInt("earned_stars_delivery");
		earnedStarsDelivery_string = earnedStars_delivery.ToString();
		if (selectedScreen == 10000) {
			delivery_1 = CryptoPlayerPrefs.GetInt("delivery_1");
			delivery_2 = CryptoPlayerPrefs.GetInt("delivery_2");
			delivery_3 = CryptoPlayerPrefs.GetInt("delivery_3");
			delivery_4 = CryptoPlayerPrefs.GetInt("delivery_4");
			delivery_5 = CryptoPlayerPrefs.GetInt("delivery_5");
			delivery_6 = CryptoPlayerPrefs.GetInt("delivery_6");
			delivery_7 = CryptoPlayerPrefs.GetInt("delivery_7");
			delivery_8 = CryptoPlayerPrefs.GetInt("delivery_8");
			delivery_9 = CryptoPlayerPrefs.GetInt("delivery_9");
			delivery_10 = CryptoPlayerPrefs.GetInt("delivery_10");
			
			deliveryRecord = CryptoPlayerPrefs.GetInt("delivery_record");
		}
		
		// Same slot mapping as the other rating methods: delivery_n fills slots n1 to n3. For
		// example, delivery_7 equal to 3 fills cRating71, cRating72 and cRating73.
		if (delivery_1 == 1) {
			GUI.DrawTexture(cRating11, star, ScaleMode.StretchToFill);
		}
		if (delivery_1 == 2) {
			GUI.DrawTexture(cRating11, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating12, star, ScaleMode.StretchToFill);
		}
		if (delivery_1 == 3) {
			GUI.DrawTexture(cRating11, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating12, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating13, star, ScaleMode.StretchToFill);
		}
		
		if (delivery_2 == 1) {
			GUI.DrawTexture(cRating21, star, ScaleMode.StretchToFill);
		}
		if (delivery_2 == 2) {
			GUI.DrawTexture(cRating21, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating22, star, ScaleMode.StretchToFill);
		}
		if (delivery_2 == 3) {
			GUI.DrawTexture(cRating21, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating22, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating23, star, ScaleMode.StretchToFill);
		}
		
		if (delivery_3 == 1) {
			GUI.DrawTexture(cRating31, star, ScaleMode.StretchToFill);
		}
		if (delivery_3 == 2) {
			GUI.DrawTexture(cRating31, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating32, star, ScaleMode.StretchToFill);
		}
		if (delivery_3 == 3) {
			GUI.DrawTexture(cRating31, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating32, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating33, star, ScaleMode.StretchToFill);
		}
		
		if (delivery_4 == 1) {
			GUI.DrawTexture(cRating41, star, ScaleMode.StretchToFill);
		}
		if (delivery_4 == 2) {
			GUI.DrawTexture(cRating41, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating42, star, ScaleMode.StretchToFill);
		}
		if (delivery_4 == 3) {
			GUI.DrawTexture(cRating41, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating42, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating43, star, ScaleMode.StretchToFill);
		}
		
		if (delivery_5 == 1) {
			GUI.DrawTexture(cRating51, star, ScaleMode.StretchToFill);
		}
		if (delivery_5 == 2) {
			GUI.DrawTexture(cRating51, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating52, star, ScaleMode.StretchToFill);
		}
		if (delivery_5 == 3) {
			GUI.DrawTexture(cRating51, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating52, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating53, star, ScaleMode.StretchToFill);
		}
		
		if (delivery_6 == 1) {
			GUI.DrawTexture(cRating61, star, ScaleMode.StretchToFill);
		}
		if (delivery_6 == 2) {
			GUI.DrawTexture(cRating61, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating62, star, ScaleMode.StretchToFill);
		}
		if (delivery_6 == 3) {
			GUI.DrawTexture(cRating61, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating62, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating63, star, ScaleMode.StretchToFill);
		}
		
		if (delivery_7 == 1) {
			GUI.DrawTexture(cRating71, star, ScaleMode.StretchToFill);
		}
		if (delivery_7 == 2) {
			GUI.DrawTexture(cRating71, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating72, star, ScaleMode.StretchToFill);
		}
		if (delivery_7 == 3) {
			GUI.DrawTexture(cRating71, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating72, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating73, star, ScaleMode.StretchToFill);
		}
		
		if (delivery_8 == 1) {
			GUI.DrawTexture(cRating81, star, ScaleMode.StretchToFill);
		}
		if (delivery_8 == 2) {
			GUI.DrawTexture(cRating81, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating82, star, ScaleMode.StretchToFill);
		}
		if (delivery_8 == 3) {
			GUI.DrawTexture(cRating81, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating82, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating83, star, ScaleMode.StretchToFill);
		}
		
		if (delivery_9 == 1) {
			GUI.DrawTexture(cRating91, star, ScaleMode.StretchToFill);
		}
		if (delivery_9 == 2) {
			GUI.DrawTexture(cRating91, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating92, star, ScaleMode.StretchToFill);
		}
		if (delivery_9 == 3) {
			GUI.DrawTexture(cRating91, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating92, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating93, star, ScaleMode.StretchToFill);
		}
		
		if (delivery_10 == 1) {
			GUI.DrawTexture(cRating101, star, ScaleMode.StretchToFill);
		}
		if (delivery_10 == 2) {
			GUI.DrawTexture(cRating101, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating102, star, ScaleMode.StretchToFill);
		}
		if (delivery_10 == 3) {
			GUI.DrawTexture(cRating101, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating102, star, ScaleMode.StretchToFill);
			GUI.DrawTexture(cRating103, star, ScaleMode.StretchToFill);
		}
		
		// Unlike the other modes, these flags are only ever set to true here, never cleared.
		if (selectedScreen == 10000) {
			// Keys are named deliveryN_toycar. A value of 1 sets the matching d flag.
			int toyCarCollected = CryptoPlayerPrefs.GetInt("delivery1_toycar");
			if (toyCarCollected == 1) {
				d1ToyCarCollected = true;
			}
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("delivery2_toycar");
			if (toyCarCollected == 1) {
				d2ToyCarCollected = true;
			}
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("delivery3_toycar");
			if (toyCarCollected == 1) {
				d3ToyCarCollected = true;
			}
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("delivery4_toycar");
			if (toyCarCollected == 1) {
				d4ToyCarCollected = true;
			}
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("delivery5_toycar");
			if (toyCarCollected == 1) {
				d5ToyCarCollected = true;
			}
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("delivery6_toycar");
			if (toyCarCollected == 1) {
					d6ToyCarCollected = true;
			}
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("delivery7_toycar");
			if (toyCarCollected == 1) {
					d7ToyCarCollected = true;
			}
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("delivery8_toycar");
			if (toyCarCollected == 1) {
						d8ToyCarCollected = true;
			}
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("delivery9_toycar");
			if (toyCarCollected == 1) {
						d9ToyCarCollected = true;
			}
			
			toyCarCollected = CryptoPlayerPrefs.GetInt("delivery10_toycar");
			if (toyCarCollected == 1) {
						d10ToyCarCollected = true;
			}
		}
	}
	
	/// <summary>
	/// A missing key means first launch: sound is stored as on and firstTime is flagged. Stored
	/// values other than 0 or 1 leave sounds unchanged.
	/// </summary>
	void CheckSettings () {
		// HasKey tells a first launch apart from a stored 0, because PlayerPrefs.GetInt returns 0
		// for a missing key.
		if (PlayerPrefs.HasKey ("sounds")) {
			int temp_sounds = PlayerPrefs.GetInt ("sounds");
			if (temp_sounds == 1) {
				sounds = true;
			}else if (temp_sounds == 0) {
				sounds = false;
			}
		}else{
			// Writing 1 here means every later call takes the HasKey branch, and firstTime is not
			// set again.
			PlayerPrefs.SetInt ("sounds", 1);
			sounds = true;
			firstTime = true;
		}
	}
	
	/// <summary>
	/// Maps encoded level ids to scene names. Snow ids 51-60 map to c_level11-20, and ids 101-110
	/// map to j_level1-10. An id with no match loads nothing and the menu stays as it is.
	/// </summary>
	void StartLevel () {
		// The checks are plain ifs with no early return. The ids are distinct, so at most one
		// LoadLevel call is made. Each name must be a scene included in the build for
		// Application.LoadLevel to load it.
		if (selectedLevel == 1) {
			Application.LoadLevel("c_level1");
		}
		if (selectedLevel == 2) {
			Application.LoadLevel("c_level2");
		}
		if (selectedLevel == 3) {
			Application.LoadLevel("c_level3");
		}
		if (selectedLevel == 4) {
			Application.LoadLevel("c_level4");
		}
		if (selectedLevel == 5) {
			Application.LoadLevel("c_level5");
		}
		if (selectedLevel == 6) {
			Application.LoadLevel("c_level6");
		}
		if (selectedLevel == 7) {
			Application.LoadLevel("c_level7");
		}
		if (selectedLevel == 8) {
			Application.LoadLevel("c_level8");
		}
		if (selectedLevel == 9) {
			Application.LoadLevel("c_level9");
		}
		if (selectedLevel == 10) {
			Application.LoadLevel("c_level10");
		}
		// Snow ids map by subtracting 40: 51 loads c_level11 and 60 loads c_level20.
		if (selectedLevel == 51) {
			Application.LoadLevel("c_level11");
		}
		if (selectedLevel == 52) {
			Application.LoadLevel("c_level12");
		}
		if (selectedLevel == 53) {
			Application.LoadLevel("c_level13");
		}
		if (selectedLevel == 54) {
			Application.LoadLevel("c_level14");
		}
		if (selectedLevel == 55) {
			Application.LoadLevel("c_level15");
		}
		if (selectedLevel == 56) {
			Application.LoadLevel("c_level16");
		}
		if (selectedLevel == 57) {
			Application.LoadLevel("c_level17");
		}
		if (selectedLevel == 58) {
			Application.LoadLevel("c_level18");
		}
		if (selectedLevel == 59) {
			Application.LoadLevel("c_level19");
		}
		if (selectedLevel == 60) {
			Application.LoadLevel("c_level20");
		}
		
		// Ids 101 to 110 map by subtracting 100: 101 loads j_level1.
		if (selectedLevel == 101) {
			Application.LoadLevel("j_level1");
		}
		if (selectedLevel == 102) {
			Application.LoadLevel("j_level2");
		}
		if (selectedLevel == 103) {
			Application.LoadLevel("j_level3");
		}
		if (selectedLevel == 104) {
			Application.LoadLevel("j_level4");
		}
		if (selectedLevel == 105) {
			Application.LoadLevel("j_level5");
		}
		if (selectedLevel == 106) {
			Application.LoadLevel("j_level6");
		}
		if (selectedLevel == 107) {
			Application.LoadLevel("j_level7");
		}
		if (selectedLevel == 108) {
			Application.LoadLevel("j_level8");
		}
		if (selectedLevel == 109) {
			Application.LoadLevel("j_level9");
		}
		if (selectedLevel == 110) {
			Application.LoadLevel("j_level10");
		}
		
		// City ids map by subtracting 1000: 1001 loads city1 and 1010 loads city10.
		if (selectedLevel == 1001) {
			Application.LoadLevel("city1");
		}
		if (selectedLevel == 1002) {
			Application.LoadLevel("city2");
		}
		if (selectedLevel == 1003) {
			Application.LoadLevel("city3");
		}
		if (selectedLevel == 1004) {
			Application.LoadLevel("city4");
		}
		if (selectedLevel == 1005) {
			Application.LoadLevel("city5");
		}
		if (selectedLevel == 1006) {
			Application.LoadLevel("city6");
		}
		if (selectedLevel == 1007) {
			Application.LoadLevel("city7");
		}
		if (selectedLevel == 1008) {
			Application.LoadLevel("city8");
		}
		if (selectedLevel == 1009) {
			Application.LoadLevel("city9");
		}
		if (selectedLevel == 1010) {
			Application.LoadLevel("city10");
		}
		
		// Canyon ids map by subtracting 1200: 1201 loads canyon1.
		if (selectedLevel == 1201) {
			Application.LoadLevel("canyon1");
		}
		if (selectedLevel == 1202) {
			Application.LoadLevel("canyon2");
		}
		if (selectedLevel == 1203) {
			Application.LoadLevel("canyon3");
		}
		if (selectedLevel == 1204) {
			Application.LoadLevel("canyon4");
		}
		if (selectedLevel == 1205) {
			Application.LoadLevel("canyon5");
		}
		if (selectedLevel == 1206) {
			Application.LoadLevel("canyon6");
		}
		if (selectedLevel == 1207) {
			Application.LoadLevel("canyon7");
		}
		if (selectedLevel == 1208) {
			Application.LoadLevel("canyon8");
		}
		if (selectedLevel == 1209) {
			Application.LoadLevel("canyon9");
		}
		if (selectedLevel == 1210) {
			Application.LoadLevel("canyon10");
		}
		
		// Delivery ids map by subtracting 10000: 10001 loads d_level1 and 10010 loads d_level10.
		if (selectedLevel == 10001) {
			Application.LoadLevel("d_level1");
		}
		if (selectedLevel == 10002) {
			Application.LoadLevel("d_level2");
		}
		if (selectedLevel == 10003) {
			Application.LoadLevel("d_level3");
		}
		if (selectedLevel == 10004) {
			Application.LoadLevel("d_level4");
		}
		if (selectedLevel == 10005) {
			Application.LoadLevel("d_level5");
		}
		if (selectedLevel == 10006) {
			Application.LoadLevel("d_level6");
		}
		if (selectedLevel == 10007) {
			Application.LoadLevel("d_level7");
		}
		if (selectedLevel == 10008) {
			Application.LoadLevel("d_level8");
		}
		if (selectedLevel == 10009) {
			Application.LoadLevel("d_level9");
		}
		if (selectedLevel == 10010) {
			Application.LoadLevel("d_level10");
		}
	}
}

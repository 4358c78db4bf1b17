/*
 * Drives the main menu from a fresh session: the loading screen, the sound toggle, the instruction
 * pages, quitting, stage unlocking, the level grid and vehicle choice. Navigation is checked
 * through Mainmenu1.selectedScreen, where Escape leads back to 1 and stage and level screens use
 * other numbers. Drawn textures and buttons are checked along with their rectangles. Star totals
 * and records are written to CryptoPlayerPrefs before the clicks that read them, so a test's setup
 * must come before the menu step that depends on it.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Screen positions of the three game buttons and of the left and right stage buttons, shared
	/// by the tests.
	/// </summary>
	const string Conquer = "click 230 250", Jumper = "click 470 250", Delivery = "click 710 250";
	const string LeftStage = "click 360 240", RightStage = "click 600 240";

	static Play Menu() { return new Play().Do("frames 10"); }
	static int Screen() { return Play.Get<Mainmenu1>("Mainmenu").selectedScreen; }
	/// <summary>
	/// Level tiles sit in two rows of five. Tile n is at x = 140 + 170 * ((n - 1) % 5), with y at
	/// 185 for tiles 1 to 5 and 355 after that. So Tile(4) clicks 650 185 and Tile(7) clicks 310
	/// 355.
	/// </summary>
	static string Tile(int n) { return "click " + (140 + 170 * ((n - 1) % 5)) + " " + (n <= 5 ? 185 : 355); }

	[Fact]
	public void StartShowsTheLoadingScreenThenTheMainMenu()
	{
		Play play = new Play();
		Assert.Equal("loading", Play.Scene);
		Assert.True(Play.Drawn("texture loadingScreen (0, 0, 960, 540)"));
		// The loading scene is still shown after four frames and has been replaced by mainmenu by
		// the eighth.
		play.Do("frames 4");
		Assert.Equal("loading", Play.Scene);
		play.Do("frames 4");
		Assert.Equal("mainmenu", Play.Scene);
		Assert.Contains("scene: mainmenu", play.Last);
		play.Do("frames 1");
		Assert.True(Play.Drawn("button conquer_button (120, 140, 220, 220)"));
		// A fresh start leaves conquer_record at 1.
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("conquer_record"));
		Play.NoErrors();
	}

	[Fact]
	public void SoundsButtonSwitchesTheSettingAndItsTexture()
	{
		Play play = Menu();
		Assert.Equal(1, PlayerPrefs.GetInt("sounds"));
		Assert.True(Play.Drawn("texture soundsOn_button"));
		play.Do("click 30 30");
		Assert.Equal(0, PlayerPrefs.GetInt("sounds"));
		Assert.True(Play.Drawn("texture soundsOff_button"));
		play.Do("click 30 30");
		Assert.Equal(1, PlayerPrefs.GetInt("sounds"));
		Assert.True(Play.Drawn("texture soundsOn_button"));
	}

	[Fact]
	public void InfoOpensThreeInstructionPages()
	{
		Play play = Menu().Do("click 130 40");
		Assert.True(Play.Drawn("texture instruction_1"));
		// While the instructions are open, a click at the Conquer position does not change the
		// screen, which stays at 1.
		play.Do(Conquer);
		Assert.Equal(1, Screen());
		play.Do("click 750 400");
		Assert.True(Play.Drawn("texture instruction_2"));
		play.Do("click 750 400");
		Assert.True(Play.Drawn("texture instruction_3"));
		// Past the third page, a click at 750 400 and then one at 550 400 bring back the first
		// page. A click at 200 400 closes the instructions.
		play.Do("click 750 400", "click 550 400");
		Assert.True(Play.Drawn("texture instruction_1"));
		play.Do("click 200 400");
		Assert.False(Play.Drawn("instruction_"));
		Assert.True(Play.Drawn("button conquer_button"));
	}

	[Fact]
	public void EscapeReturnsToTheMainMenuFromEverySubScreen()
	{
		// Fifteen stars in each game unlock both right-hand stages, so every route below reaches a
		// screen other than 1 before Escape.
		CryptoPlayerPrefs.SetInt("earned_stars", 15);
		CryptoPlayerPrefs.SetInt("earned_stars_jumper", 15);
		Play play = Menu();
		string[][] routes = {
			new[] { Conquer }, new[] { Conquer, LeftStage }, new[] { Conquer, RightStage },
			new[] { Jumper }, new[] { Jumper, LeftStage }, new[] { Jumper, RightStage },
			new[] { Delivery }, new[] { Conquer, LeftStage, Tile(1) },
		};
		foreach (string[] route in routes)
		{
			play.Do(route);
			Assert.NotEqual(1, Screen());
			play.Do("key Escape");
			Assert.Equal(1, Screen());
		}
	}

	[Fact]
	public void QuitButtonEndsPlay()
	{
		Play play = Menu().Do("click 920 35");
		Assert.True(play.Session.Quit);
		Assert.Contains("quit", play.Last);
	}

	[Fact]
	public void SecondStagesOpenAtFifteenStars()
	{
		// Fourteen stars leave the second stages locked, and the right stage opens screen 10 for
		// conquer and 1000 for jumper. With fifteen stars it opens 50 and 1200 instead.
		CryptoPlayerPrefs.SetInt("earned_stars", 14);
		CryptoPlayerPrefs.SetInt("earned_stars_jumper", 14);
		Play play = Menu().Do(Conquer);
		Assert.True(Play.Drawn("button rocky_mountain") && Play.Drawn("button snow_locked"));
		play.Do(RightStage);
		Assert.Equal(10, Screen());
		play.Do("key Escape", Jumper);
		Assert.True(Play.Drawn("button city") && Play.Drawn("button canyon_locked"));
		play.Do(RightStage);
		Assert.Equal(1000, Screen());

		CryptoPlayerPrefs.SetInt("earned_stars", 15);
		CryptoPlayerPrefs.SetInt("earned_stars_jumper", 15);
		play.Do("key Escape", Conquer, RightStage);
		Assert.Equal(50, Screen());
		play.Do("key Escape", Jumper, RightStage);
		Assert.Equal(1200, Screen());
		play.Do("key Escape", Delivery);
		Assert.Equal(10000, Screen());
		Assert.True(Play.Drawn("button stage1 (65, 110, 150, 150)"));
	}

	[Fact]
	public void LevelGridShowsRecordStarsToyCarsAndTotal()
	{
		Play play = Menu();
		// A record of 3 shows stages 1 to 3 as buttons and stage 4 as a locked texture. The saved
		// per-level stars and the toy car flag decide which star and toy car textures appear at
		// each tile.
		CryptoPlayerPrefs.SetInt("conquer_record", 3);
		CryptoPlayerPrefs.SetInt("conquer_1", 2);
		CryptoPlayerPrefs.SetInt("conquer_2", 3);
		CryptoPlayerPrefs.SetInt("c2_toycar", 1);
		CryptoPlayerPrefs.SetInt("earned_stars", 5);
		play.Do(Conquer, LeftStage);
		Assert.True(Play.Drawn("button stage3 (405, 110, 150, 150)"));
		Assert.True(Play.Drawn("texture stage_locked (575, 110, 150, 150)"));
		Assert.False(Play.Drawn("button stage4"));
		Assert.Equal(6, Play.Stars());
		Assert.True(Play.Drawn("texture star (335, 250, 35, 35)"));
		Assert.False(Play.Drawn("texture star (165, 250, 35, 35)"));
		Assert.True(Play.Drawn("texture toycar (246, 210, 65, 30)"));
		Assert.False(Play.Drawn("texture toycar (77, 210, 65, 30)"));
		Assert.True(Play.Drawn("label \"5\""));
		// Clicking the fourth tile's position still moves the screen to 11.
		play.Do(Tile(4));
		Assert.Equal(11, Screen());
	}

	[Fact]
	public void ChoosingAVehicleStartsTheLevel()
	{
		Play play = Menu().Do(Conquer, LeftStage, Tile(1), "click 240 240", "frames 1");
		Assert.Equal("c_level1", Play.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Assert.Equal("ConquerTruck", CryptoPlayerPrefs.GetString("valittuAuto"));

		CryptoPlayerPrefs.SetInt("earned_stars", 30);
		CryptoPlayerPrefs.SetInt("snow_record", 3);
		// With snow_record at 3, the third snow tile opens the vehicle choice. A click at 720 240
		// stays in mainmenu, and 480 240 starts c_level13 as Level 53 with ConquerArmyTruck.
		play.Do("load mainmenu", "frames 1", Conquer, RightStage, Tile(3), "click 720 240");
		Assert.Equal("mainmenu", Play.Scene);
		play.Do("click 480 240");
		Assert.Equal("c_level13", Play.Scene);
		Assert.Equal(53, PlayerPrefs.GetInt("Level"));
		Assert.Equal("ConquerArmyTruck", CryptoPlayerPrefs.GetString("valittuAuto"));

		CryptoPlayerPrefs.SetInt("jumper_record", 2);
		CryptoPlayerPrefs.SetInt("earned_stars_jumper", 40);
		play.Do("load mainmenu", "frames 1", Jumper, LeftStage, Tile(2), "click 720 240");
		Assert.Equal("city2", Play.Scene);
		Assert.Equal(1002, PlayerPrefs.GetInt("Level"));
		Assert.Equal("Motorcycle", CryptoPlayerPrefs.GetString("valittuAuto"));

		play.Do("load mainmenu", "frames 1", Jumper, RightStage, Tile(1), "click 240 240");
		Assert.Equal("canyon1", Play.Scene);
		Assert.Equal(1201, PlayerPrefs.GetInt("Level"));
		Assert.Equal("Car", CryptoPlayerPrefs.GetString("valittuAuto"));

		CryptoPlayerPrefs.SetInt("delivery_record", 2);
		// Delivery tiles load the level directly without a vehicle click and store ConquerTruck.
		play.Do("load mainmenu", "frames 1", Delivery, Tile(2));
		Assert.Equal("d_level2", Play.Scene);
		Assert.Equal(10002, PlayerPrefs.GetInt("Level"));
		Assert.Equal("ConquerTruck", CryptoPlayerPrefs.GetString("valittuAuto"));
	}
}

/*
 * Drives the delivery levels with typed input commands and checks the tutorial, camera framing,
 * drawing, driving, box failures and the goal screen. Each test opens a level through Levels.Open,
 * which stores Level and the vehicle before the scene loads. The test then sends clicks, drags,
 * triggers and frame steps and reads back PlayerPrefs, CryptoPlayerPrefs, components and drawn
 * textures. Many checks depend on keys written by one step and read by a later frame, so the order
 * of commands inside a test matters.
 */
using UnityEngine;
using Xunit;

public class DeliveryTests
{
	/// <summary>
	/// Screen positions of the drive, restart and tutorial continue buttons, shared by every test
	/// here.
	/// </summary>
	const string Drive = "click 255 50", Restart = "click 85 50", Continue = "click 775 345";

	/// <summary>
	/// Subtracts 10000 from the level number to get the scene, so 10003 opens d_level3. It presets
	/// the tutorial key so the help pages are skipped.
	/// </summary>
	static Play Level(int level = 10001)
	{
		return Levels.Open("d_level" + (level - 10000), level, "ConquerTruck", "delivery_ohje");
	}

	[Fact]
	public void TutorialShowsTwoPagesBeforeTheButtons()
	{
		// A null tutorial key leaves delivery_ohje unset, so both help pages show and the game
		// buttons stay hidden until the second one is dismissed.
		Play play = Levels.Open("d_level1", 10001, "ConquerTruck", null);
		Assert.True(Play.Drawn("texture ohje1"));
		Assert.False(Play.Drawn("restart_button") || Play.Drawn("pauseButton"));
		play.Do(Continue);
		Assert.True(Play.Drawn("texture ohje2"));
		play.Do(Continue);
		Assert.Equal(1, PlayerPrefs.GetInt("delivery_ohje"));
		Assert.True(Play.Drawn("texture restart_button") && Play.Drawn("button pauseButton"));
		Assert.Equal(new Vector3(45f, 0f, -10f), Camera.main.transform.position);
		play.Do("frames 70", "click 240 135");
		Assert.Equal(new Vector3(21f, 13.5f, -10f), Camera.main.transform.position);
		Play.NoErrors();
	}

	[Fact]
	public void FirstClickFramesTheCameraAndEnablesTheRail()
	{
		Play play = Level();
		TronRail rail = Play.Get<TronRail>("Main Camera");
		// The rail stays disabled through 70 frames. Only the first click enables it and zooms the
		// camera from 27 to 11.5.
		play.Do("frames 70");
		Assert.False(rail.enabled);
		Assert.Equal(27f, Camera.main.orthographicSize);

		play.Do("click 240 135");
		Assert.True(rail.enabled);
		Assert.Equal(11.5f, Camera.main.orthographicSize);
		Assert.Equal(new Vector3(21f, 13.5f, -10f), Camera.main.transform.position);
		Assert.Equal(0, PlayerPrefs.GetInt("Ground"));
		play.Do("drag 100 270 652 270");
		Assert.Equal(23, PlayerPrefs.GetInt("Ground"));
	}

	[Fact]
	public void DriveStartsTheRailAndRestartReloads()
	{
		Play play = Level(10003).Do(Drive);
		Assert.True(Play.Get<TronRail>("Main Camera").driving);
		Assert.Equal(1, PlayerPrefs.GetInt("drivingMode"));
		// Wheel spin builds across steps: the arrow gives -8000/60, and the touch at 70 430 then
		// lifts it to -4000/60.
		play.Do("key RightArrow", "frames 1");
		Assert.Equal(-8000f / 60f, Levels.Spin("Truck_backWheel"), 3);
		play.Do("touch 70 430");
		Assert.Equal(-4000f / 60f, Levels.Spin("Truck_backWheel"), 3);
		// Restart reloads the same scene and drops drivingMode back to 0.
		play.Do(Restart);
		Assert.Equal("d_level3", Play.Scene);
		Assert.Equal(0, PlayerPrefs.GetInt("drivingMode"));
		Play.NoErrors();
	}

	[Fact]
	public void ABoxInTheZoneFailsTheLevel()
	{
		Play play = Level(10002).Do(Drive, "trigger BoxActivator_normal box2_trailer");
		Assert.True(Play.Get<BoxCollision>("box2_trailer").boxCollision);
		Assert.True(Play.Get<DeliveryComplete>("GoalArea").levelFailed);
		Assert.Equal(0, PlayerPrefs.GetInt("drivingMode"));
		play.Do("frames 1");
		Assert.True(Play.Drawn("texture levelfailed_text"));
		// On the failed screen, the left button reloads the current scene with Level unchanged and
		// the right button leads to mainmenu.
		play.Do("click 330 350");
		Assert.Equal("d_level2", Play.Scene);
		Assert.Equal(10002, PlayerPrefs.GetInt("Level"));
		play.Do("trigger BoxActivator_normal box4", "frames 1", "click 600 350");
		Assert.Equal("mainmenu", Play.Scene);
	}

	[Fact]
	public void AnArmedBoxStopsDrivingWhenItCollides()
	{
		// A collision before boxCollision is set leaves driving on. Once the flag is set, the same
		// collision stops driving but does not mark the level failed.
		Play play = Level().Do(Drive, "collide box1 Truck");
		Assert.Equal(1, PlayerPrefs.GetInt("drivingMode"));
		Play.Get<BoxCollision>("box1").boxCollision = true;
		play.Do("collide box1 Truck");
		Assert.Equal(0, PlayerPrefs.GetInt("drivingMode"));
		Assert.False(Play.Get<DeliveryComplete>("GoalArea").levelFailed);
	}

	[Fact]
	public void TheLevelFailKeyShowsTheFailedScreen()
	{
		Play play = Level().Do(Drive);
		PlayerPrefs.SetInt("level_fail", 1);
		play.Do("frames 1");
		Assert.True(Play.Get<DeliveryComplete>("GoalArea").levelFailed);
		Assert.True(Play.Drawn("texture levelfailed_text"));
		Assert.Equal(0, PlayerPrefs.GetInt("drivingMode"));
	}

	[Fact]
	public void ReachingTheGoalSavesStarsRecordAndToyCar()
	{
		// A box touching the ToyCar leaves it active. Only the Truck collects it, and
		// delivery1_toycar is saved once the goal is reached.
		Play play = Level().Do(Drive, "trigger ToyCar box1");
		Assert.True(Play.Object("ToyCar").activeSelf);
		play.Do("trigger ToyCar Truck");
		// Ground is set just before the goal, so the rating reads 300, which gives three stars on
		// level 1.
		PlayerPrefs.SetInt("Ground", 300);
		play.Do("trigger GoalArea Truck");
		Assert.False(Play.Get<CarMovement>("Truck").GameIsOn);
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("delivery1_toycar"));
		play.Do("frames 1");
		Assert.Equal(3, Play.Stars());
		Assert.Equal(3, CryptoPlayerPrefs.GetInt("delivery_1"));
		Assert.Equal(2, CryptoPlayerPrefs.GetInt("delivery_record"));
		Assert.Equal(3, CryptoPlayerPrefs.GetInt("earned_stars_delivery"));
		play.Do("click 785 400");
		Assert.Equal("d_level2", Play.Scene);
		Assert.Equal(10002, PlayerPrefs.GetInt("Level"));
		Play.NoErrors();
	}

	/// <summary>
	/// Each row pairs a level and a Ground value with the stars expected. On level 1, 349 gives two
	/// and 350 gives one, while level 4 still gives three at 350, so the limits differ by level.
	/// </summary>
	[Theory]
	[InlineData(10001, 349, 2)]
	[InlineData(10001, 350, 1)]
	[InlineData(10004, 350, 3)]
	[InlineData(10006, 449, 2)]
	public void RatingFollowsTheGroupsLimits(int level, int ground, int stars)
	{
		Play play = Level(level);
		PlayerPrefs.SetInt("Ground", ground);
		play.Do("trigger GoalArea Truck", "frames 1");
		Assert.Equal(stars, Play.Stars());
	}

	[Fact]
	public void LastLevelHasNoNextAndKeepsABetterRecord()
	{
		Play play = Level(10010);
		// Improving a stored 2 to 3 adds only the gain to the total, so 12 becomes 13, and the
		// record becomes 11.
		CryptoPlayerPrefs.SetInt("delivery_10", 2);
		CryptoPlayerPrefs.SetInt("earned_stars_delivery", 12);
		PlayerPrefs.SetInt("Ground", 340);
		play.Do("trigger GoalArea Truck", "frames 1");
		Assert.False(Play.Drawn("button_nextlevel"));
		Assert.Equal(3, CryptoPlayerPrefs.GetInt("delivery_10"));
		Assert.Equal(13, CryptoPlayerPrefs.GetInt("earned_stars_delivery"));
		Assert.Equal(11, CryptoPlayerPrefs.GetInt("delivery_record"));
		// With no next button, the click at 785 400 leaves d_level10 loaded. The click at 480 400
		// replays it, and 170 400 leaves for mainmenu.
		play.Do("click 785 400");
		Assert.Equal("d_level10", Play.Scene);
		play.Do("click 480 400");
		Assert.Equal("d_level10", Play.Scene);
		play.Do("trigger GoalArea Truck", "frames 1", "click 170 400");
		Assert.Equal("mainmenu", Play.Scene);
	}
}

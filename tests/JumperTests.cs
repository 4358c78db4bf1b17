/*
 * Exercises the jumper city and canyon levels: vehicle choice, the tutorial, drawing the ground,
 * driving, wheel torques, speed caps, engine sound, the goal and the chasm failure. Levels.Open
 * stores Level, the chosen vehicle and the jumper_ohje key before it loads the named scene, so the
 * scene and the level number are passed separately. Tests then send commands through Play and read
 * results from PlayerPrefs, CryptoPlayerPrefs, components and drawn textures. Often each step
 * builds on the effects of the one before.
 */
using UnityEngine;
using Xunit;

public class JumperTests
{
	const string Drive = "click 255 50", Restart = "click 85 50", Continue = "click 775 345";

	/// <summary>
	/// The defaults open city1 as level 1001 with Car. The scene name is not derived from the
	/// level, so callers that change one must pass both.
	/// </summary>
	static Play Level(int level = 1001, string scene = "city1", string car = "Car")
	{
		return Levels.Open(scene, level, car, "jumper_ohje");
	}

	[Fact]
	public void ChosenCarIsActivated()
	{
		// Choosing SportsCar activates the object named SportCar and leaves Car and Motorcycle
		// inactive.
		Level(1001, "city1", "SportsCar");
		Assert.True(Play.Object("SportCar").activeSelf);
		Assert.False(Play.Object("Car").activeSelf || Play.Object("Motorcycle").activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("sc"));
		Play.NoErrors();
	}

	[Fact]
	public void TutorialShowsTwoPagesBeforeTheButtons()
	{
		Play play = Levels.Open("city1", 1001, "Car", null);
		Assert.True(Play.Drawn("texture ohje1"));
		Assert.False(Play.Drawn("restart_button") || Play.Drawn("pauseButton"));
		play.Do(Continue);
		Assert.True(Play.Drawn("texture ohje2"));
		play.Do(Continue);
		Assert.Equal(1, PlayerPrefs.GetInt("jumper_ohje"));
		Assert.True(Play.Drawn("texture restart_button") && Play.Drawn("texture drive_button") && Play.Drawn("button pauseButton"));
	}

	[Fact]
	public void DrawingSetsGroundUntilDrive()
	{
		Play play = Level().Do("drag 100 300 405 300");
		Assert.Equal(30, PlayerPrefs.GetInt("Ground"));
		// Once Drive is pressed, a second drag leaves Ground at 30 rather than adding to it or
		// resetting it.
		play.Do(Drive, "drag 100 300 405 300");
		Assert.Equal(30, PlayerPrefs.GetInt("Ground"));
	}

	[Fact]
	public void DriveStartsAndRestartReloadsTheStage()
	{
		Play play = Level(1003, "city3").Do(Drive);
		Assert.True(Play.Get<TronRail_city>("Main Camera").driving);
		Assert.True(Play.Get<SmoothFollow2D>("Main Camera").enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("drivingMode"));
		Assert.Equal(new Vector3(3.8f, 1.86f, -10f), Camera.main.transform.position);
		Assert.Equal(6.18f, Camera.main.orthographicSize);
		play.Do(Restart);
		Assert.Equal("city3", Play.Scene);

		// A canyon level restarts into its own scene and keeps Level at 1205.
		play = Level(1205, "canyon5").Do(Restart);
		Assert.Equal("canyon5", Play.Scene);
		Assert.Equal(1205, PlayerPrefs.GetInt("Level"));
	}

	[Theory]
	[InlineData("Car", "Car", 13000f, 15000f)]
	[InlineData("SportsCar", "SportCar", 17000f, 19000f)]
	[InlineData("Motorcycle", "Motorcycle", 14000f, 16000f)]
	public void EachCarTurnsItsWheelsWithItsOwnTorque(string choice, string car, float front, float back)
	{
		// Each row gives the choice, the object name prefix, and the front and back torques the
		// wheels are expected to show after one frame.
		Play play = Level(1001, "city1", choice).Do(Drive, "key RightArrow", "frames 1");
		Assert.Equal(-front / 60f, Levels.Spin(car + "_frontWheel"), 2);
		Assert.Equal(-back / 60f, Levels.Spin(car + "_backWheel"), 2);
		play.Do("key LeftArrow", "frames 1");
		// Expected spins build across steps. For Car, with a back torque of 15000, right gives
		// -15000/60 and left adds 8000/60 to reach -7000/60. The touch at 880 430 subtracts
		// 15000/60 to reach -22000/60, and the touch at 70 430 adds 8000/60 to reach -14000/60.
		Assert.Equal((8000f - back) / 60f, Levels.Spin(car + "_backWheel"), 2);
		play.Do("touch 880 430");
		Assert.Equal((8000f - 2 * back) / 60f, Levels.Spin(car + "_backWheel"), 2);
		play.Do("touch 70 430");
		Assert.Equal((16000f - 2 * back) / 60f, Levels.Spin(car + "_backWheel"), 2);
		Play.NoErrors();
	}

	[Fact]
	public void SpeedCapsAndEngineSound()
	{
		Play play = Level();
		Assert.False(Play.Get<AudioSource>("Car").isPlaying);
		play.Do(Drive, "frames 1");
		Assert.True(Play.Get<AudioSource>("Car").isPlaying);
		// Car's horizontal velocity is clamped to 8 in both directions, while the SportCar keeps a
		// velocity of 10.
		play.Do("velocity Car 10 0", "frames 1");
		Assert.Equal(8f, Play.Get<Rigidbody2D>("Car").velocity.x, 3);
		play.Do("velocity Car -10 0", "frames 1");
		Assert.Equal(-8f, Play.Get<Rigidbody2D>("Car").velocity.x, 3);

		play = Level(1001, "city1", "SportsCar").Do(Drive, "frames 1", "velocity SportCar 10 0", "frames 1");
		Assert.Equal(10f, Play.Get<Rigidbody2D>("SportCar").velocity.x, 3);

		// With sounds off, a freshly loaded level does not start the engine sound when Drive is
		// pressed.
		PlayerPrefs.SetInt("sounds", 0);
		play.Do("load city1", "frames 1", Drive, "frames 1");
		Assert.False(Play.Get<AudioSource>("SportCar").isPlaying);
	}

	[Fact]
	public void ReachingTheGoalStopsTheCarAndSavesProgress()
	{
		Play play = Level().Do("drag 100 300 355 300", Drive);
		// The driven Car touches the ToyCar. A goal trigger from the inactive SportCar leaves the
		// game running.
		play.Do("trigger ToyCar Car", "trigger GoalArea SportCar");
		Assert.True(Play.Get<CityCar>("Car").GameIsOn);
		// After the goal, the next frame clears the held gas flag and returns the pitch to 1, and
		// the level buttons and gas pedal are hidden.
		play.Do("key RightArrow", "trigger GoalArea Car");
		Assert.False(Play.Get<CityCar>("Car").GameIsOn);
		Assert.Equal(1, PlayerPrefs.GetInt("levelComplete"));
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("j1_toycar"));
		play.Do("frames 1");
		Assert.False(Play.Get<CityCar>("Car").kaasuEteen);
		Assert.Equal(1f, Play.Get<AudioSource>("Car").pitch);
		Assert.Equal(3, Play.Stars());
		Assert.Equal(3, CryptoPlayerPrefs.GetInt("jumper_1"));
		Assert.Equal(2, CryptoPlayerPrefs.GetInt("jumper_record"));
		Assert.Equal(3, CryptoPlayerPrefs.GetInt("earned_stars_jumper"));
		Assert.False(Play.Drawn("restart_button"));
		Assert.False(Play.Get<GUITexture>("GasPedal").enabled);
		play.Do("click 785 400");
		Assert.Equal("city2", Play.Scene);
		Assert.Equal(1002, PlayerPrefs.GetInt("Level"));
		Play.NoErrors();
	}

	[Fact]
	public void RatingUsesTheLevelsLimitAndKeepsTheBest()
	{
		Play play = Level(1210, "canyon10");
		// A stored 3 is kept and the total stays at 17, even though this run earns only two stars.
		// canyon_record still becomes 11.
		CryptoPlayerPrefs.SetInt("canyon_10", 3);
		CryptoPlayerPrefs.SetInt("earned_stars_jumper", 17);
		PlayerPrefs.SetInt("Ground", 11);
		play.Do("trigger GoalArea Car", "frames 1");
		Assert.Equal(2, Play.Stars());
		Assert.Equal(3, CryptoPlayerPrefs.GetInt("canyon_10"));
		Assert.Equal(17, CryptoPlayerPrefs.GetInt("earned_stars_jumper"));
		Assert.Equal(11, CryptoPlayerPrefs.GetInt("canyon_record"));
		Assert.False(Play.Drawn("button_nextlevel"));
		play.Do("click 480 400");
		Assert.Equal("canyon10", Play.Scene);
		play.Do("trigger GoalArea Car", "frames 1", "click 170 400");
		Assert.Equal("mainmenu", Play.Scene);
	}

	[Fact]
	public void FallingIntoTheChasmFailsTheLevel()
	{
		// Touching Rotko turns off camera following, sets level_fail and plays its sound. The
		// failed screen appears on the next frame.
		Play play = Level(1202, "canyon2").Do(Drive, "trigger Rotko Car");
		Assert.False(Play.Get<SmoothFollow2D>("Main Camera").enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("level_fail"));
		Assert.True(Play.Get<AudioSource>("Rotko").isPlaying);
		play.Do("frames 1");
		Assert.True(Play.Drawn("texture levelfailed_text"));
		Assert.False(Play.Drawn("restart_button"));
		// With sounds off, the second fall in the reloaded scene does not play the Rotko sound.
		PlayerPrefs.SetInt("sounds", 0);
		play.Do("click 330 350");
		Assert.Equal("canyon2", Play.Scene);
		Assert.Equal(1202, PlayerPrefs.GetInt("Level"));
		play.Do("trigger Rotko Car");
		Assert.False(Play.Get<AudioSource>("Rotko").isPlaying);
		play.Do("frames 1", "click 600 350");
		Assert.Equal("mainmenu", Play.Scene);
	}
}

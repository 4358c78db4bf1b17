/*
 * Opens Conquer levels, plays them through command strings and checks scene objects, saved
 * preferences and what each Repaint drew. Each test opens a scene with Level or Levels.Open and
 * passes commands to Play.Do: clicks, touches, drags, key presses, triggers, collisions,
 * velocities, scene loads and frame counts. It then reads the results back through Play.Object,
 * Play.Get, Play.Drawn, Play.Stars, PlayerPrefs and CryptoPlayerPrefs. The strings given to
 * Play.Drawn follow the kind, name and rect form that GUI records on Repaint.
 */
using UnityEngine;
using Xunit;

public class ConquerTests
{
	/// <summary>
	/// Click and touch commands for the on-screen buttons and pedals; if a button moves in the
	/// game, its coordinates must change here too.
	/// </summary>
	const string Drive = "click 255 50", Restart = "click 85 50", Continue = "click 775 345";
	const string Gas = "touch 880 430", Brake = "touch 70 430";
	const string Next = "click 785 400", Again = "click 480 400", ToMenu = "click 170 400";

	/// <summary>
	/// Passes "conquer_ohje" as the tutorial key; the tutorial test passes null instead and gets
	/// the two tutorial pages.
	/// </summary>
	static Play Level(int level = 1, string scene = "c_level1", string truck = "ConquerTruck")
	{
		return Levels.Open(scene, level, truck, "conquer_ohje");
	}

	[Fact]
	public void ChosenTruckIsActivatedAndFollowedAfterDrive()
	{
		Play play = Level(1, "c_level1", "ConquerArmyTruck");
		Assert.True(Play.Object("ArmyTruck").activeSelf);
		Assert.False(Play.Object("Truck").activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("sc"));
		SmoothFollow2D follow = Play.Get<SmoothFollow2D>("Main Camera");
		Assert.False(follow.enabled);
		play.Do(Drive);
		Assert.True(follow.enabled);
		Assert.Same(Play.Object("ArmyTruck").transform, follow.target);
		play.Do("velocity ArmyTruck 8 6", "frames 2");
		// Setting (8, 6) and running two frames leaves (5, 6): only the horizontal speed is
		// reduced. Vector2 has no == here, so Assert.Equal compares the fields exactly.
		Assert.Equal(new Vector2(5f, 6f), Play.Get<Rigidbody2D>("ArmyTruck").velocity);
		play.Do("frames 120");
		Assert.InRange(Play.Object("Main Camera").transform.position.x, 12f, 14f);
		Play.NoErrors();
	}

	[Fact]
	public void TutorialShowsTwoPagesOnTheFirstPlayOnly()
	{
		Play play = Levels.Open("c_level1", 1, "ConquerTruck", null);
		Assert.True(Play.Drawn("texture ohje1"));
		Assert.False(Play.Drawn("restart_button") || Play.Drawn("pauseButton"));
		play.Do(Continue);
		Assert.True(Play.Drawn("texture ohje2"));
		// The tutorial key stays 0 after the first page and becomes 1 only after the second
		// Continue.
		Assert.Equal(0, PlayerPrefs.GetInt("conquer_ohje"));
		play.Do(Continue);
		Assert.Equal(1, PlayerPrefs.GetInt("conquer_ohje"));
		Assert.False(Play.Drawn("ohje"));
		Assert.True(Play.Drawn("texture restart_button") && Play.Drawn("texture drive_button") && Play.Drawn("button pauseButton"));
		// Loading the scene again with the key now at 1 shows no tutorial page.
		play.Do("load c_level1", "frames 1");
		Assert.False(Play.Drawn("ohje"));
		Play.NoErrors();
	}

	[Fact]
	public void DrawingFollowsTheRailLengthUntilDrive()
	{
		Play play = Level();
		Assert.Equal(0, PlayerPrefs.GetInt("Ground"));
		// About ten pixels of drag add one to Ground: the 905-pixel horizontal drag gives 90, and
		// the 110-pixel vertical drag below adds 11, giving 101.
		play.Do("drag 0 300 905 300 30");
		Assert.Equal(90, PlayerPrefs.GetInt("Ground"));
		play.Do("drag 400 100 400 210");
		Assert.Equal(101, PlayerPrefs.GetInt("Ground"));
		// Once Drive is pressed, drawing no longer changes Ground.
		play.Do(Drive, "drag 0 300 905 300");
		Assert.Equal(101, PlayerPrefs.GetInt("Ground"));
	}

	[Fact]
	public void DriveFramesTheTruckAndRestartReloadsTheLevel()
	{
		Play play = Level();
		play.Do(Drive);
		Assert.True(Play.Get<TronRail>("Main Camera").driving);
		Assert.Equal(1, PlayerPrefs.GetInt("drivingMode"));
		Camera camera = Camera.main;
		Assert.Equal(6.18f, camera.orthographicSize);
		Assert.Equal(new Vector3(3.8f, 1.86f, -10f), camera.transform.position);
		Assert.False(Play.Drawn("drive_button"));

		play.Do(Restart, "frames 1");
		Assert.Equal("c_level1", Play.Scene);
		Assert.Equal(0, PlayerPrefs.GetInt("drivingMode"));
		Assert.False(Play.Get<TronRail>("Main Camera").driving);

		// Restart reloads the level's own scene: level 53 stays on c_level13.
		Level(53, "c_level13").Do(Restart);
		Assert.Equal("c_level13", Play.Scene);
	}

	[Fact]
	public void ArrowsAndPedalsTurnTheWheelsWhileDriving()
	{
		Play play = Level();
		// Before Drive, arrow keys give no spin and the pedals stay disabled.
		play.Do("key RightArrow 2");
		Assert.Equal(0f, Levels.Spin("Truck_backWheel"));
		Assert.False(Play.Get<GUITexture>("GasPedal").enabled);

		// Each press applies its torque once; the next frame's physics step turns it into spin.
		play.Do(Drive, "key RightArrow");
		Assert.Equal(1.2f, Play.Get<AudioSource>("Truck").pitch);
		Assert.True(Play.Get<ParticleSystem>("Truck_dust_front").isPlaying);
		play.Do("frames 1");
		Assert.Equal(-8000f / 60f, Levels.Spin("Truck_backWheel"), 3);
		play.Do("key LeftArrow");
		Assert.Equal(0.8f, Play.Get<AudioSource>("Truck").pitch);
		play.Do("frames 1");
		// The left press leaves the back wheel at -4000/60, half the spin the right press gave,
		// and sets the pitch to 0.8 where the right press gave 1.2.
		Assert.Equal(-4000f / 60f, Levels.Spin("Truck_backWheel"), 3);

		Assert.True(Play.Get<GUITexture>("GasPedal").enabled && Play.Get<GUITexture>("BrakePedal").enabled);
		// A touch on the gas pedal spins the front wheel to -12000/60; the brake touch then brings
		// it to -8000/60.
		play.Do(Gas);
		Assert.Equal(-12000f / 60f, Levels.Spin("Truck_frontWheel"), 3);
		play.Do(Brake);
		Assert.Equal(-8000f / 60f, Levels.Spin("Truck_frontWheel"), 3);

		play.Do("trigger GoalArea Truck", "frames 1");
		Assert.False(Play.Get<GUITexture>("GasPedal").enabled || Play.Get<GUITexture>("BrakePedal").enabled);
		Play.NoErrors();
	}

	[Fact]
	public void BoxesAreCountedArmedAndExplodeOnce()
	{
		Play play = Level().Do(Drive);
		for (int i = 1; i <= 5; i++) play.Do("trigger BoxCounter box" + i);
		Assert.Equal(5, Play.Get<LevelComplete>("GoalArea").boxCount);

		// A collision before the BoxActivator trigger does not arm the box, so driving mode stays
		// 1.
		play.Do("collide box2 Truck");
		Assert.Equal(1, PlayerPrefs.GetInt("drivingMode"));
		play.Do("trigger BoxActivator box2", "collide box2 Truck", "frames 1");
		Assert.True(Play.Get<ExplosionForce2D>("box2").exploted);
		Assert.True(Play.Get<ParticleEmitter>("ExplosionEffect(Clone)").emit);
		Assert.False(Play.Get<ParticleEmitter>("ExplosionEffect").emit);
		Assert.True(Play.Get<AudioSource>("ExplosionSound").isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("drivingMode"));
		Assert.False(Play.Get<CarMovement>("Truck").drivingMode);

		// A second collision does not explode the box again: only one ExplosionEffect clone
		// exists.
		play.Do("collide box2 Truck");
		Assert.Single(Engine.Objects, o => o.name == "ExplosionEffect(Clone)");
	}

	[Fact]
	public void ExplosionIsSilentWithSoundsOff()
	{
		Play play = Level();
		PlayerPrefs.SetInt("sounds", 0);
		play.Do("trigger BoxActivator box1", "collide box1 Truck", "frames 1");
		Assert.True(Play.Get<ExplosionForce2D>("box1").exploted);
		Assert.False(Play.Get<AudioSource>("ExplosionSound").isPlaying);
	}

	[Fact]
	public void CompletingALevelSavesStarsRecordAndToyCar()
	{
		Play play = Level().Do("drag 0 300 905 300 30", Drive, "trigger GoalArea Truck", "frames 1");
		// A first completion without the toy car and without boxes stores 0 for the level's toy
		// car.
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("c1_toycar"));
		play.Do(Again, "drag 0 300 905 300 30", Drive, "trigger ToyCar Truck");
		Assert.False(Play.Object("ToyCar").activeSelf);
		for (int i = 1; i <= 5; i++) play.Do("trigger BoxCounter box" + i);
		play.Do("trigger GoalArea Truck");
		Assert.False(Play.Get<CarMovement>("Truck").GameIsOn);
		Assert.Equal(1, PlayerPrefs.GetInt("levelComplete"));
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("c1_toycar"));
		play.Do("frames 1");
		Assert.Equal(3, Play.Stars());
		Assert.True(Play.Drawn("texture button_nextlevel") && Play.Drawn("texture levelcomplete_text"));
		Assert.Equal(3, CryptoPlayerPrefs.GetInt("conquer_1"));
		Assert.Equal(2, CryptoPlayerPrefs.GetInt("conquer_record"));
		Assert.Equal(3, CryptoPlayerPrefs.GetInt("earned_stars"));
		Assert.False(Play.Drawn("restart_button"));

		play.Do(Next);
		Assert.Equal("c_level2", Play.Scene);
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Play.NoErrors();
	}

	/// <summary>
	/// With five boxes and Ground 90 the rating is three stars; Ground 101 or only four boxes each
	/// cost one star, and both together leave one.
	/// </summary>
	[Theory]
	[InlineData(90, 5, 3)]
	[InlineData(101, 5, 2)]
	[InlineData(90, 4, 2)]
	[InlineData(101, 4, 1)]
	public void RatingFollowsGroundAndBoxes(int ground, int boxes, int stars)
	{
		Play play = Level();
		for (int i = 1; i <= boxes; i++) play.Do("trigger BoxCounter box" + i);
		PlayerPrefs.SetInt("Ground", ground);
		play.Do("trigger GoalArea Truck", "frames 1");
		Assert.Equal(stars, Play.Stars());
		Assert.Equal(stars, CryptoPlayerPrefs.GetInt("conquer_1"));
	}

	[Fact]
	public void StarsAreSavedOnlyWhenBetterAndTheTotalGrowsByTheDifference()
	{
		// Level 55 in scene c_level15 keeps its stars under snow_5 and its record under
		// snow_record.
		Play play = Level(55, "c_level15");
		CryptoPlayerPrefs.SetInt("snow_5", 2);
		CryptoPlayerPrefs.SetInt("earned_stars", 20);
		CryptoPlayerPrefs.SetInt("snow_record", 9);
		PlayerPrefs.SetInt("Ground", 160);
		play.Do("trigger GoalArea Truck", "frames 1");
		// One star does not beat the two already saved, so the level's stars, the total and the
		// record are all left as they were.
		Assert.Equal(1, Play.Stars());
		Assert.Equal(2, CryptoPlayerPrefs.GetInt("snow_5"));
		Assert.Equal(20, CryptoPlayerPrefs.GetInt("earned_stars"));
		Assert.Equal(9, CryptoPlayerPrefs.GetInt("snow_record"));

		play.Do(Again, "frames 1");
		Assert.Equal("c_level15", Play.Scene);
		for (int i = 1; i <= 5; i++) play.Do("trigger BoxCounter box" + i);
		PlayerPrefs.SetInt("Ground", 150);
		play.Do("trigger GoalArea Truck", "frames 3");
		Assert.Equal(3, CryptoPlayerPrefs.GetInt("snow_5"));
		// Three stars replace the saved two, and the total grows by the difference: 20 + (3 - 2) =
		// 21.
		Assert.Equal(21, CryptoPlayerPrefs.GetInt("earned_stars"));
	}

	[Fact]
	public void LastLevelsHaveNoNextAndMainMenuLeaves()
	{
		// Level 60 is the last one: no next button is drawn and a click where it would be keeps
		// the scene.
		Play play = Level(60, "c_level20").Do("trigger GoalArea Truck", "frames 1");
		Assert.False(Play.Drawn("button_nextlevel"));
		play.Do(Next);
		Assert.Equal("c_level20", Play.Scene);
		Assert.Equal(11, CryptoPlayerPrefs.GetInt("snow_record"));
		play.Do(ToMenu);
		Assert.Equal("mainmenu", Play.Scene);
	}

	[Fact]
	public void PauseStopsTimeAndPhysicsUntilResumed()
	{
		Play play = Level();
		Rigidbody2D body = Play.Get<Rigidbody2D>("box1");
		body.velocity = new Vector2(1f, 0f);
		// The click at the pause button sets timeScale to 0 and draws the pause menu at (330, 95,
		// 300, 250).
		play.Do("click 915 40");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Play.Drawn("texture pauseMenu (330, 95, 300, 250)"));
		float x = body.transform.position.x, time = Time.time;
		play.Do("frames 10");
		// While paused, ten frames move neither the box nor Time.time.
		Assert.Equal(x, body.transform.position.x);
		Assert.Equal(time, Time.time);
		play.Do("click 480 200");
		Assert.Equal(1f, Time.timeScale);
		play.Do("frames 10");
		Assert.True(body.transform.position.x > x);

		// The lower pause-menu entry leaves for the main menu and puts timeScale back at 1.
		play.Do("click 915 40", "click 480 300");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("mainmenu", Play.Scene);
	}
}

/*
 * Covers the test3 prototype scene, plus camera and menu scripts added at run time to other
 * scenes. Most tests send commands through Play. Hold instead runs one engine frame with the mouse
 * held and never released, for input that acts while the mouse is held. Results are read from
 * wheel and car rigidbodies, camera position and size, material offsets, spawned object names and
 * drawn labels, and many checks rely on values kept from earlier frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PrototypeTests
{
	/// <summary>
	/// Loads test3 and runs one frame so its scripts have started before the test acts.
	/// </summary>
	static Play Test3() { return new Play().Do("load test3", "frames 1"); }

	/// <summary>A frame with the mouse held at one point, for what happens while it is held.</summary>
	static void Hold(float x, float y)
	{
		// mouseHeld stays true and no release follows, so each call counts as one more held frame.
		FrameInput input = new FrameInput { mouse = new Vector2(x, y), mouseHeld = true };
		Engine.RunFrame(input);
	}

	[Fact]
	public void ArrowAndBrakeButtonWorkTheWheelsAndPitch()
	{
		// The key sets the flags on both wheels and a pitch of 1.2 before any frame runs. The next
		// frame clears the flags and applies -8000/60 to each wheel.
		Play play = Test3().Do("key RightArrow");
		Speed back = Play.Get<Speed>("BackWheel");
		speed_eturengas front = Play.Get<speed_eturengas>("FrontWheel");
		Assert.True(back.kaasuaPainettu && front.kaasuaPainettu);
		Assert.Equal(1.2f, Play.Get<AudioSource>("Car").pitch);
		play.Do("frames 1");
		Assert.False(back.kaasuaPainettu);
		Assert.Equal(-8000f / 60f, Levels.Spin("BackWheel"), 3);
		Assert.Equal(-8000f / 60f, Levels.Spin("FrontWheel"), 3);

		// The first held frame at 60 490 sets the brake flags and a pitch of 0.9. The second
		// brings both wheels to zero spin.
		Hold(60, 490);
		Assert.True(back.jarruaPainettu && front.jarruaPainettu);
		Assert.Equal(0.9f, Play.Get<AudioSource>("Car").pitch);
		Hold(60, 490);
		Assert.Equal(0f, Levels.Spin("BackWheel"));
		Assert.Equal(0f, Levels.Spin("FrontWheel"));

		play.Do("key D", "frames 1");
		Assert.Equal(-20500f / 60f, Play.Get<Rigidbody2D>("Car").angularVelocity, 2);
		Play.NoErrors();
	}

	[Fact]
	public void DriveAndRestartButtons()
	{
		Play play = Test3().Do("click 170 45");
		Assert.True(Play.Get<TronRail>("Main Camera").driving);
		Assert.True(Play.Get<SmoothFollow2D>("Main Camera").enabled);
		Assert.Equal(new Vector3(2.8f, 1.86f, -10f), Camera.main.transform.position);
		Assert.Equal(6.18f, Camera.main.orthographicSize);
		play.Do("click 60 45", "frames 1");
		Assert.Equal("test3", Play.Scene);
		Assert.False(Play.Get<TronRail>("Main Camera").driving);
		Assert.NotNull(Play.Get<GroundDestroy>("Ground"));
	}

	[Fact]
	public void BackdropScrollsAndCameraFollowsTheMovingCar()
	{
		Play play = Test3().Do("click 170 45", "velocity Car 6 1.2", "frames 30");
		// At 6 units a second for 30 frames of 1/60 s, the car moves 3 from its start of 2.8 and
		// ends at 5.8.
		Assert.Equal(2.8f + 6f * 30 / 60f, Play.Object("Car").transform.position.x, 3);
		Assert.InRange(Camera.main.transform.position.x, 3.5f, 5.5f);
		Assert.Equal(2f, Play.Get<CarControlsArrows>("Car").carSpeed, 3);
		Assert.Equal(6f, Play.Get<FollowerSpeed>("Main Camera").carSpeedX, 3);
		Vector2 offset = Play.Get<Renderer>("Backdrop").material.mainTextureOffset;
		// The offset lags one frame behind Time.time, and the y offset is a fifth of the x offset.
		Assert.Equal(0.004f * (Time.time - Time.deltaTime), offset.x, 5);
		Assert.Equal(offset.x / 5f, offset.y, 5);
		Assert.Contains("mainTextureOffset=(" + offset.x.ToString(System.Globalization.CultureInfo.InvariantCulture), play.Do("show Backdrop").Last);
	}

	[Fact]
	public void LineMouseAddsPointsWhileHeldAndPlacesMarkers()
	{
		Play play = Test3().Do("drag 100 100 500 100 30");
		LineMouse line = Play.Get<LineMouse>("Main Camera");
		// A 30-step drag adds between four and six points and one marker. Later frames without a
		// held mouse add no points, while a click adds a second marker.
		Assert.InRange(line.myPoints.Length, 4, 6);
		int points = line.myPoints.Length;
		play.Do("frames 30");
		Assert.Equal(points, line.myPoints.Length);
		Assert.Single(Engine.Objects, o => o.name == "murkula(Clone)");
		play.Do("click 600 300");
		Assert.Equal(2, Engine.Objects.Count(o => o.name == "murkula(Clone)"));
	}

	[Fact]
	public void LinesGLDrawsCountsClearsAndRotates()
	{
		Play play = Test3().Do("add Main Camera LinesGL", "drag 100 100 300 100 10");
		// A 10-step drag pushes 20 vertices. C clears them to 0 and restores the rotation of the g
		// object after the RightArrow presses turned it.
		Assert.True(Play.Drawn("label \"Pushing 20 vertices. 'C' to clear\""));
		play.Do("key RightArrow 5");
		Assert.NotEqual(Quaternion.identity.w, Play.Object("g").transform.rotation.w);
		play.Do("key C", "frames 1");
		Assert.True(Play.Drawn("label \"Pushing 0 vertices. 'C' to clear\""));
		Assert.Equal(Quaternion.identity.w, Play.Object("g").transform.rotation.w);
		Play.NoErrors();
	}

	[Fact]
	public void MouseCameraPansWithTheDrag()
	{
		Play play = Levels.Open("c_level1", 1, "ConquerTruck", "conquer_ohje");
		play.Do("add Main Camera MouseCamera", "drag 480 270 576 270 10");
		Assert.Equal(46.1f, Camera.main.transform.position.x, 3);
	}

	[Fact]
	public void CameraControllerDrivesAndRestartsToCity1()
	{
		Play play = Levels.Open("d_level1", 10001, "ConquerTruck", null);
		// With CameraController added, restart leads to city1 even though d_level1 was loaded.
		play.Do("add Main Camera CameraController", "frames 1", "click 170 45");
		Assert.True(Play.Get<TronRail>("Main Camera").driving);
		Assert.True(Play.Get<SmoothFollow2D>("Main Camera").enabled);
		Assert.Equal(6.18f, Camera.main.orthographicSize);
		Assert.InRange(Camera.main.transform.position.x, 2.8f, 2.9f);
		play.Do("click 60 45");
		Assert.Equal("city1", Play.Scene);
	}

	[Fact]
	public void OlderCityMenuDrivesAndRestartsLevels101To110()
	{
		Play play = Levels.Open("city3", 103, "Car", null);
		// CityLevelMenu on level 103 drives with an orthographic size of 7.18 and restarts the
		// same scene.
		play.Do("add Main Camera CityLevelMenu", "frames 1", "click 255 50");
		Assert.True(Play.Get<TronRail_city>("Main Camera").driving);
		Assert.Equal(7.18f, Camera.main.orthographicSize);
		Assert.Equal(1, PlayerPrefs.GetInt("drivingMode"));
		play.Do("click 85 50");
		Assert.Equal("city3", Play.Scene);
	}
}

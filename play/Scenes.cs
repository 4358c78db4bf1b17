// Builds each scene's objects, as the scene files would in Unity (they are not written as files).
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Maps scene names to builders and, when the engine runs one, creates that scene's objects and
/// wires their scripts together by setting public fields directly. Builder checks exact names
/// first, then numbered prefixes through Numbered, which accepts only one spelling per level. The
/// level builders call the shared helpers in a fixed order: camera with rail and a disabled
/// follower, then the pedals, then the vehicles handed to AutoTarkistus and to both pedals, then
/// the goal and the level's props. Every script goes through AddScript, so its unset public
/// Texture2D fields are filled with blank textures.
/// </summary>
public static class Scenes
{
	/// <summary>The builder of a scene name, or null for a name no builder knows.</summary>
	public static Action Builder(string name)
	{
		if (name == "loading") return Loading;
		if (name == "mainmenu") return MainMenu;
		if (name == "test3") return Test3;
		// Example: "c_level7" leaves the suffix "7", which parses to 7 and lies in 1..20, so
		// Conquer builds it; "c_level07" also parses to 7 but fails the round trip, and
		// "c_level21" fails the range.
		if (Numbered(name, "c_level", 20)) return Conquer;
		if (Numbered(name, "city", 10)) return () => Jumper(false);
		if (Numbered(name, "canyon", 10)) return () => Jumper(true);
		if (Numbered(name, "d_level", 10)) return Delivery;
		// A null builder makes Engine.LoadScene log the unknown name and keep the current scene.
		return null;
	}

	/// <summary>
	/// Converting the parsed number back to text rejects leading zeros, a plus sign and spaces that
	/// int.TryParse accepts, and an empty suffix fails the parse; Substring is reached only after
	/// StartsWith has confirmed the prefix.
	/// </summary>
	static bool Numbered(string name, string prefix, int last)
	{
		int n;
		return name.StartsWith(prefix) && int.TryParse(name.Substring(prefix.Length), out n) && n >= 1 && n <= last
			&& n.ToString() == name.Substring(prefix.Length);
	}

	/// <summary>Adds a script as the editor would: each unassigned Texture2D field gets a blank
	/// placeholder named after the field (missing art).</summary>
	public static MonoBehaviour AddScript(GameObject go, Type type)
	{
		MonoBehaviour script = (MonoBehaviour)go.AddComponent(type);
		// Public instance fields include inherited ones, and a field already set by its
		// initializer keeps its value.
		foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			// Because the blank carries the field's name, Session.Show prints that name for the
			// field.
			if (field.FieldType == typeof(Texture2D) && field.GetValue(script) == null) field.SetValue(script, Blank(field.Name));
		}
		return script;
	}

	static T Script<T>(GameObject go) where T : MonoBehaviour { return (T)AddScript(go, typeof(T)); }

	static Texture2D Blank(string name)
	{
		Texture2D texture = new Texture2D(64, 64);
		texture.name = name;
		return texture;
	}

	static GameObject NewObject(string name, string tag = "Untagged", bool active = true)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// The Rigidbody2D is what Engine.RunFrame steps each frame; the Collider2D is one
	/// Engine.Trigger would otherwise add to the entering object on demand.
	/// </summary>
	static GameObject Body(string name, string tag = "Untagged", bool active = true)
	{
		GameObject go = NewObject(name, tag, active);
		go.AddComponent<Rigidbody2D>();
		go.AddComponent<Collider2D>();
		return go;
	}

	static Camera MainCamera(float x, float y, float size)
	{
		GameObject go = NewObject("Main Camera", "MainCamera");
		// The z of -10 pairs with the z of 10 that TronRail gives to screen points, so
		// ScreenToWorldPoint puts drawn points at z 0 while the camera has no rotation.
		go.transform.position = new Vector3(x, y, -10f);
		Camera camera = go.AddComponent<Camera>();
		camera.orthographicSize = size;
		return camera;
	}

	/// <summary>A pedal: a GUITexture at the screen's centre that its layout script places.</summary>
	static GameObject Pedal(string name, string texture)
	{
		GameObject go = NewObject(name);
		// GUITexture.HitTest reads the position in viewport units, so on the 960x540 screen 0.5
		// puts the inset's origin at pixel (480, 270).
		go.transform.position = new Vector3(0.5f, 0.5f, 0f);
		go.AddComponent<GUITexture>().texture = Blank(texture);
		return go;
	}

	/// <summary>The gas and brake pedals, added before the vehicles so that their Update runs first.</summary>
	static void Pedals<TGas, TBrake>(out TGas gas, out TBrake brake) where TGas : MonoBehaviour where TBrake : MonoBehaviour
	{
		// The texture names passed here are what Show prints for each pedal's GUITexture.
		GameObject gasPedal = Pedal("GasPedal", "kaasuPainike_eteen");
		Script<GUITexture_pos>(gasPedal);
		gas = Script<TGas>(gasPedal);
		GameObject brakePedal = Pedal("BrakePedal", "kaasuPainike_taakse");
		Script<GUITexture_brake>(brakePedal);
		brake = Script<TBrake>(brakePedal);
	}

	/// <summary>
	/// Each dust system is an object of its own, not attached to the vehicle.
	/// </summary>
	static ParticleSystem Dust(string name) { return NewObject(name).AddComponent<ParticleSystem>(); }

	static void Loading()
	{
		GameObject go = NewObject("LoadScreen");
		Script<LoadScreen>(go);
		Script<LoadingScreen>(go);
	}

	static void MainMenu()
	{
		GameObject menu = NewObject("Mainmenu");
		Script<Mainmenu1>(menu);
		Script<GoogleMobileAdsDemoScript>(menu);
		menu.AddComponent<AudioSource>();
		Script<PrefsSet>(NewObject("PrefsSet"));
	}

	/// <summary>Where the vehicles start: Drive frames the camera there.</summary>
	static readonly Vector3 DriveStart = new Vector3(3.8f, 1.86f, 0f);

	/// <summary>A truck driven by CarMovement, inactive until AutoTarkistus picks it.</summary>
	static GameObject Truck(string name, Camera camera, bool eightWheels)
	{
		// The vehicle starts inactive and tagged "car", the tag ToyCar checks; while inactive,
		// Engine.Contact gives it no contacts and RunFrame does not step its body.
		GameObject truck = Body(name, "car", false);
		truck.transform.position = DriveStart;
		truck.AddComponent<AudioSource>();
		CarMovement movement = Script<CarMovement>(truck);
		movement.frontWheel = Body(name + "_frontWheel");
		// The front wheel object serves as both the wheel and its collider.
		movement.frontWheel_collider = movement.frontWheel;
		movement.backWheel = Body(name + "_backWheel");
		// Only the eight-wheeler gets the second wheel pair; on the other trucks those fields keep
		// their defaults.
		if (eightWheels)
		{
			movement.frontWheel2 = Body(name + "_frontWheel2");
			movement.backWheel2 = Body(name + "_backWheel2");
		}
		movement.carBody = truck.rigidbody2D;
		movement.mainCamera = camera;
		movement.hiekka_etu = Dust(name + "_dust_front");
		movement.hiekka_taka = Dust(name + "_dust_back");
		return truck;
	}

	/// <summary>A jumper car driven by CityCar, inactive until AutoTarkistus picks it.</summary>
	static GameObject JumperCar(string name, Camera camera)
	{
		// Built like Truck but driven by CityCar and never with a second wheel pair.
		GameObject car = Body(name, "car", false);
		car.transform.position = DriveStart;
		car.AddComponent<AudioSource>();
		CityCar driving = Script<CityCar>(car);
		driving.frontWheel = Body(name + "_frontWheel");
		driving.frontWheel_collider = driving.frontWheel;
		driving.backWheel = Body(name + "_backWheel");
		driving.carBody = car.rigidbody2D;
		driving.mainCamera = camera;
		driving.hiekka_etu = Dust(name + "_dust_front");
		driving.hiekka_taka = Dust(name + "_dust_back");
		return car;
	}

	static Camera LevelCamera<TRail>(out TRail rail, out SmoothFollow2D follow) where TRail : TronRail
	{
		// At size 27 the view is 54 units high and 27 * 960 / 540 * 2 = 96 units wide, so centred
		// at x 45 it spans x -3 to 93, which takes in the toy car at 45 and the goal at 90.
		Camera camera = MainCamera(45f, 0f, 27f);
		rail = Script<TRail>(camera.gameObject);
		follow = Script<SmoothFollow2D>(camera.gameObject);
		// SmoothFollow2D moves the camera only once it is enabled, so until then the camera keeps
		// this framing.
		follow.enabled = false;
		return camera;
	}

	/// <summary>The vehicle named by CryptoPlayerPrefs "valittuAuto", for the camera to follow.</summary>
	static Transform Chosen(AutoTarkistus vehicles)
	{
		// An unset key reads as "" from PlayerPrefs.GetString and matches no case. A vehicle from
		// the other mode, such as "Car" in a conquer level, hits a field that mode never sets.
		// Either way the follower gets no target.
		GameObject chosen = null;
		switch (CryptoPlayerPrefs.GetString("valittuAuto"))
		{
			case "ConquerTruck": chosen = vehicles.Truck; break;
			case "ConquerArmyTruck": chosen = vehicles.ArmyTruck; break;
			case "ConquerEightWheeler": chosen = vehicles.EightWheeler; break;
			case "Car": chosen = vehicles.Car; break;
			case "SportsCar": chosen = vehicles.SportCar; break;
			case "Motorcycle": chosen = vehicles.Motorcycle; break;
		}
		return chosen == null ? null : chosen.transform;
	}

	static GameObject Goal<TComplete>() where TComplete : MonoBehaviour
	{
		// The goal sits at x 90 and the toy car halfway at 45; ToyCar gets the goal object so it
		// can find whichever completion script is on it.
		GameObject goal = NewObject("GoalArea");
		goal.transform.position = new Vector3(90f, 0f, 0f);
		Script<TComplete>(goal);
		Script<GoogleMobileAdsDemoScript>(goal);
		goal.AddComponent<AudioSource>();
		GameObject toyCar = NewObject("ToyCar");
		toyCar.transform.position = new Vector3(45f, 0f, 0f);
		Script<ToyCar>(toyCar).GoalTrigger = goal;
		return goal;
	}

	/// <summary>c_level1..c_level20: conquer (Level 1-10) and snow (Level 51-60).</summary>
	static void Conquer()
	{
		TronRail_conquer rail;
		SmoothFollow2D follow;
		Camera camera = LevelCamera(out rail, out follow);

		KaasuPainikkeet gasPedal;
		KaasuPainikkeet_taakse brakePedal;
		Pedals(out gasPedal, out brakePedal);

		AutoTarkistus vehicles = Script<AutoTarkistus>(NewObject("AutoTarkistus"));
		// Chained assignment gives AutoTarkistus and both pedals the same object, while each Truck
		// call creates a separate set of objects.
		vehicles.Truck = gasPedal.truck = brakePedal.truck = Truck("Truck", camera, false);
		vehicles.ArmyTruck = gasPedal.armytruck = brakePedal.armytruck = Truck("ArmyTruck", camera, false);
		vehicles.EightWheeler = gasPedal.eightwheeler = brakePedal.eightwheeler = Truck("EightWheeler", camera, true);
		// This must come after the assignments above, because Chosen reads the AutoTarkistus
		// fields.
		follow.target = Chosen(vehicles);

		Script<CarControls>(NewObject("CarControls")).mainCamera = camera;

		LevelComplete complete = Goal<LevelComplete>().GetComponent<LevelComplete>();
		complete.truck = vehicles.Truck;
		complete.armytruck = vehicles.ArmyTruck;
		complete.eightwheeler = vehicles.EightWheeler;

		Script<BoxCounter>(NewObject("BoxCounter"));
		GameObject sound = NewObject("ExplosionSound");
		Script<RajahdysAani>(sound);
		sound.AddComponent<AudioSource>();
		// One sound object and one effect are shared by all the boxes.
		ParticleEmitter effect = NewObject("ExplosionEffect").AddComponent<ParticleEmitter>();
		GameObject[] boxes = new GameObject[5];
		for (int i = 0; i < boxes.Length; i++)
		{
			boxes[i] = Body("box" + (i + 1), "box");
			BoxCollision collision = Script<BoxCollision>(boxes[i]);
			collision.rajahdys_efekti = effect;
			collision.rajahdys_aani = sound;
			ExplosionForce2D force = Script<ExplosionForce2D>(boxes[i]);
			force.Power = 10f;
			force.Radius = 5f;
		}
		BoxActivator activator = Script<BoxActivator>(NewObject("BoxActivator"));
		activator.box1 = boxes[0];
		activator.box2 = boxes[1];
		activator.box3 = boxes[2];
		activator.box4 = boxes[3];

		Script<GameMenu>(NewObject("GameMenu"));
		Script<Ohjeruutu>(NewObject("Ohjeruutu"));
	}

	/// <summary>city1..city10 (Level 1001-1010) and canyon1..canyon10 (Level 1201-1210).</summary>
	static void Jumper(bool canyon)
	{
		TronRail_city rail;
		SmoothFollow2D follow;
		Camera camera = LevelCamera(out rail, out follow);

		City_KaasuPainikkeet gasPedal;
		City_KaasuPainikkeet_taakse brakePedal;
		Pedals(out gasPedal, out brakePedal);

		AutoTarkistus vehicles = Script<AutoTarkistus>(NewObject("AutoTarkistus"));
		vehicles.Car = gasPedal.car = brakePedal.car = JumperCar("Car", camera);
		vehicles.SportCar = gasPedal.sportscar = brakePedal.sportscar = JumperCar("SportCar", camera);
		vehicles.Motorcycle = gasPedal.motorcycle = brakePedal.motorcycle = JumperCar("Motorcycle", camera);
		follow.target = Chosen(vehicles);

		Script<MainLevelMenu>(NewObject("MainLevelMenu")).mainCamera = camera;

		CityComplete complete = Goal<CityComplete>().GetComponent<CityComplete>();
		complete.citycar = vehicles.Car;
		complete.sportscar = vehicles.SportCar;
		complete.motorcycle = vehicles.Motorcycle;

		// Only canyon levels add the Rotko object, with its own AudioSource.
		if (canyon)
		{
			GameObject chasm = NewObject("Rotko");
			Script<Rotko>(chasm).mainCamera = camera;
			chasm.AddComponent<AudioSource>();
		}

		Script<GameMenu>(NewObject("GameMenu"));
		Script<Ohjeruutu_Jumper>(NewObject("Ohjeruutu_Jumper"));
	}

	/// <summary>d_level1..d_level10 (Level 10001-10010).</summary>
	static void Delivery()
	{
		TronRail rail;
		SmoothFollow2D follow;
		Camera camera = LevelCamera(out rail, out follow);
		// With the rail disabled, the engine's Running skips it, so its Start never resets
		// "Ground" and its Update never draws.
		rail.enabled = false;
		Script<SetCamera>(camera.gameObject).mainCamera = camera;

		KaasuPainikkeet gasPedal;
		KaasuPainikkeet_taakse brakePedal;
		Pedals(out gasPedal, out brakePedal);

		AutoTarkistus vehicles = Script<AutoTarkistus>(NewObject("AutoTarkistus"));
		vehicles.Truck = gasPedal.truck = brakePedal.truck = Truck("Truck", camera, false);
		follow.target = Chosen(vehicles);

		Script<CarControls>(NewObject("CarControls")).mainCamera = camera;

		GameObject goal = Goal<DeliveryComplete>();
		goal.GetComponent<DeliveryComplete>().truck = vehicles.Truck;

		GameObject[] boxes = new GameObject[9];
		for (int i = 0; i < boxes.Length; i++)
		{
			// Indices 0-3 become box1..box4 and 4-8 become box1_trailer..box5_trailer; for
			// example, i = 4 gives 4 - 3 = 1.
			boxes[i] = Body(i < 4 ? "box" + (i + 1) : "box" + (i - 3) + "_trailer", "box");
			// These boxes get no explosion effect or sound.
			Script<BoxCollision>(boxes[i]);
		}
		BoxActivator_normal activator = Script<BoxActivator_normal>(NewObject("BoxActivator_normal"));
		activator.box1 = boxes[0];
		activator.box2 = boxes[1];
		activator.box3 = boxes[2];
		activator.box4 = boxes[3];
		activator.box1_trailer = boxes[4];
		activator.box2_trailer = boxes[5];
		activator.box3_trailer = boxes[6];
		activator.box4_trailer = boxes[7];
		activator.box5_trailer = boxes[8];
		activator.GoalTrigger = goal;

		Script<GameMenu>(NewObject("GameMenu"));
		Script<Ohjeruutu_Delivery>(NewObject("Ohjeruutu_Delivery"));
	}

	/// <summary>The prototype level that CarControlsArrows restarts.</summary>
	static void Test3()
	{
		Camera camera = MainCamera(0f, 0f, 6.18f);

		// Unlike the level vehicles, this car is active from the start and is not registered with
		// AutoTarkistus.
		GameObject car = Body("Car", "car");
		car.transform.position = new Vector3(2.8f, 1.86f, 0f);
		car.AddComponent<AudioSource>();
		GameObject front = Body("FrontWheel");
		// speed_eturengas inherits Speed's private FixedUpdate, which Engine.Method finds by
		// walking up the base classes.
		Script<speed_eturengas>(front);
		GameObject back = Body("BackWheel");
		Script<Speed>(back);
		CarControlsArrows controls = Script<CarControlsArrows>(car);
		controls.eturengas = front;
		controls.takarengas = back;
		controls.mainCamera = camera;
		controls.carObject = car;
		Script<CarMovemnt>(car);

		// This plain rail is enabled, so its Start sets "Ground" to 0 and drawing with the mouse
		// updates it.
		Script<TronRail>(camera.gameObject);
		SmoothFollow2D follow = Script<SmoothFollow2D>(camera.gameObject);
		follow.enabled = false;
		follow.target = car.transform;
		Script<FollowerSpeed>(camera.gameObject).carObject = car;
		Script<LineMouse>(camera.gameObject).murkula = NewObject("murkula", "Untagged", false);

		GameObject backdrop = NewObject("Backdrop");
		// The Renderer's material is created on first access, and Session.Show prints its
		// mainTextureOffset.
		backdrop.AddComponent<Renderer>();
		Script<ScrollBackdrop>(backdrop).mainKamera = camera.gameObject;

		Script<GroundDestroy>(NewObject("Ground"));
	}
}

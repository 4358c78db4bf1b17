/*
 * Drives a 2D vehicle from arrow keys. FixedUpdate turns key state into forward or reverse
 * throttle flags, caps horizontal speed and freezes the body when driving mode is off. Update then
 * turns those flags into wheel torque, visible wheel spin, engine pitch and sand particles.
 * Driving mode is re-read from PlayerPrefs on every Update, while the vehicle type and the sound
 * setting are read once at Start. This class only reads the wheel-grounded flags.
 */
using UnityEngine;

public class CityCar : MonoBehaviour 
{	
	private bool aanet;
	public GameObject frontWheel, frontWheel_collider, backWheel;
	public Rigidbody2D carBody;
	public Camera mainCamera;
	public bool GameIsOn;
	public float vehicleSpeed;
	public ParticleSystem hiekka_etu;
	public ParticleSystem hiekka_taka;
	
	public bool kaasuEteen, kaasuTaakse;
	
	public bool eturengasMaassa;
	public bool takarengasMaassa;
	
	private bool OneTime;
	
	public string valinta;
	
	void Start ()
	{
		// Only "Car", "SportsCar" and "Motorcycle" get forward torque in Update; any other value
		// still gets reverse torque.
		valinta = CryptoPlayerPrefs.GetString("valittuAuto");
		CheckSounds();
	}
	
	void FixedUpdate ()
	{
		vehicleSpeed = gameObject.rigidbody2D.velocity.x;
			// When both arrows are held, the right arrow wins, because it is tested first.
			if (Input.GetKey(KeyCode.RightArrow) && GameIsOn == true)
			{
				gameObject.rigidbody2D.isKinematic = false;
				kaasuEteen = true;
				kaasuTaakse = false;
			}
			else if (Input.GetKey(KeyCode.LeftArrow) && GameIsOn == true)
			{
				gameObject.rigidbody2D.isKinematic = false;
				kaasuEteen = false;
				kaasuTaakse = true;
			}
			else
			{
				gameObject.rigidbody2D.isKinematic = false;
				hiekka_etu.Stop();
				hiekka_taka.Stop();
				kaasuEteen = false;
				kaasuTaakse = false;
				audio.pitch = 1.0F;
				frontWheel.transform.Rotate(0, 0, 0);
				backWheel.transform.Rotate(0, 0, 0);
				frontWheel.rigidbody2D.AddTorque(0);
				backWheel.rigidbody2D.AddTorque(0);
			}
			
			// Only the forward cap depends on the vehicle: it applies just when valinta is "Car",
			// while the reverse cap below applies to every vehicle. Only the horizontal speed is
			// capped; for example, (10, 6) becomes (8, 6).
			if (gameObject.rigidbody2D.velocity.x > 8F  && valinta == "Car")
			{
				gameObject.rigidbody2D.velocity = new Vector2(8F, gameObject.rigidbody2D.velocity.y);
			}
			else if (gameObject.rigidbody2D.velocity.x < -8F)
			{
				gameObject.rigidbody2D.velocity = new Vector2(-8F, gameObject.rigidbody2D.velocity.y);
			}
			
			
			// When driving mode is off, the throttle is released above, the wheels are stopped and
			// the body is made kinematic, which freezes it until driving mode is on again.
			if (GameIsOn == false)
			{
				frontWheel.rigidbody2D.velocity = Vector2.zero;
				backWheel.rigidbody2D.velocity = Vector2.zero;
				gameObject.rigidbody2D.isKinematic = true;
			}
	}
	
	void Update()
	{
		DrivingModeCheck();
		
		// OneTime limits audio.Play to a single call for this component. If sounds were off at
		// Start, it is never called.
		if (GameIsOn == true && aanet == true && OneTime == false)
		{
			audio.Play();
			OneTime = true;
		}
		
		
		// Negative torque and rotation turn the wheels clockwise, which rolls them to the right.
		// The rear wheel always gets 2000 more torque than the front; for example, for "Car" that
		// is 15000 against 13000.
		if (kaasuEteen == true)
		{
			if (valinta == "Car")
			{
				frontWheel.rigidbody2D.AddTorque(-13000F);
				frontWheel.transform.Rotate(0,0,-13);
				backWheel.rigidbody2D.AddTorque(-15000F);
				backWheel.transform.Rotate(0,0,-15);
			}
			else if(valinta == "SportsCar")
			{
				frontWheel.rigidbody2D.AddTorque(-17000F);
				frontWheel.transform.Rotate(0,0,-17);
				backWheel.rigidbody2D.AddTorque(-19000F);
				backWheel.transform.Rotate(0,0,-19);
			}
			else if(valinta == "Motorcycle")
			{
				frontWheel.rigidbody2D.AddTorque(-14000F);
				frontWheel.transform.Rotate(0,0,-14);
				backWheel.rigidbody2D.AddTorque(-16000F);
				backWheel.transform.Rotate(0,0,-16);
			}
			
			
			// Pitch is 1.2 going forward, 0.8 in reverse and 1.0 with no key held (set in
			// FixedUpdate).
			audio.pitch = 1.2F;
			
			// Sand particles only come from a wheel that is marked as touching the ground.
			if (eturengasMaassa == true)
			{
				hiekka_etu.Play();
			}
			else if (eturengasMaassa == false)
			{
				hiekka_etu.Stop();
			}
			
			
			
			if (takarengasMaassa == true)
			{
				hiekka_taka.Play();
			}
			else if (takarengasMaassa == false)
			{
				hiekka_taka.Stop();
			}
		}
		
		if (kaasuTaakse == true)
		{
			frontWheel.rigidbody2D.AddTorque(8000F);
			frontWheel.transform.Rotate(0,0,8);
			backWheel.rigidbody2D.AddTorque(8000F);
			backWheel.transform.Rotate(0,0,8);
			hiekka_etu.Stop();
			hiekka_taka.Stop();
			audio.pitch = 0.8F;
		}
		
	}
	
	
	void DrivingModeCheck()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so driving mode is off until it is set
		// to 1.
		int DrivingModeINT = PlayerPrefs.GetInt("drivingMode");
		
		if(DrivingModeINT == 1)
			GameIsOn = true;
		else
			GameIsOn = false;
	}
	
	void CheckSounds()
	{
		int aanet_ = PlayerPrefs.GetInt("sounds");
		
		if (aanet_ == 1)
			aanet = true;
		else
			aanet = false;
	}
}

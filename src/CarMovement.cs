/*
 * Drives a car by applying torque to its wheel rigidbodies. FixedUpdate reads the arrow keys into
 * kaasuEteen or kaasuTaakse, but only while GameIsOn is true. It also clamps the body's x velocity
 * to the range -5 to 5, and freezes the wheels whenever GameIsOn is false. Update first reloads
 * drivingMode from the "drivingMode" PlayerPrefs key. Only when that key is 1 does it turn the
 * flags into torque, wheel spin, sand particles and audio pitch. BoxCollision writes 0 to that
 * key, which stops driving. frontWheel2 and backWheel2 are optional and are null-checked wherever
 * they are used.
 */
using UnityEngine;

public class CarMovement : MonoBehaviour {
	
	public GameObject frontWheel;
	public GameObject frontWheel_collider;
	public GameObject frontWheel2;

	public GameObject backWheel;
	public GameObject backWheel2;

	public Rigidbody2D carBody;

	public Camera mainCamera;

	/// <summary>
	/// This value is overwritten in every Update from PlayerPrefs, so a value set in the Inspector
	/// or in Start is replaced on the first frame.
	/// </summary>
	public bool drivingMode; //STARTTING///
	public bool sounds=true;
	public float vehicleSpeed;

	public ParticleSystem hiekka_etu;
	public ParticleSystem hiekka_taka;

	public bool GameIsOn = true;

	public bool kaasuEteen;
	public bool kaasuTaakse;

	public Texture2D gasPedal;
	public Texture2D gasPedal_pressed;
	public Texture2D brakePedal;
	public Texture2D brakePedal_pressed;

	public int posX;
	public int posY;
	public int sizeX;
	public int sizeY;
	
	// Use this for initialization
	void Start () {
		drivingMode = false; //!!

	}

	void FixedUpdate() {

		// This reads the velocity before the clamp below, so it can exceed 5 in magnitude.
		vehicleSpeed = rigidbody2D.velocity.x;

		// Because of the else-if, Right wins when both arrows are held, and at most one flag ends
		// up true.
		if(Input.GetKey (KeyCode.RightArrow) && GameIsOn){

			kaasuEteen=true;
				kaasuTaakse=false;
		
		}

		else if(Input.GetKey (KeyCode.LeftArrow) && GameIsOn){
			kaasuEteen=false;
				kaasuTaakse=true;

		
				}
	


		
		//Kaikki pyörät paikoillaan kun painetaan START//
		else {

			// This branch runs when neither arrow is held or when GameIsOn is false. Rotating by
			// zero and adding zero torque change nothing, so the real effect is stopping the
			// particles, clearing both flags and resetting the pitch.
			hiekka_etu.Stop();
			hiekka_taka.Stop();
			
			kaasuEteen=false;
			kaasuTaakse=false;
			
			frontWheel.transform.Rotate (0f, 0f, 0f);
			backWheel.transform.Rotate (0f, 0f, 0f);
			
			frontWheel.rigidbody2D.AddTorque (0f);
			backWheel.rigidbody2D.AddTorque (0f);
			

			
			if(frontWheel2 !=null){
				frontWheel2.rigidbody2D.AddTorque (0f);
			
			}
			if(backWheel2 !=null){
				backWheel2.rigidbody2D.AddTorque (0f);

			}

			audio.pitch=1f;
	
		}



		//Velocity clampin avulla rajoitetaan kartin velocity_x -5 < x <5//
		if(gameObject.rigidbody2D.velocity.x >5){
			
			// Only x is limited; y keeps its value. For example, (6, 8) becomes (5, 8).
			gameObject.rigidbody2D.velocity= new Vector2(5f, gameObject.rigidbody2D.velocity.y);
			
		}
		else if(gameObject.rigidbody2D.velocity.x < -5){
			
			// This mirrors the upper clamp: for example, (-7, 2) becomes (-5, 2).
			gameObject.rigidbody2D.velocity= new Vector2(-5f, gameObject.rigidbody2D.velocity.y);
		}



		
		//Kun ollaan START/PAUSE menussa, kaikki pyörät paikalleen
		if (GameIsOn == false) {
			frontWheel.rigidbody2D.velocity=Vector2.zero;
			backWheel.rigidbody2D.velocity=Vector2.zero;

			// A kinematic body ignores forces, so the torque applied in Update cannot move it
			// while the game is off.
			gameObject.rigidbody2D.isKinematic=true;

			if(frontWheel2 !=null){
			frontWheel2.rigidbody2D.velocity=Vector2.zero;
			}

			if(backWheel2 !=null){
				backWheel2.rigidbody2D.velocity=Vector2.zero;
				
			}
		}
	}
	
   

	// Update is called once per frame
	void Update () {
		
		// The check runs first so that the branches below use this frame's PlayerPrefs value.
		DrivingModeCheck ();
		
		if (drivingMode) {
			
			if (kaasuEteen) {
				// Forward uses -8000 torque and -8 degrees of visual spin per frame. Because this
				// is applied in Update rather than FixedUpdate, the total push grows with the
				// frame rate.
				frontWheel.rigidbody2D.AddTorque (-8000f);
				frontWheel.transform.Rotate (0f, 0f, -8f);
				backWheel.rigidbody2D.AddTorque (-8000f);
				backWheel.transform.Rotate (0f, 0f, -8f);

				if(frontWheel2 !=null){
					frontWheel2.rigidbody2D.AddTorque (-8000f);
					frontWheel2.transform.Rotate (0f, 0f, -8f);

				}
				if(backWheel2 !=null){
					backWheel2.rigidbody2D.AddTorque (-8000f);
					backWheel2.transform.Rotate (0f, 0f, -8f);

				}

				hiekka_etu.Play();
				hiekka_taka.Play();
				
				audio.pitch=1.2f;
			}

			
			// This is a separate if rather than an else, which is harmless because FixedUpdate
			// never sets both flags at once. Reverse uses half of the forward torque magnitude,
			// +4000.
			if (kaasuTaakse) {
				frontWheel.rigidbody2D.AddTorque (4000f);
				frontWheel.transform.Rotate (0f, 0f, 8f);
				backWheel.rigidbody2D.AddTorque (4000f);
				backWheel.transform.Rotate (0f, 0f, 8f);

				if(frontWheel2 !=null){
					frontWheel2.rigidbody2D.AddTorque (4000f);
					frontWheel2.transform.Rotate (0f, 0f, 8f);
					
				}
				if(backWheel2 !=null){
					backWheel2.rigidbody2D.AddTorque (4000f);
					backWheel2.transform.Rotate (0f, 0f, 8f);
					
				}


				hiekka_etu.Stop();
				hiekka_taka.Stop();
				
				// The pitch is 1.2 forward, 0.8 in reverse and 1 otherwise.
				audio.pitch=0.8f;
			}
		}

		
		
		else if (drivingMode==false){



			hiekka_etu.Stop();
			hiekka_taka.Stop();
			
		audio.pitch=1f;
		}
		
	}
	

	
	void OnGUI(){
		
	}
	
	
	
	//DRIVING MODE METHOD//
	void DrivingModeCheck(){
		
		// GetInt returns 0 when the key is missing, so driving stays off until something stores 1.
		int DrivingModeINT = PlayerPrefs.GetInt ("drivingMode");
		

			// Any value other than 1 disables driving, including the 0 written by BoxCollision.
			if(DrivingModeINT == 1){
				drivingMode = true;
		
			}
			else{
				drivingMode = false;
			}
}




}

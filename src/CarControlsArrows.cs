/*
 * Each GUI pass, reads the right arrow key and an on-screen brake button and copies their state
 * into the flags of the Speed and speed_eturengas components on takarengas and eturengas. It
 * changes this object's audio pitch to match. It also offers RESTART, which loads scene "test3",
 * and a DRIVE button that starts TronRail driving and reframes the camera.
 */
using UnityEngine;

public class CarControlsArrows : MonoBehaviour
{
	public Texture2D gasPedalButton;
	public Texture2D brakePedalButton;
    public GameObject eturengas;
    public GameObject takarengas;
    public Camera mainCamera;
	
    public Speed speed;
    public speed_eturengas speed2;
    public TronRail tronRail;
	
    public GameObject carObject;
    public float carSpeed;
	
		
	void Start ()
	{
        speed = (Speed)takarengas.GetComponent("Speed");
        speed2 = (speed_eturengas)eturengas.GetComponent("speed_eturengas");
        tronRail = (TronRail)mainCamera.GetComponent("TronRail");
	}
	
	void Update ()
	{
            // carSpeed is a third of the car's horizontal velocity, so 6 units/s gives 2.
            carSpeed = carObject.rigidbody2D.velocity.x / 3;
    }
    
	void  OnGUI ()
    {
            ((SmoothFollow2D)mainCamera.GetComponent(typeof(SmoothFollow2D))).enabled = true;
            
            // The key is polled in OnGUI, which can run several times per frame, so both flags are
            // rewritten on every pass rather than latched.
            if(Input.GetKey (KeyCode.RightArrow))
            {
              	speed.kaasuaPainettu = true;
                speed2.kaasuaPainettu = true;
                audio.pitch = 1.2f;
            }
			else
            {
                speed.kaasuaPainettu = false;
                speed2.kaasuaPainettu = false;
                audio.pitch = 1.0f;
            }
			
			Rect brakeButton = new Rect(0,Screen.height - 100,120,100);
			// RepeatButton returns true while the button is held down, so the brake flags stay set
			// only as long as it is pressed.
			if(GUI.RepeatButton(brakeButton, brakePedalButton))
            {
                speed.jarruaPainettu = true;
                speed2.jarruaPainettu = true;
                audio.pitch = 0.9f;
            }
			else
            {
                speed.jarruaPainettu = false;
                speed2.jarruaPainettu = false;
            }
			
			Rect restartBtn = new Rect(10,20,100,50);
            if(GUI.Button(restartBtn, "RESTART"))
				Application.LoadLevel ("test3");
			      
            Rect driveBtn = new Rect(120,20,100,50);
            if(GUI.Button(driveBtn, "DRIVE"))
			{
                
				tronRail.driving = true;
				Vector3 cameraPosition = mainCamera.transform.position;
				cameraPosition.x = 2.8f;
				cameraPosition.y = 1.86f;
				mainCamera.transform.position = cameraPosition;
				mainCamera.orthographicSize = 6.18f;
				mainCamera.active = false;
				mainCamera.active = true;
				((SmoothFollow2D)mainCamera.GetComponent(typeof(SmoothFollow2D))).enabled = true;
			}
			
			
			
    }
}

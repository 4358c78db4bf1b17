/*
 * Draws two on-screen buttons. RESTART reloads the "city1" scene. DRIVE puts the TronRail
 * component on the main camera into driving mode and reframes the camera to follow.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

   public TronRail tronRail;
   public Camera mainCamera;
	// Use this for initialization
	void Start () {
       // Replaces any inspector value with the TronRail found on the camera's own object. DRIVE
       // needs this to have run first.
       tronRail = (TronRail)mainCamera.GetComponent("TronRail");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void  OnGUI (){
       
       Rect restartBtn = new Rect(10,20,100,50);
       if(GUI.Button(restartBtn, "RESTART"))
			Application.LoadLevel ("city1");
			      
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

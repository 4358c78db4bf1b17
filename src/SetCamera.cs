using UnityEngine;
using System.Collections;

/// <summary>
/// After the first click, zooms out to size 11.5 at the clicked point and enables the rail for
/// drawing.
/// </summary>
public class SetCamera : MonoBehaviour {
    
    public Camera mainCamera;
    public bool ScreenTouched = false;
    public bool DrawingStarted = false;
    public bool ReadyToDraw = false;
    public TronRail tronrail;
    
    public Vector3 worldPos;
    public bool ohjeOn = true;
    
    
    public Vector3 MousePosition;

	// Use this for initialization
	void Start () {
      tronrail = (TronRail)mainCamera.GetComponent("TronRail");
	}
	
	// Update is called once per frame
	void Update () {
        CheckOhje();
        // A coroutine starts every frame. Once the tutorial flag is set, ReadyToDraw turns true
        // about 1 s later.
        StartCoroutine(SetDrawMode());
        if(ReadyToDraw == true)
        {
            MousePosition = Input.mousePosition;
            MousePosition.z = 10;
            // Until ReadyToDraw is true, worldPos keeps its previous value, so a click counts
            // only from then on.
            worldPos = camera.ScreenToWorldPoint (MousePosition);
        }
		if(Input.GetMouseButtonDown(0) && ReadyToDraw == true)
			ScreenTouched = true;
			
		// Runs once, because DrawingStarted is never cleared. A click made during the tutorial
		// or before ReadyToDraw is not kept, so the camera moves to the first click after it.
		if (DrawingStarted == false && ScreenTouched == true)
        {
			if (ohjeOn == false)
            {
                Vector3 cameraPosition = mainCamera.transform.position;
                cameraPosition.x = worldPos.x;
                cameraPosition.y = worldPos.y;
                mainCamera.transform.position = cameraPosition;
                mainCamera.orthographicSize = 11.5f;
				DrawingStarted = true;
			}
		}
		if (DrawingStarted == true)
        {  
			// Re-enabled every frame once drawing has started.
			tronrail.enabled = true;
        }
	    
       
	}
    
    public void CheckOhje()
    {
        if(PlayerPrefs.HasKey("delivery_ohje"))
        {
            int temp = PlayerPrefs.GetInt("delivery_ohje");
            if (temp == 1)
                ohjeOn = false;
        }
        else ohjeOn = true;
    }
    
    public IEnumerator SetDrawMode()
    {
        if(ohjeOn == false)
        {
            yield return new WaitForSeconds(1);
            ReadyToDraw = true;
        }
    }
    
}

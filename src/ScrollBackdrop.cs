/*
 * Scrolls this renderer's texture by the car velocity read from the FollowerSpeed component on
 * mainKamera.
 */
using UnityEngine;

public class ScrollBackdrop : MonoBehaviour {

	
	public float scrollSpeedX;
    public float scrollSpeedY;
    
    public GameObject mainKamera;
    
	public FollowerSpeed carControls;
    // Use this for initialization
	void Start ()
    {
		carControls = (FollowerSpeed)mainKamera.GetComponent("FollowerSpeed");
	}
	
	// Update is called once per frame
	void Update () { 
		scrollSpeedX = carControls.carSpeedX / 1500;
        scrollSpeedY = carControls.carSpeedY / 1500;
        // The offset is Time.time multiplied by velocity/1500. For example, 15 units/s at t = 10 s
        // gives an offset of 0.1.
        renderer.material.mainTextureOffset = new Vector2(Time.time * scrollSpeedX, Time.time * scrollSpeedY);
	}
}

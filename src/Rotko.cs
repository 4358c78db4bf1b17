/*
 * Fails the level when an object tagged "car" enters this trigger. It stops the camera's
 * SmoothFollow2D, stores 1 under "level_fail", and plays this object's sound when sounds are on.
 */
using UnityEngine;

public class Rotko : MonoBehaviour
{
	public SmoothFollow2D smoothfollow;
	public Camera mainCamera;
    
    public bool aanet;
	
	// Use this for initialization
	void Start ()
	{
        smoothfollow = (SmoothFollow2D)mainCamera.GetComponent("SmoothFollow2D");
        CheckSounds();
        
        PlayerPrefs.SetInt("level_fail", 0); 
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
    
	void  OnTriggerEnter2D ( Collider2D other  ){
			if(other.tag == "car")
			{
				smoothfollow.enabled = false;
                PlayerPrefs.SetInt("level_fail", 1);
                
                if (aanet)
                    audio.Play();
            }
	}
    
    public void CheckSounds ()
    {
        // The sound setting is read only once, at Start, so later changes do not take effect.
        int temp = PlayerPrefs.GetInt("sounds");
        if(temp == 1)
            aanet = true;
        else aanet = false;
    }
    
}

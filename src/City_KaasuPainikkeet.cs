/*
 * Drives an on-screen touch button that sets kaasuEteen on the chosen vehicle's CityCar. Start
 * picks that CityCar from the car, sportscar or motorcycle object by the "valittuAuto" entry in
 * CryptoPlayerPrefs. Update hides the button when the game is off or the level is done.
 */
using UnityEngine;

public class City_KaasuPainikkeet : MonoBehaviour
{
	
	public Camera maincamera;
	private CityCar citycar;
	public GameObject car;
	public GameObject sportscar;
	public GameObject motorcycle;
	public Texture2D kaasuPainike_eteen;
	public Texture2D kaasuPainike_eteen_painettu;
	private bool LevelCompleted = false;
	public string valittuauto;
	
	
	
	// Use this for initialization
	void Start()
	{
		maincamera = Camera.main;
		

		valittuauto = CryptoPlayerPrefs.GetString("valittuAuto");
		
		if (valittuauto == "Car")
		{ 
			citycar = car.GetComponent<CityCar> ();
			
		}
		
		if (valittuauto == "Motorcycle")
		{ 
			citycar = motorcycle.GetComponent<CityCar> ();
			
		}
		
		if (valittuauto == "SportsCar")
		{ 
			citycar = sportscar.GetComponent<CityCar> (); 
			
		}
	}
	
	// Update is called once per frame
	void Update()
	{
		CheckLevelStatus();
		
		if (citycar.GameIsOn == false || LevelCompleted )
		{
			guiTexture.enabled = false;
		}
		else if (citycar.GameIsOn)
		{
			guiTexture.enabled = true;
			
			// Touches are handled in order: a touch on the button that has not ended sets
			// kaasuEteen and the pressed texture, an ended one clears both, and touches elsewhere
			// change nothing.
			foreach (Touch touch in Input.touches)
			{
				
				if (guiTexture.HitTest(touch.position) && touch.phase != TouchPhase.Ended)
				{
					citycar.kaasuEteen = true;
					guiTexture.texture = kaasuPainike_eteen_painettu;
				}
				else if (guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Ended)
				{
					citycar.kaasuEteen = false;
					guiTexture.texture = kaasuPainike_eteen;
				}
				
			}
			
		}
	}
	
	
	
	/// <summary>
	/// LevelCompleted is only ever set to true, so once "levelComplete" reads 1 the button stays
	/// hidden.
	/// </summary>
	private void CheckLevelStatus()
	{
		int state = PlayerPrefs.GetInt("levelComplete");
		
		if (state == 1)
		{
			 LevelCompleted = true;
		}
	}
}

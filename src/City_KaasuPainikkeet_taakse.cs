/*
 * Shows a touch reverse button for the city vehicles. Start reads the chosen vehicle name from
 * CryptoPlayerPrefs and takes the CityCar of the matching object. Each frame, Update hides the
 * button until the game is on and the level is unfinished; otherwise it sets kaasuTaakse on that
 * CityCar from touches and swaps between the normal and pressed textures.
 */
using UnityEngine;

public class City_KaasuPainikkeet_taakse : MonoBehaviour {
	public Camera maincamera;

	private CityCar citycar;
	public GameObject car;
	public GameObject sportscar;
	public GameObject motorcycle;
	
	public Texture2D kaasuPainike_taakse, kaasuPainike_taakse_painettu; //Reverse :D
	
	private bool LevelCompleted;
	private string valittuauto;
	
	void Start () {
		maincamera = Camera.main;
		// Only the names Car, SportsCar and Motorcycle pick a vehicle; they are compared exactly.
		valittuauto = CryptoPlayerPrefs.GetString("valittuAuto");
		
		if(valittuauto == "Car"){
			citycar = car.GetComponent<CityCar>();
		}
		
		if(valittuauto == "SportsCar"){
			citycar = sportscar.GetComponent<CityCar>();
		}
		
		if(valittuauto == "Motorcycle"){
			citycar = motorcycle.GetComponent<CityCar>();
		}
	}
	
	void Update () {
		CheckLevelStatus();
		
		if(!citycar.GameIsOn || LevelCompleted == true)
		{
			guiTexture.enabled = false;
		}
		else if(citycar.GameIsOn == true)
		{
			guiTexture.enabled = true;
			
			foreach(Touch touch in Input.touches){
				if(guiTexture.HitTest(touch.position) && touch.phase != TouchPhase.Ended){
					citycar.kaasuTaakse = true;
					guiTexture.texture = kaasuPainike_taakse_painettu;
				}
				else if(guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Ended){
					citycar.kaasuTaakse = false;
					guiTexture.texture = kaasuPainike_taakse;
				}
			}
		}
	}
	
	/// <summary>
	/// Once levelComplete reads 1 the flag stays true, since nothing here sets it back to false.
	/// </summary>
	void CheckLevelStatus(){
		int level = PlayerPrefs.GetInt("levelComplete");
		
		if(level == 1)
		{
			LevelCompleted = true;
		}
	}

}

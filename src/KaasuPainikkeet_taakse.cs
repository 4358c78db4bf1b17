/*
 * Shows a touch reverse button for the conquer trucks, working the same way as the forward button
 * but on kaasuTaakse. Start reads the chosen vehicle name from CryptoPlayerPrefs and takes the
 * matching truck's CarMovement. Each frame, Update hides the button unless drivingMode is on and
 * the level is unfinished.
 */
using UnityEngine;

public class KaasuPainikkeet_taakse : MonoBehaviour {
	public Camera maincamera;

	private CarMovement carmovement;
	public GameObject truck;
	public GameObject armytruck;
	public GameObject eightwheeler;
	
	public Texture2D kaasuPainike_taakse, kaasuPainike_taakse_painettu; //Reverse :D
	
	/// <summary>
	/// Set to true by CheckLevelStatus when levelComplete reads 1, and never set back to false
	/// here, so from then on the button stays hidden.
	/// </summary>
	public bool LevelCompleted;
	
	private string valittuauto;
	
	void Start () {
		maincamera = Camera.main;
		
		valittuauto = CryptoPlayerPrefs.GetString("valittuAuto");
		
		// The name is compared exactly, so it must be one of ConquerTruck, ConquerArmyTruck or
		// ConquerEightWheeler.
		if(valittuauto == "ConquerTruck"){
			carmovement = truck.GetComponent<CarMovement>();
		}
		
		if(valittuauto == "ConquerArmyTruck"){
			carmovement = armytruck.GetComponent<CarMovement>();
		}
		
		if(valittuauto == "ConquerEightWheeler"){
			carmovement = eightwheeler.GetComponent<CarMovement>();
		}
	}
	
	void Update () {
		CheckLevelStatus();
		
		if(carmovement.drivingMode == false || LevelCompleted == true)
		{
			guiTexture.enabled = false;
		}
		else if(carmovement.drivingMode == true)
		{
			guiTexture.enabled = true;
			
			foreach(Touch touch in Input.touches){
				// Each touch that is on the button and not Ended keeps reverse held and shows the
				// pressed texture.
				if(guiTexture.HitTest(touch.position) && touch.phase != TouchPhase.Ended){
					carmovement.kaasuTaakse = true;
					guiTexture.texture = kaasuPainike_taakse_painettu;
				}
				else if(guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Ended){
					carmovement.kaasuTaakse = false;
					guiTexture.texture = kaasuPainike_taakse;
				}
			}
		}
	}
	
	void CheckLevelStatus(){
		int level = PlayerPrefs.GetInt("levelComplete");
		
		if(level == 1)
		{
			LevelCompleted = true;
		}
	}

}

/*
 * Shows a touch forward-gas button for the conquer trucks. Start reads the chosen vehicle name
 * from CryptoPlayerPrefs and takes the CarMovement of the matching truck object. Each frame,
 * Update hides the button unless drivingMode is on and the level is unfinished; otherwise it sets
 * kaasuEteen from touches and shows the pressed texture while held.
 */
using UnityEngine;

public class KaasuPainikkeet : MonoBehaviour {
	public Camera maincamera;

	private CarMovement carmovement;
	public GameObject truck;
	public GameObject armytruck;
	public GameObject eightwheeler;
	
	public Texture2D kaasuPainike_eteen, kaasuPainike_eteen_painettu;
	
	private bool LevelCompleted;
	
	public string valittuauto;
	
	void Start () {
		maincamera = Camera.main;
		
		valittuauto = CryptoPlayerPrefs.GetString("valittuAuto");
		
		// Only ConquerTruck, ConquerArmyTruck and ConquerEightWheeler pick a vehicle.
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
				// A touch on the button in any phase but Ended holds the gas on; an Ended touch on
				// it lets go.
				if(guiTexture.HitTest(touch.position) && touch.phase != TouchPhase.Ended){
					carmovement.kaasuEteen = true;
					guiTexture.texture = kaasuPainike_eteen_painettu;
				}
				else if(guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Ended){
					carmovement.kaasuEteen = false;
					guiTexture.texture = kaasuPainike_eteen;
				}
			}
		}
	}
	
	/// <summary>
	/// Once levelComplete reads 1 the flag stays true for the life of this component.
	/// </summary>
	void CheckLevelStatus(){
		int level = PlayerPrefs.GetInt("levelComplete");
		
		if(level == 1)
		{
			LevelCompleted = true;
		}
	}

}

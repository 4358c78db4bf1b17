/*
 * At scene start, activates the vehicle object named by the "valittuAuto" entry in
 * CryptoPlayerPrefs and records that vehicle's number, 1 to 6, under the plain PlayerPrefs key
 * "sc".
 */
using UnityEngine;

public class AutoTarkistus : MonoBehaviour
{
	
	public GameObject Truck;
	public GameObject ArmyTruck;
	public GameObject EightWheeler;
	public GameObject Car;
	public GameObject SportCar;
	public GameObject Motorcycle;
	public string valinta;
	
	// Use this for initialization
	void Start()
	{
		// If the stored string matches none of the six names, no object is activated and "sc"
		// keeps whatever value it already held.
		valinta = CryptoPlayerPrefs.GetString("valittuAuto");
		
		if(valinta == "ConquerTruck")
		{
			Truck.SetActive(true);
			PlayerPrefs.SetInt("sc", 1);
		}
		
		if(valinta == "ConquerArmyTruck")
		{
			ArmyTruck.SetActive(true);
			PlayerPrefs.SetInt("sc", 2);
		}
		
		if(valinta == "ConquerEightWheeler")
		{
			EightWheeler.SetActive(true);
			PlayerPrefs.SetInt("sc", 3);
		}
		
		if(valinta == "Car")
		{
			Car.SetActive(true);
			PlayerPrefs.SetInt("sc", 4);
		}
		
		if(valinta == "SportsCar")
		{
			SportCar.SetActive(true);
			PlayerPrefs.SetInt("sc", 5);
		}
		
		if(valinta == "Motorcycle")
		{
			Motorcycle.SetActive(true);
			PlayerPrefs.SetInt("sc", 6);
		}
	}

}

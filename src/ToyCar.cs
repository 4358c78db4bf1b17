using UnityEngine;

/// <summary>
/// The level's toy car. The first collider tagged "car" that enters its trigger collects it: the
/// goal script on GoalTrigger (LevelComplete, CityComplete or DeliveryComplete) saves it when the
/// goal is reached, and the toy car is hidden.
/// </summary>
public class ToyCar : MonoBehaviour {

	public GameObject GoalTrigger;

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "car")
		{
			LevelComplete levelcomplete = GoalTrigger.GetComponent<LevelComplete>();
			CityComplete citycomplete = GoalTrigger.GetComponent<CityComplete>();
			DeliveryComplete deliverycomplete = GoalTrigger.GetComponent<DeliveryComplete>();
			if(levelcomplete != null)
				levelcomplete.ToyCarCollected = true;
			if(citycomplete != null)
				citycomplete.ToyCarCollected = true;
			if(deliverycomplete != null)
				deliverycomplete.ToyCarCollected = true;
			gameObject.SetActive(false);
		}
	}
}

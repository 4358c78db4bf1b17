/*
 * Fails the level when a tracked box enters this object's 2D trigger. The collider must carry the
 * "box" tag and be one of the nine assigned box objects. For that box, the BoxCollision component
 * gets boxCollision set, the DeliveryComplete component on GoalTrigger gets levelFailed set, and
 * the PlayerPrefs key "drivingMode" is set to 0. Every box goes through the same three steps, so
 * adding a box takes a new field and a matching block.
 */
using UnityEngine;

public class BoxActivator_normal : MonoBehaviour
{
	
	public bool boxEntered;
	public GameObject box1;
	public GameObject box2;
	public GameObject box3;
	public GameObject box4;
	public GameObject box1_trailer;
	public GameObject box2_trailer;
	public GameObject box3_trailer;
	public GameObject box4_trailer;
	public GameObject box5_trailer;
	public GameObject GoalTrigger;
	/// <summary>
	/// Filled in Start from GoalTrigger, then fetched again from GoalTrigger inside every matching
	/// branch before levelFailed is set.
	/// </summary>
	private DeliveryComplete deliverycomplete;
	/// <summary>
	/// Holds the BoxCollision of whichever box matched last; each hit reassigns it.
	/// </summary>
	private BoxCollision boxcollision;
	
	
	// Use this for initialization
	void Start()
	{
		deliverycomplete = GoalTrigger.GetComponent<DeliveryComplete>();
		
		
	}
	
	// Update is called once per frame
	void Update()
	{
	   	
	}
	
	/// <summary>
	/// Each branch is tested on its own, so the order of the blocks does not matter. A collider
	/// matches one field unless the same object is assigned to two fields, and then both blocks run
	/// with the same effect.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		
		if (other.tag == "box" && other.gameObject == box1)
		{
			boxcollision = box1.GetComponent<BoxCollision>();
			boxcollision.boxCollision = true;
			deliverycomplete = GoalTrigger.GetComponent<DeliveryComplete>();
			deliverycomplete.levelFailed = true;
			PlayerPrefs.SetInt("drivingMode", 0);
			
		}
		
		if (other.tag == "box" && other.gameObject == box2)
		{
			boxcollision = box2.GetComponent<BoxCollision>();
			boxcollision.boxCollision = true;
			deliverycomplete = GoalTrigger.GetComponent<DeliveryComplete>();
			deliverycomplete.levelFailed = true;
			PlayerPrefs.SetInt("drivingMode", 0);
		}
		
		if (other.tag == "box" && other.gameObject == box3)
		{
			boxcollision = box3.GetComponent<BoxCollision>();
			boxcollision.boxCollision = true;
			deliverycomplete = GoalTrigger.GetComponent<DeliveryComplete>();
			deliverycomplete.levelFailed = true;		
			PlayerPrefs.SetInt("drivingMode", 0);
			
		}
		
		if (other.tag == "box" && other.gameObject == box4)
		{
			boxcollision = box4.GetComponent<BoxCollision>();
			boxcollision.boxCollision = true;
			deliverycomplete = GoalTrigger.GetComponent<DeliveryComplete>();
			deliverycomplete.levelFailed = true;
			PlayerPrefs.SetInt("drivingMode", 0);			
			
		}
		
		// The five trailer boxes take the same steps as box1 to box4.
		if (other.tag == "box" && other.gameObject == box1_trailer)
		{
			boxcollision = box1_trailer.GetComponent<BoxCollision>();
			boxcollision.boxCollision = true;
			deliverycomplete = GoalTrigger.GetComponent<DeliveryComplete>();
			deliverycomplete.levelFailed = true;
			PlayerPrefs.SetInt("drivingMode", 0);
			
		}
		
		if (other.tag == "box" && other.gameObject == box2_trailer)
		{
			boxcollision = box2_trailer.GetComponent<BoxCollision>();
			boxcollision.boxCollision = true;
			deliverycomplete = GoalTrigger.GetComponent<DeliveryComplete>();
			deliverycomplete.levelFailed = true;
			PlayerPrefs.SetInt("drivingMode", 0);
		}
		
		if (other.tag == "box" && other.gameObject == box3_trailer)
		{
			boxcollision = box3_trailer.GetComponent<BoxCollision>();
			boxcollision.boxCollision = true;
			deliverycomplete = GoalTrigger.GetComponent<DeliveryComplete>();
			deliverycomplete.levelFailed = true;		
			PlayerPrefs.SetInt("drivingMode", 0);
			
		}
		
		if (other.tag == "box" && other.gameObject == box4_trailer)
		{
			boxcollision = box4_trailer.GetComponent<BoxCollision>();
			boxcollision.boxCollision = true;
			deliverycomplete = GoalTrigger.GetComponent<DeliveryComplete>();
			deliverycomplete.levelFailed = true;
			PlayerPrefs.SetInt("drivingMode", 0);		
			
		}
		
		if (other.tag == "box" && other.gameObject == box5_trailer)
		{
			boxcollision = box5_trailer.GetComponent<BoxCollision>();
			boxcollision.boxCollision = true;
			deliverycomplete = GoalTrigger.GetComponent<DeliveryComplete>();
			deliverycomplete.levelFailed = true;
			PlayerPrefs.SetInt("drivingMode", 0);
			
		}
		
	}
}

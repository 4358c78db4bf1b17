/*
 * Marks a box as armed when it enters this trigger. Only the four assigned box objects count, and
 * each must also carry the "box" tag. When one enters, boxEntered is set and that box's
 * BoxCollision.boxCollision flag is turned on, so the box's next collision stores 0 in the
 * "drivingMode" PlayerPrefs key.
 */
using UnityEngine;

public class BoxActivator : MonoBehaviour {

	public bool boxEntered;

	public GameObject box1;
	public GameObject box2;
	public GameObject box3;
	public GameObject box4;

	private BoxCollision boxcollision;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){

		// An object must pass both checks, the tag and the identity test. A "box"-tagged object
		// that is not one of the four fields is ignored. boxEntered is only ever set to true here.
		if(other.tag=="box" && other.gameObject==box1){

			boxEntered =true;

			boxcollision = box1.GetComponent<BoxCollision>();
			boxcollision.boxCollision=true;
		}

		if(other.tag=="box" && other.gameObject==box2){
			
			boxEntered =true;
			
			boxcollision = box2.GetComponent<BoxCollision>();
			boxcollision.boxCollision=true;
		}


		if(other.tag=="box" && other.gameObject==box3){
			
			boxEntered =true;
			
			boxcollision = box3.GetComponent<BoxCollision>();
			boxcollision.boxCollision=true;
		}


		if(other.tag=="box" && other.gameObject==box4){
			
			boxEntered =true;
			
			boxcollision = box4.GetComponent<BoxCollision>();
			boxcollision.boxCollision=true;
		}





	}
}

using UnityEngine;

public class CarMovemnt : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void FixedUpdate() {
		
		
		if(Input.GetKey ("d")){
			// Holding "d" applies clockwise torque of 20500 every physics step.
			rigidbody2D.AddTorque(-20500);
		}




}
}

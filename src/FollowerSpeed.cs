/*
 * Copies the car's Rigidbody2D velocity components into public fields every frame, so other
 * scripts can read them.
 */
using UnityEngine;

public class FollowerSpeed : MonoBehaviour
{
	 public GameObject carObject;
     public float carSpeedX;
     public float carSpeedY;
		
	void Start ()
	{

	}
	
	void Update ()
	{
		carSpeedX = carObject.rigidbody2D.velocity.x;
        carSpeedY = carObject.rigidbody2D.velocity.y;
    }
}

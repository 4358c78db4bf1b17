using UnityEngine;

/// <summary>
/// Back wheel. While the gas is held the wheel gets forward torque (negative, as in CarMovement);
/// while the brake is held it stops turning.
/// </summary>
public class Speed : MonoBehaviour {

	public bool kaasuaPainettu;
	public bool jarruaPainettu;

	void FixedUpdate () {
		if(kaasuaPainettu)
			rigidbody2D.AddTorque(-8000f);

		if(jarruaPainettu)
			rigidbody2D.angularVelocity = 0;
	}
}

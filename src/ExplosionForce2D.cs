using UnityEngine;

/// <summary>
/// Pushes this body away from the first touch point. The push fades linearly from full strength at
/// the touch to zero at Radius.
/// </summary>
public class ExplosionForce2D : MonoBehaviour
{
	public float Power;
	public float Radius;	
	
	public bool exploted = false;
	public bool explode = false;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// A touch's Began phase lasts one frame, so it is read once per frame; not while the game is
	// paused (timeScale 0), when no physics step runs.
	void Update()
	{
		if (Input.touchCount > 0 && Time.timeScale > 0) {
			if (Input.GetTouch(0).phase == TouchPhase.Began) {
				 Vector3 touchPos = Input.GetTouch(0).position;
			     // A z of 10 sets how far in front of the main camera the screen point is
			     // projected.
			     touchPos.z = 10;
			     Vector3 wp = Camera.main.ScreenToWorldPoint(touchPos);	
				AddExplosionForce(rigidbody2D, Power*100, wp, Radius);
			}
		}
	}
	
	public static void AddExplosionForce(Rigidbody2D body, float expForce, Vector3 expPosition, float expRadius)
	{
	    var dir = (body.transform.position - expPosition);
	    // For example, a body 2 units away with a radius of 4 gets half the force. At 4 units or
	    // more the factor is 0.
	    float calc = 1 - (dir.magnitude / expRadius);
	    if (calc <= 0) {
	        calc = 0;
	    }
		// A touch exactly on the body's position gives a zero vector for dir.normalized, so no
		// force is applied.
		body.AddForce(dir.normalized * expForce * calc);
	}
}

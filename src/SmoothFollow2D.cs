using UnityEngine;

/// <summary>
/// On the main camera: each frame moves the camera's x and y part of the way towards the target's.
/// The scripts switch it on and off with enabled.
/// </summary>
public class SmoothFollow2D : MonoBehaviour {

	public Transform target;

	void Update () {
		if(target == null)
			return;

		// Closes a twelfth of the gap per frame at 60 fps; z stays.
		float step = 5f * Time.deltaTime;
		if(step > 1f)
			step = 1f;

		Vector3 position = transform.position;
		position.x += (target.position.x - position.x) * step;
		position.y += (target.position.y - position.y) * step;
		transform.position = position;
	}
}

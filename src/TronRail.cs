using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The rail the player draws with the mouse, on the main camera. Until driving starts, holding the
/// left button adds the mouse's world point to the rail, and "Ground" holds the drawn length.
/// </summary>
public class TronRail : MonoBehaviour {

	public bool driving;

	private List<Vector3> rail = new List<Vector3>();
	private float length;

	void Start () {
		PlayerPrefs.SetInt("Ground", 0);
	}

	void Update () {
		if(driving || !Input.GetMouseButton(0))
			return;

		Vector3 mouse = Input.mousePosition;
		mouse.z = 10;
		Vector3 point = camera.ScreenToWorldPoint(mouse);

		// A new press starts a new stroke, so the gap between strokes is not counted.
		if(!Input.GetMouseButtonDown(0) && rail.Count > 0)
		{
			length += Vector3.Distance(rail[rail.Count - 1], point);
			PlayerPrefs.SetInt("Ground", (int)length);
		}
		rail.Add(point);
	}
}

/*
 * Draws freehand 3D lines with the mouse. While the left button is held, each Update maps the
 * cursor into lineRoot's local space and appends a segment from the previous point to the new one
 * in linePoints. It also sometimes adds faint links to nearby earlier points in sketchPoints. The
 * arrow keys rotate lineRoot and C clears everything. OnPostRender draws both arrays with GL.LINES
 * under lineRoot's matrix, so rotating the root turns the whole drawing. Unity calls OnPostRender
 * only on camera objects, so this component must sit on a camera.
 */
using UnityEngine;

public class LinesGL : MonoBehaviour {

	public Shader shader;

	/// <summary>
	/// The field is static, so all instances share it, and each Start replaces it.
	/// </summary>
	private static Material material;
	private GameObject lineRoot;
	private Vector3[] linePoints;
	private Vector3[] sketchPoints;
	/// <summary>
	/// Vector3.zero means there is no previous point. A cursor that maps exactly to the local
	/// origin therefore starts a new stroke.
	/// </summary>
	private Vector3 startPoint;

	private GUIStyle labelStyle;
	private GUIStyle linkStyle;

	private float speed = 100f;

	// Use this for initialization
	void Start () {
		labelStyle = new GUIStyle();
		labelStyle.normal.textColor = Color.black;

		linkStyle = new GUIStyle();
		linkStyle.normal.textColor = Color.blue;

		material = new Material(shader);
		lineRoot = new GameObject("g");

		linePoints = new Vector3[0];
		sketchPoints = new Vector3[0];
	}

	void processInput(){

		// The speed is in degrees per second. At 60 fps that is about 1.67 degrees per frame, or
		// about 0.167 with Shift held.
		float angle = speed * Time.deltaTime;

		if(Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.LeftShift)){
			angle *= 0.1f;
		}

		if(Input.GetKey(KeyCode.UpArrow)){
			lineRoot.transform.Rotate(-angle, 0f, 0f);
		}
		if(Input.GetKey(KeyCode.DownArrow)){
			lineRoot.transform.Rotate(angle, 0f, 0f);
		}
		if(Input.GetKey(KeyCode.LeftArrow)){
			lineRoot.transform.Rotate(0f, -angle, 0f);
		}
		if(Input.GetKey(KeyCode.RightArrow)){
			lineRoot.transform.Rotate(0f, angle, 0f);
		}

		if(Input.GetKeyDown(KeyCode.C)){
			lineRoot.transform.rotation = Quaternion.identity;
			linePoints = new Vector3[0];
			sketchPoints = new Vector3[0];
		}
	}

	// Update is called once per frame
	void Update () {

		processInput();

		if(Input.GetMouseButton(0)){

			Vector3 newPoint = GetNewPoint();

			if(startPoint != Vector3.zero){

				// Stepping by 2 visits only the start point of each stored segment.
				for(int i = 0; i < linePoints.Length; i += 2){
					float distance = Vector3.Distance(linePoints[i], newPoint);
					// A link is added only when a point is closer than 1 unit, and then with
					// roughly a 10% chance.
					if(distance < 1f && Random.value > 0.9f){
						sketchPoints = AddLine(sketchPoints, linePoints[i], newPoint, false);
					}
				}

				linePoints = AddLine(linePoints, startPoint, newPoint, false);
			}

			startPoint = newPoint;
		}
		else {
			startPoint = Vector3.zero;
		}
	}

	/// <summary>
	/// The array holds pairs, one per segment. When temporary is true and the array is not empty,
	/// the last pair is overwritten instead. Every call here passes false, so for example an array
	/// of length 4 grows to 6 and is written at indices 4 and 5.
	/// </summary>
	Vector3[] AddLine(Vector3[] lines, Vector3 start, Vector3 end, bool temporary){

		int index = lines.Length;

		if(!temporary || index == 0){
			lines = resizeVertices(lines, 2);
		}
		else {
			index -= 2;
		}

		lines[index] = start;
		lines[index + 1] = end;

		return lines;
	}

	/// <summary>
	/// Each call allocates a new array and copies every element, so each added segment costs time
	/// that grows with the drawing's size.
	/// </summary>
	Vector3[] resizeVertices(Vector3[] vertices, int extra){

		Vector3[] resized = new Vector3[vertices.Length + extra];

		for(int i = 0; i < vertices.Length; i++){
			resized[i] = vertices[i];
		}

		return resized;
	}

	/// <summary>
	/// Using the negated camera z as depth puts the point on the world plane z = 0 for a camera on
	/// the z axis; for example, a camera at z = -10 gives depth 10. InverseTransformPoint then
	/// stores the point in the root's local space, so it turns with later rotations.
	/// </summary>
	Vector3 GetNewPoint(){
		return lineRoot.transform.InverseTransformPoint(
			Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.transform.position.z * -1f)));
	}

	void OnPostRender(){

		material.SetPass(0);

		GL.PushMatrix();
		GL.MultMatrix(lineRoot.transform.localToWorldMatrix);
		GL.Begin(GL.LINES);

		// The alphas are 0.4 for strokes and 0.1 for links, and they only show as transparency if
		// the shader blends.
		GL.Color(new Color(0f, 0f, 0f, 0.4f));
		for(int i = 0; i < linePoints.Length; i++){
			GL.Vertex3(linePoints[i].x, linePoints[i].y, linePoints[i].z);
		}

		GL.Color(new Color(0f, 0f, 0f, 0.1f));
		for(int i = 0; i < sketchPoints.Length; i++){
			GL.Vertex3(sketchPoints[i].x, sketchPoints[i].y, sketchPoints[i].z);
		}

		GL.End();
		GL.PopMatrix();
	}

	void OnGUI(){

		GUI.Label(new Rect(10f, 10f, 300f, 24f), "GL. Cursor keys to rotate (with Shift for slow)", labelStyle);

		// This counts vertices, and each segment uses two of them.
		int vertexCount = linePoints.Length + sketchPoints.Length;
		GUI.Label(new Rect(10f, 26f, 300f, 24f), "Pushing " + vertexCount + " vertices. 'C' to clear", labelStyle);

		GUI.Label(new Rect(10f, Screen.height - 20, 250f, 24f), ".Inspired by a demo from ", labelStyle);

		// GUI.Button returns true only on the frame in which it is clicked, so the page opens once
		// per click.
		if(GUI.Button(new Rect(150f, Screen.height - 20, 300f, 24f), "sketchmaker", linkStyle)){
			Application.OpenURL("http://sketchmaker.example/lab/javascript/harmony/");
		}
	}
}

class Point {

	public Vector3 p;
	public Point next;
}

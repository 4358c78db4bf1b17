/*
 * While the left mouse button is held, samples the cursor every 0.1 s into a growing point array.
 * Each frame it feeds that array to the LineRenderer, so the drawn line follows the mouse path.
 */
using UnityEngine;

[RequireComponent(typeof(LineRenderer))] 

public class LineMouse : MonoBehaviour {
	
    public LineRenderer lineRenderer;
    public Vector3[] myPoints;
    public GameObject murkula;
		
	void Start ()
	{
        lineRenderer = (LineRenderer)GetComponent(typeof(LineRenderer));
        lineRenderer.SetWidth(0.2f, 0.2f);
	}
	
	void Update ()
	{
        if (myPoints != null)
	    {
		    lineRenderer.SetVertexCount(myPoints.Length);
		
		    for (int i = 0; i < myPoints.Length; i++)
            {
			    lineRenderer.SetPosition(i, myPoints[i]);
		    }
	    
        }
	    else lineRenderer.SetVertexCount(0);
	    
        // Pressing starts the repeating AddPoint sampling and spawns murkula at the renderer's
        // position. Releasing cancels every invoke pending on this component.
        if(Input.GetMouseButtonDown(0))
                {
                    InvokeRepeating("AddPoint", 0.1f, 0.1f);
                    Instantiate(murkula, lineRenderer.transform.position, Quaternion.identity);
                }
                if(Input.GetMouseButtonUp(0))
                {
                    CancelInvoke();
                }
    }
        
    	
   public void AddPoint ()
  {
		Debug.Log ("Add");
		Vector3[] positions;
		
		if (myPoints == null) 
		{
			positions = new Vector3[1];
			
		} else
		{
			positions = new Vector3[myPoints.Length + 1];
			
			for (int i = 0; i < myPoints.Length; i++) 
			{
				positions[i] = myPoints[i];
			}
			
		}
				
		Vector3 position = Input.mousePosition;
		// A depth of 10 places the point ten units in front of this object's camera when the
		// screen position is converted to world space.
		position.z = 10;
		
		positions[positions.Length - 1] = camera.ScreenToWorldPoint (position);
		
		myPoints = new Vector3[positions.Length];
		
		for (int i = 0; i < positions.Length; i++)
        {
			myPoints[i] = positions[i];
		}	
	}
    
    
}

/*
 * Pans this object while the left mouse button is held. Each frame it moves in world space by the
 * pointer's offset from the press point, in viewport units, times dragSpeed.
 */
using UnityEngine;


public class MouseCamera : MonoBehaviour
{

    Vector3 dragOrigin;
    public float dragSpeed = 2;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            dragOrigin = Input.mousePosition;
            return;
        }

        if (!Input.GetMouseButton(0)) return;

        Vector3 pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - dragOrigin);
        Vector3 move = new Vector3(pos.x * dragSpeed, pos.y * dragSpeed, 0);

        transform.Translate(move, Space.World);
    }

}

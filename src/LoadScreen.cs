/*
 * Waits a tenth of a second, then loads the "mainmenu" scene.
 */
using UnityEngine;
using System.Collections;

public class LoadScreen : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start ()
	{
        yield return new WaitForSeconds(0.1f);
	    Application.LoadLevel("mainmenu");
	}
	
}

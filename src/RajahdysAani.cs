using UnityEngine;

/// <summary>
/// Explosion sound. BoxCollision sets rajahdys; the sound plays once when sounds are on, and the
/// flag is cleared.
/// </summary>
public class RajahdysAani : MonoBehaviour {

	public bool rajahdys;

	void Update () {
		if(rajahdys)
		{
			if(PlayerPrefs.GetInt("sounds") == 1)
				audio.Play();
			rajahdys = false;
		}
	}
}

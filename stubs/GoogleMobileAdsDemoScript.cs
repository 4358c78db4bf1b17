// Stand-in for the ad service's banner script (Google Mobile Ads). No ads are shown: hiding the
// banner is only logged.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public void HideBanner()
	{
		Debug.Log("Ad banner hidden");
	}
}

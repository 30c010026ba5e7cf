// Stand-in for the Tapjoy SDK's sample script (an ad service, not rebuilt): a video ad is only
// logged.
using UnityEngine;

public class TapjoySample : MonoBehaviour
{
	public void CalneniaShowVideo ()
	{
		Debug.Log ("Tapjoy: video ad started");
	}

	public void HandleVideoAdCompleted ()
	{
		Debug.Log ("Tapjoy: video ad ended");
	}
}

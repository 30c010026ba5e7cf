// Stand-in for the Adfurikun ad SDK (an ad service, not rebuilt): each call is logged. The
// interstitial's close button, closeIntersAd, and its custom button, customCloseIntersAd, send
// AdfurikunIntersAdClose and AdfurikunIntersAdCustomClose back to the object that asked for it.
using System.Collections.Generic;
using UnityEngine;

public class AdfurikunUtility : MonoBehaviour
{
	readonly List<string> customSizeAds = new List<string> ();
	GameObject intersTarget;
	int intersIndex;

	public void showBannerAd (int index)
	{
		Debug.Log ("Adfurikun: showBannerAd " + index);
	}

	public void hideBannerAd (int index)
	{
		Debug.Log ("Adfurikun: hideBannerAd " + index);
	}

	public void addCustomSizeAd (string appID, int x, int y, int width, int height, AdfurikunBannerAd.AndroidTransition transition, bool flag)
	{
		customSizeAds.Add (appID);
		Debug.Log ("Adfurikun: addCustomSizeAd " + appID + " " + x + "," + y + " " + width + "x" + height + " " + transition);
	}

	public int GetCstomSizeAdSize ()
	{
		return customSizeAds.Count;
	}

	public void showCustomSizeAd (int index)
	{
		Debug.Log ("Adfurikun: showCustomSizeAd " + index);
	}

	public void hideCustomSizeAd (int index)
	{
		Debug.Log ("Adfurikun: hideCustomSizeAd " + index);
	}

	public void showIntersAd (GameObject target, int index)
	{
		intersTarget = target;
		intersIndex = index;
		Debug.Log ("Adfurikun: showIntersAd " + index);
	}

	public void closeIntersAd ()
	{
		intersTarget.SendMessage ("AdfurikunIntersAdClose", intersIndex);
	}

	public void customCloseIntersAd ()
	{
		intersTarget.SendMessage ("AdfurikunIntersAdCustomClose", intersIndex);
	}
}

public class AdfurikunBannerAd
{
	public enum AndroidTransition
	{
		SLIDE_UP
	}
}

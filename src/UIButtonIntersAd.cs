/*
 * Click handler that asks the assigned CalneniaAdManager to show an interstitial.
 */
using UnityEngine;

public class UIButtonIntersAd : MonoBehaviour {

	public CalneniaAdManager ad;

	void Start () {
		
	}
	
	void Update () {
	
	}

	void OnClick ()
	{
		ad.showInters();
	}
}

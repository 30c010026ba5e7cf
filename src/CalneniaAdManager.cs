/*
 * Shows and hides ads through the AdfurikunUtility component, found by object name at Start. Start
 * turns on the icon ad if iconOn is set and shows or hides the banner pair according to hideFlag.
 * With fullScreenOn it also shows an interstitial on one Start in three, counted in PlayerPrefs.
 * hideUI is deactivated whenever an interstitial is requested, and AdfurikunIntersAdClose
 * reactivates it.
 */
using UnityEngine;
using System.Collections;

public class CalneniaAdManager : MonoBehaviour
{
		public bool hideFlag;

		public bool iconOn;

		public bool fullScreenOn;

		public GameObject iPhoneIconAd;

		public GameObject iPhoneEnIconAd;

		public GameObject AndroidIconAd;

		public string iosIconTag;

		public string androidIconTag;

		public GameObject adfuriObj;

		public AdfurikunUtility adfuri;

		public GameObject hideUI;

		void Start ()
		{	
				adfuriObj = GameObject.Find ("AdfurikunUtility");
				adfuri = adfuriObj.GetComponent<AdfurikunUtility> ();
				
				if (iconOn) {
						ShowIcon ();
				}
		
				if (hideFlag) {
						Hide ();
				} else {
						Show ();
				}
		
				if (fullScreenOn) {
						// The counter goes 0, 1, 2 across Starts. At 2 the ad is shown and the
						// counter resets to 0, so only every third Start shows it.
						int spCnt = PlayerPrefs.GetInt ("calneniaFullScreenAd", 0);
						if (spCnt > 1) {
								Debug.LogWarning ("fullScreenAd");
								if (hideUI != null) {
										hideUI.SetActive (false);
								}
								adfuri.showIntersAd (this.gameObject, 0);
								PlayerPrefs.SetInt ("calneniaFullScreenAd", 0);
								
						} else {
								PlayerPrefs.SetInt ("calneniaFullScreenAd", spCnt + 1);
						}
				}
		}
	
		void Update ()
		{
				if (Input.GetKeyDown (KeyCode.Home) || Input.GetKeyDown (KeyCode.Escape) || Input.GetKeyDown (KeyCode.Menu)) {
						if (hideUI != null) {
								hideUI.SetActive (false);
						}
						// Pressing Home, Escape or Menu requests interstitial 1 rather than the
						// index 0 used by Start and showInters.
						adfuri.showIntersAd (this.gameObject, 1);
				}
		}
	

		public void Show ()
		{
				StartCoroutine ("AdShow");
		}

		public void ShowIcon ()
		{
				AndroidIconAd.SetActive (true);
		}

		IEnumerator AdShow ()
		{
				yield return new WaitForSeconds (0.1f);
				int calneniaAdHeight = Screen.height;
				
				adfuri.showBannerAd (0);
				// The custom-size ad is added only when none exists yet, so repeated Show calls
				// reuse it. It is placed with the screen height as its y coordinate at a size of
				// 250 by 75.
				if (adfuri.GetCstomSizeAdSize () == 0) {
						adfuri.addCustomSizeAd (androidIconTag, 0, calneniaAdHeight, 250, 75, AdfurikunBannerAd.AndroidTransition.SLIDE_UP, true);
				}
				yield return new WaitForSeconds (0.05f);
				adfuri.showCustomSizeAd (0);

		}

		public void Hide ()
		{
				adfuri.hideBannerAd (0);
				adfuri.hideCustomSizeAd (0);
		}

		public void HideIcon ()
		{
				AndroidIconAd.SetActive (false);
		}

		public void showInters ()
		{
				adfuri.showIntersAd (this.gameObject, 0);
				if (hideUI != null) {
						hideUI.SetActive (false);
				}
		}

		public void AdfurikunIntersAdClose (int i)
		{
				Debug.Log ("AdfurikunIntersAdClose");
				if (hideUI != null) {
						hideUI.SetActive (true);
				}
		}

		public void AdfurikunIntersAdCustomClose (int i)
		{
				Application.Quit ();
		}
	
}

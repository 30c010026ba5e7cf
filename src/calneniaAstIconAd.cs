/*
 * While enabled, shows a native web view of a bundled HTML page. OnEnable creates it through the
 * current Android activity and passes isTop along, and OnDisable stops it.
 */
using UnityEngine;

public class calneniaAstIconAd : MonoBehaviour {

	public bool isTop;
	private AndroidJavaObject plugin;
	private AndroidJavaClass unityPlayer;
	private AndroidJavaObject activity;
	// Use this for initialization
	void OnEnable () {
		
		Debug.Log("calneniaAstIconAd");
			plugin = new AndroidJavaObject("com.calnenia.webviewplugin.WebViewController");
		unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		plugin.Call("initWebView",activity,"file:///android_asset/astAndroid.html",isTop);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnDisable()
	{
		plugin.Call("stopWebView",activity);
	}
}

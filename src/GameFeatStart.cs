/*
 * At Awake, fetches the current Android activity through UnityPlayer and calls the static
 * activateGF method of the native plugin class, passing the three inspector flags.
 */
using UnityEngine;

public class GameFeatStart : MonoBehaviour {

	public string tagIos;
	public bool useCustom;
	public bool useIcon;
	public bool usePopup;
	private AndroidJavaClass plugin;
	private AndroidJavaClass unityPlayer;
	private AndroidJavaObject activity;
	
	// Use this for initialization
	void Awake () {
		unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		plugin = new AndroidJavaClass("jp.basicinc.gamefeat.android.unity.GameFeatUnityPlugin");
		plugin.CallStatic("activateGF",activity,useCustom,useIcon,usePopup);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * On click, opens an offer wall. For a Japanese system language it calls show on a native Android
 * controller with the current activity; otherwise it opens leadBoltUrl.
 */
using UnityEngine;

public class CalneniaMoreGamesAd : MonoBehaviour
{
    string language;

    string GameFeatIos = "YOUR_GAMEFEAT_ID";
    string leadBoltUrl = "http://ad.leadboltmobile.net/show_app_wall?section_id=YOUR_SECTION_ID";
    void Start ()
    {
        language = Application.systemLanguage.ToString();

    }

    public void OnClick ()
    {

        // Compares against the SystemLanguage enum name captured in Start.
        if (language == "Japanese")
        { 

            AndroidJavaObject gameFeatAppController = new AndroidJavaObject("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            gameFeatAppController.Call("show", activity);
        }
        else
        {
            Application.OpenURL(leadBoltUrl);
        }



    }
	
}

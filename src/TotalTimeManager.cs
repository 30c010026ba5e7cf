using UnityEngine;

/// <summary>
/// Keeps total play time across sessions in the "totalTime" key, in seconds.
/// </summary>
public class TotalTimeManager : MonoBehaviour {

	//現在、記録されている累計プレイ時間の取得
	int totalTime;

	// Use this for initialization
	void Start () {
		// The saved base is read once. Each save writes base + Time.time, so repeated pauses
		// overwrite rather than add twice.
		totalTime = PlayerPrefs.GetInt("totalTime",0);
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Saves on pause as well, since a mobile app can be killed while paused without a quit call.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
		if (pauseStatus) { 
			Debug.Log("TotalTimeManager: applicationWillResignActive or onPause");
			//ゲーム終了時に累計プレイ時間を記録
			PlayerPrefs.SetInt("totalTime",totalTime + Mathf.RoundToInt(Time.time));
		} else { 
			Debug.Log("TotalTimeManager: applicationDidBecomeActive or onResume");
			// Back to the base, so a reader adds this session's Time.time to it only once.
			PlayerPrefs.SetInt("totalTime",totalTime);
		}
	}

	void OnApplicationQuit() {
		//ゲーム終了時に累計プレイ時間を記録
		PlayerPrefs.SetInt("totalTime",totalTime +  Mathf.RoundToInt(Time.time));
	}
}

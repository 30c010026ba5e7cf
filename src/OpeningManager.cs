using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the opening once; after the first tap, later launches skip straight to the next scene.
/// </summary>
public class OpeningManager : MonoBehaviour {
	
	//シーン移行
	public string nextSceneName;

	//画面切り替わりアニメ
	public Animation wipeAnim;
	public string wipeAnimName;

	//デバッグ
	public bool debug = false;

	//重複フラグ
	int flag = 0;

	// Use this for initialization
	void Awake () {
		//オープング終了済み
		if(1 == PlayerPrefs.GetInt("opening",0) && !debug){
			//シーン移行
			Application.LoadLevel(nextSceneName);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The tap starts the wipe and stores the finished flag right away, so the opening is skipped
	/// next launch even if the scene change never runs.
	/// </summary>
	public void TapScreen(){
		//画面切り替わりアニメ
		wipeAnim.Play(wipeAnimName);

		//0.3秒後に画面切り替わり
		StartCoroutine("EndOpening");
		//オープング終了フラグ
		PlayerPrefs.SetInt("opening",1);
	}

	/// <summary>
	/// The 0.333 second wait lets the wipe cover the screen before the scene changes.
	/// </summary>
	IEnumerator EndOpening(){
		//画面切り替わり演出
		yield return new WaitForSeconds(0.333f);
		//シーン移行
		Application.LoadLevel(nextSceneName);
	}
}

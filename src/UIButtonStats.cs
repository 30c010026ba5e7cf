using UnityEngine;
using System.Collections;

/// <summary>
/// Swaps between home and stats behind a wipe. isBackButton picks the direction.
/// </summary>
public class UIButtonStats : MonoBehaviour {

	//切り替え演出
	public Animation wipeAnim;
	public string wipeInAnimName;
	public string wipeOutAnimName;
	public GameObject uiStats;
	public GameObject uiHome;
	public float eipeTime;
	public bool isBackButton = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Starts the wipe in, then swaps the screens after eipeTime. A tap during the wipe starts the
	/// wait again, so the screens swap once.
	/// </summary>
	void OnClick(){
		//切り替え演出＆ステータス表示
		wipeAnim.Play(wipeInAnimName);
		StopCoroutine("ClickAfter");
		StartCoroutine("ClickAfter");
	}

	/// <summary>
	/// The swap waits until the wipe covers the screen. The ±2000 shifts must stay equal so home
	/// returns to its place.
	/// </summary>
	IEnumerator ClickAfter(){
		//演出の時間
		yield return new WaitForSeconds(eipeTime);
		//ステータスオブジェクトの作成
		if(isBackButton){
			//元に戻る
			uiStats.SetActive(false);
			uiHome.transform.Translate(-2000,0,0);
			wipeAnim.Play(wipeOutAnimName);
		}else{
			//ステータス表示
			uiStats.SetActive(true);
			uiHome.transform.Translate(2000,0,0);
			wipeAnim.Play(wipeOutAnimName);
		}
	}
}

/*
 * Builds the hero encyclopedia list, shows its completion rate and closes it. ZukanReset, run at
 * Start, instantiates maxLevel entries under listRootObj, sends each its index via ResetListObj,
 * enables the grid, then counts unlocked heroes. ZukanClose plays the wipe and either loads the
 * ending scene, when every hero is unlocked and the ending flag is still 0, or shows an
 * interstitial ad and, after 0.333 s, moves the home UI back and destroys this object.
 */
using UnityEngine;
using System.Collections;

public class ZukanManager : MonoBehaviour {

	//閉じるアニメ用
	public GameObject animObj;
	public string closeAnimName;
	//英雄リストのオブジェクト
	public GameObject listObj;
	//英雄リストの親
	public GameObject listRootObj;
	//グリッドのオブジェクト
	public UIGrid gridObj;
	//uiのオブジェクト
	public GameObject uiHome;
	//切り替え演出
	public Animation wipeAnim;
	public string wipeInAnimName;
	public string wipeOutAnimName;
	//達成率
	public UILabel completeLabel;
	//エンディングボタン
	public GameObject endingButton;
	//広告
	public CalneniaAdManager adManager;

	int maxLevel = 10;
	bool isEnding;

	// Use this for initialization
	void Start () {
		ZukanReset();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ZukanReset(){
		//英雄リストの生成
		for(int i=0;i<maxLevel;++i){
			//リストのインスタンス化
			GameObject listObject = Instantiate(listObj) as  GameObject;
			listObject.SendMessage("ResetListObj", i);
			//グリッドの親に設定
			listObject.transform.parent = listRootObj.transform;
			listObject.transform.localPosition = Vector3.zero;
			listObject.transform.localScale = Vector3.one;
		}
		//グリッド
		gridObj.enabled = true;
		//くわしく
		int nowOnFlagNum = 0;
		for(int i=0;i<maxLevel;++i){
			if(PlayerPrefs.GetInt("charaGet" + i.ToString("00"),0) >= 1){
				nowOnFlagNum++;
			}
		}
		Debug.Log ("ZukanReset:nowOnFlagNum:"+nowOnFlagNum);
		if(nowOnFlagNum >= maxLevel){
			Debug.Log ("ZukanReset:nowOnFlagNum >= maxLevel");
			completeLabel.text = "100%";
			if(PlayerPrefs.GetInt("ending",0) == 0){
				isEnding = true;
			}
		}else{
			// 7 of 10 unlocked gives 7/10*100 = 70, shown as "70%"; the float cast avoids integer
			// division.
			completeLabel.text = ((float)nowOnFlagNum/maxLevel*100).ToString("0") +"%";
		}
		//エンディング＆エンドロール
		if(PlayerPrefs.GetInt("ending",0) == 1){
			endingButton.SetActive(true);
		}
	}

	public void ZukanClose(){
		//切り替え演出＆ステータス表示
		wipeAnim.Play(wipeInAnimName);
		if(isEnding){
			Application.LoadLevel("ending");
		}else{
			//広告表示
			adManager.showInters();
			StartCoroutine("DestroyMine");
		}
	}
	
	IEnumerator DestroyMine(){
		//演出の時間
		yield return new WaitForSeconds(0.333f);
		// Reverses the 2000-unit shift made when the list was opened.
		uiHome.transform.Translate(-2000,0,0);
		wipeAnim.Play(wipeOutAnimName);
		//オブジェクト自身を削除
		Destroy(this.gameObject);
	}
	
}

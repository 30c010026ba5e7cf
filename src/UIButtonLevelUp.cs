using UnityEngine;

/// <summary>
/// Level-up button. The on and off objects show whether a level-up is available now.
/// </summary>
public class UIButtonLevelUp : MonoBehaviour {

	//キーオン用のオブジェクト
	public GameObject onObj;
	//キーオフ用のオブジェクト
	public GameObject offObj;
	//レベルアップ演出
	public Animation levelUp;
	//ボタンのレベルアップ処理をするのに現在の値を保持する変数
	int exp;
	int level;
	//ゲーム管理スクリプトの取得用
	GemDirector director;

	//MAXLEVEL
	int maxLevel = 10;

	// Use this for initialization
	void Start () {
		// GemDirector is taken from the "GameManager" object, and Reset depends on it being found.
		director = GameObject.Find ("GameManager").GetComponent<GemDirector>();
		//ボタンのアクティブを確定
		Reset();
	}
	
	// Update is called once per frame
	void Update () {
	}

	//レベルボタンのキーオン・オフ切り替え
	public void Reset() {
		// Reads saved values fresh each time, because other scripts change exp and level.
		exp = PlayerPrefs.GetInt("exp", 0);
		level = PlayerPrefs.GetInt("level", 0);
		//MaxLevel
		if(exp >= director.GetNextExp() && level < maxLevel-1){
			//キーオンのオブジェクトがアクティブになる
			this.onObj.SetActive(true);
			//キーオフのオブジェクトがアクティブでなくなる
			this.offObj.SetActive(false);
		}else{
			//キーオンのオブジェクトがアクティブでなくなる
			this.onObj.SetActive(false);
			//キーオフのオブジェクトがアクティブになる
			this.offObj.SetActive(true);
		}
	}

	/// <summary>
	/// The condition is checked again on tap, since exp or level may have changed after the button
	/// was drawn.
	/// </summary>
	public void OnClick(){
		exp = PlayerPrefs.GetInt("exp", 0);
		level = PlayerPrefs.GetInt("level", 0);
		//MaxLevel
		if(exp >= director.GetNextExp() && level < maxLevel-1){
			//レベルアップ演出
			levelUp.Play();
			//レベルアップ
			director.LevelUp();
		}else{
		}
		// Runs after LevelUp so the button reflects the new exp and level. At level 9 it stays
		// off.
		Reset();
	}
}

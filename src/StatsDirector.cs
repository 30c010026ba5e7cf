/*
 * Refreshes the stats screen from PlayerPrefs each time it is enabled: map fill and percentages
 * from the level (full at 9 or above), gold and hero totals, play time, and which heroes appear.
 */
using UnityEngine;

public class StatsDirector : MonoBehaviour {

	//ステータス地図
	public UISprite mapSprite;
	
	//ステータスラベル関連
	public UILabel ningenLabel;
	public UILabel mazokuLabel;
	public UILabel goldLabel;
	public UILabel heroLabel;
	public UILabel timeLabel;
	public UILabel compLabel;
	
	//英雄配置
	public GameObject[] charaSets;

	//MaxLevel
	int maxLevel = 10;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnEnable(){
		//地図アニメ＆ステータス
		float lev = PlayerPrefs.GetInt("level",0);
		if(lev >= maxLevel - 1){
			mapSprite.fillAmount = 1.0f;
			ningenLabel.text = "100%";
			mazokuLabel.text = "0%";
			compLabel.text = "100%";
		}else{
			// Level 4 gives 0.15+0.85*0.4 = 0.49, so 49% and 51%; level 0 starts at 15%.
			lev /= maxLevel;
			mapSprite.fillAmount = 0.15f+ 0.85f * lev;
			int ningen = Mathf.RoundToInt(mapSprite.fillAmount*100);
			ningenLabel.text = ningen.ToString()+"%";
			mazokuLabel.text = (100-ningen).ToString()+"%";
			compLabel.text = ningen.ToString()+"%";
		}
		
		//ラベル
		goldLabel.text = PlayerPrefs.GetInt("totalGold",0).ToString("N0");
		heroLabel.text = PlayerPrefs.GetInt("totalHero",0).ToString("N0");
		int m = PlayerPrefs.GetInt("totalTime",0) + Mathf.RoundToInt(Time.time);
		// 3725 total seconds become m = 62 minutes, shown as "1:02".
		m /= 60;
		timeLabel.text = (m/60).ToString()+":"+(m%60).ToString("00");

		//英雄表示
		int lastChara = PlayerPrefs.GetInt("level",0);
		// Loops over indices 0..level, so charaSets needs level+1 entries.
		for(int i=0;i<lastChara+1;++i){
			if(PlayerPrefs.GetInt("charaGetNew" + i.ToString("00"),0) == 1){
				charaSets[i].SetActive(true);
			}
		}
	}
}

using UnityEngine;

/// <summary>
/// Detail popup for one hero.
/// </summary>
public class ZukanSubWindow : MonoBehaviour {

	//キャラのスプライト
	public UISprite charaSprite;
	//キャラの名前
	public UILabel nameLabel;
	//キャラの二つ名
	public UILabel catchLabel;
	//キャッチ文
	public UILabel textLabel;
	//その後の文
	public UILabel sonogoLabel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The sprite name must match an atlas entry such as "chara00".
	/// </summary>
	public void Reset(string spriteName,string name,string catchName,string text) {
		//スプライトの変更 画像ファイル名:chara00.png
		//UIアトラスのEntryの名前
		charaSprite.spriteName = spriteName;
		charaSprite.MakePixelPerfect();
		//サブウインドウ
		nameLabel.text = name;
		catchLabel.text = catchName;
		textLabel.text = text;
	}
}

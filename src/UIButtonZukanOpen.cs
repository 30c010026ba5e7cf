using UnityEngine;
using System.Collections;

/// <summary>
/// Opens the hero encyclopedia by instantiating zukanUI behind a wipe.
/// </summary>
public class UIButtonZukanOpen : MonoBehaviour {

	//切り替え演出
	public Animation wipeAnim;
	public string wipeInAnimName;
	public string wipeOutAnimName;
	public GameObject uiHome;
	public float eipeTime;
	public GameObject zukanUI;
	public GameObject newObj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// "(Clone)" is what Instantiate appends, so a second encyclopedia is not made while one is
	/// open. A tap during the wipe starts the wait again, so only one is made then too.
	/// </summary>
	void OnClick(){
		//図鑑表示
		if(null == GameObject.Find("UI Root heroList(Clone)")){
			newObj.SetActive(false);
			wipeAnim.Play(wipeInAnimName);
			StopCoroutine("ClickAfter");
			StartCoroutine("ClickAfter");
		}
	}

	IEnumerator ClickAfter(){
		//演出の時間
		yield return new WaitForSeconds(eipeTime);
		//図鑑オブジェクトの作成
		GameObject newZukan = Instantiate(zukanUI) as GameObject;
		newZukan.SetActive(true);
		//ホームを横に
		uiHome.transform.Translate(2000,0,0);
		wipeAnim.Play(wipeOutAnimName);
	}
}

using UnityEngine;

/// <summary>
/// Button that sends one click to GameManager.
/// </summary>
public class UIButtonClick : MonoBehaviour {

	GameManager gManager;

	// Use this for initialization
	void Start () {
		// Needs a scene object named exactly "GameManager".
		gManager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ClickPlayer(){
		gManager.SetClick(1);
	}
}

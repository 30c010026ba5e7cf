/*
 * On Auto, passes setTime to the AutoClickManager component found by object name at Start.
 */
using UnityEngine;

public class UIButtonAuto : MonoBehaviour {

	public int setTime;
	AutoClickManager manager;

	// Use this for initialization
	void Start () {
		manager = GameObject.Find("AutoClickManager").GetComponent<AutoClickManager>();
	}

	public void Auto(){
		manager.SetAutoClick(setTime);
	}
}

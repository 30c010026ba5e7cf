using UnityEngine;

public class CalneniaAdTicket : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		int spCnt =	PlayerPrefs.GetInt("AdTicket", 0)	;
		// Stays visible only on every fifth Start. On the other four it counts up and hides
		// itself.
		if(spCnt>3){
			PlayerPrefs.SetInt("AdTicket", 0);
		}else{
			PlayerPrefs.SetInt("AdTicket", spCnt+1);
			gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}

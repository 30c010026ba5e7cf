/*
 * Authenticates the local user through Unity's Social API at Start, logging failures only.
 */
using UnityEngine;

public class GameCenterStart : MonoBehaviour
{
	void Start()
	{
		Social.localUser.Authenticate (ProcessAuthentication);
	}
	
	void Update ()
	{

	
	}


	void ProcessAuthentication (bool success) {
		if (success) {
		}
		else
			Debug.Log ("Failed to authenticate");
	}
}

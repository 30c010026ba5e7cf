/*
 * On click, a back button reports video completion to tapjoy; any other button requests a video
 * and hides itself.
 */
using UnityEngine;

public class UIButtonVideo : MonoBehaviour
{

	public TapjoySample tapjoy;
	public bool isBackButton;
	void Start ()
	{
		
	}
	
	void Update ()
	{
	
	}
	void OnClick ()
	{
		if (isBackButton) {
			tapjoy.HandleVideoAdCompleted ();
		} else {
			tapjoy.CalneniaShowVideo ();
			gameObject.SetActive (false);
		}
	}
}

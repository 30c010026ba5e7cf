/*
 * Drives one gem slot. GemDirector activates it by sending Reset with a character number, which
 * fades the character sprite in, plays the open animation and sets touchOK; GemDirector counts a
 * slot with touchOK as active. While touchOK is set, pressing over this object's collider spawns
 * charaNum + 1 effects and reports the gem to GemDirector.GetGem. It then clears touchOK and fades
 * the sprite out while the close animation plays.
 */
using UnityEngine;
using System.Collections;

public class GemGetControl : MonoBehaviour {
		private	GemDirector director;
		public GameObject destroyEffect;
		public Camera cam ;
		private float moveX;
		private float moveY;
		private float newX;
		private float newY;
		
		public Animation animRootObj;
		public string openAnimName;
		public UISprite charaSprite;
		
		public GameObject rebornEffect;
		private int myCharaNum;
		public bool touchOK = false;
		/// <summary>
		/// Fade state: 0 fades in by 0.02 per frame (50 frames), 1 fades out by 0.1 per frame (10
		/// frames), and -1 is idle.
		/// </summary>
		private int liveSpriteAlphaFlag = -1;
		

		void Start ()
		{
				director = GameObject.Find ("GameManager").GetComponent<GemDirector> ();
				cam = GameObject.Find("CameraHome").GetComponent<Camera>();
				
		}
		
		void Update ()
		{
				
				//_____getgem
				RaycastHit hit = new RaycastHit ();
				// The hit is matched by GameObject name, so each slot needs a distinct name.
				// Holding the button counts as well as the first press, but touchOK is cleared on
				// the first hit, so each gem is reported once.
				if (touchOK && Input.GetMouseButton (0) && Physics.Raycast (cam.ScreenPointToRay(Input.mousePosition), out hit) && hit.collider.name == gameObject.name) {
						
						for (int i = 0; i < myCharaNum + 1; i++) {
								GameObject effObj = (GameObject)Instantiate (destroyEffect);
								effObj.transform.parent = gameObject.transform.parent;
								effObj.transform.localPosition = gameObject.transform.localPosition;
								effObj.transform.localScale = Vector3.one;
						}

						director.GetGem (myCharaNum);
						liveSpriteAlphaFlag=1;
						
						touchOK =false;
						StartCoroutine ("GoDestroy");
						
						
				}
			    if (liveSpriteAlphaFlag == 0) {
						charaSprite.alpha+=0.02f;
						
						if(charaSprite.alpha>=1){
							liveSpriteAlphaFlag = -1;
						}
					
				} else if (liveSpriteAlphaFlag == 1) {
						charaSprite.alpha-=0.1f;
						
						if(charaSprite.alpha<=0){
							liveSpriteAlphaFlag = -1;
						}
						
				}
		}
		
		IEnumerator GoDestroy ()
		{
				rebornEffect.SetActive (true);
			
				animRootObj.Play ("Close");
				animRootObj.CrossFadeQueued ("hanaFw");
				yield return new WaitForSeconds(2);
				rebornEffect.SetActive (false);
				
		}
		
		public void Reset (int charaNum)
		{
				Debug.Log ("GemGetControl:Reset=" + charaNum.ToString ());
				charaSprite.alpha = 0;
				liveSpriteAlphaFlag = 0;
				
		
				charaSprite.spriteName = "chara" + charaNum.ToString ("00");
				charaSprite.MakePixelPerfect ();
				charaSprite.gameObject.transform.localScale = new Vector3 (0.01f, 0.01f, 1);
				
				animRootObj [openAnimName].time = 0f;
				animRootObj [openAnimName].speed = 1f;
				animRootObj.Play (openAnimName);
				animRootObj.CrossFadeQueued ("hanaFw");
				
				myCharaNum = charaNum;
				touchOK = true;
		}

}

/*
 * Holds the clicker's progress (coin, level, nowClick, health) as a scene-persistent singleton,
 * loads it from PlayerPrefs in Start and saves each change. SetClick adds point times level to
 * both coins and nowClick, and nowClick wears health down. SetSabori restores health, and LevelUp
 * spends coins. Update turns the count of SetClick calls in each one-second window into one of
 * four run speeds and refreshes the labels. AutoClickManager reads and writes the same coin,
 * nowClick and health keys, and GemDirector uses the same level key.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
        
	public 	bool 	DEBUG;
		
    public 	float 	health;

		
	public 	int 	coin;
	public 	int 	level;
	public 	int 	nowClick;
	/// <summary>
	/// Number of SetClick calls in the current one-second window; Update resets it to 0 each time
	/// nowTime runs out.
	/// </summary>
	private int 	clickSpeed;
		
	private int 	playerMode;//0-3
	public float saboriPenalty = 1;
	private float saboriPenaltyNow;
		
	public 	Animator 	playerAnim;
	public 	UILabel 	healthNum;
	public 	UISprite 	healthGage;
	public 	UILabel 	coinNum;		
	public 	UILabel 	levelNow;
	public 	UILabel 	levelPrice;

	private float nowTime = 1f;
		
		// GameMasterの唯一のインスタンスが格納されます
	static GameManager mInstance = null;
		
		// 静的プロパティ Instanceを定義し、mInstanceへのアクセスを提供します
	public static GameManager instance {
		get {
			return mInstance;
		}
	}
      
		// Awakeで、mInstanceがnullならインスタンスをセットしオブジェクトをDontDestroyする
	public void Awake ()
	{
		if (mInstance == null) {
			mInstance = this;
			DontDestroyOnLoad (gameObject);
		} else {
			Destroy (gameObject);
		}
		   
	}
		
	void Start ()
	{	
		saboriPenaltyNow = saboriPenalty;
		coin = PlayerPrefs.GetInt ("coin", 0);
		level = PlayerPrefs.GetInt ("level", 1);
		nowClick = PlayerPrefs.GetInt ("nowClick", 0);
		health = PlayerPrefs.GetFloat ("health", 10000);
				
		// LevelLabels
		SetLevelLabels ();
	}
		
		
		
		
	void Update ()
	{
			
			
			if (playerMode == 0) {
					//Stop()
					playerAnim.SetBool ("Run", false);
					playerAnim.speed = 1;
				
			} else if (playerMode == 1) {
					//Walk()
					playerAnim.SetBool ("Run", true);
					playerAnim.speed = 0.33f;
					
			} else if (playerMode == 2) {
					//Run()
					playerAnim.SetBool ("Run", true);
					playerAnim.speed = 0.66f;
					
			} else if (playerMode == 3) {
					//Dash
					playerAnim.SetBool ("Run", true);
					playerAnim.speed = 1f;
					
			} 

				nowTime -= Time.deltaTime;
				if (nowTime< 0) {
					// With 0 clicks in the window the player stops, 1 to 2 walks, 3 to 5 runs and
					// 6 or more dashes.
					if (clickSpeed < 1) {
						playerMode = 0;
						
					} else if (clickSpeed < 3) {
						playerMode = 1;
						
					} else if (clickSpeed < 6) {
						playerMode = 2;
						
					} else {
						playerMode = 3;
						
					}
					nowTime = 1;
					clickSpeed = 0;
				}
				
				// Health runs from 0 to 10000 and is shown as a percentage, so 10000 gives
				// "100.00%".
				healthNum.text = (health / 100).ToString ("F2") + "%";
				coinNum.text = "*" + coin.ToString ();
					
		}
		
		
		
		
	public void SetClick (int point)
	{
		Debug.Log("SetClick"+point.ToString());
		nowClick += point * level;
		clickSpeed ++;
		
		coin += point * level;
			
		PlayerPrefs.SetInt ("coin", coin);
			
		if (nowClick > 10000 - health) {
				
			// Each pass spends the current gap 10000 - health and lowers health by 1, so the next
			// gap is one larger. With health 9990 and nowClick 25: 25 - 10 = 15 at health 9989,
			// then 15 - 11 = 4 at health 9988, and the loop stops; the reset below discards the 4.
			while (nowClick > (10000 - health)) {
				nowClick -= (int)(10000 - health);
				health--;
				if (health < 0) {
					health = 0;
				}
						
			}
			PlayerPrefs.SetFloat ("health", health);
					
			nowClick = 0;
		}
			
		PlayerPrefs.SetInt ("nowClick", nowClick);
	}
	
	public void SetSabori (float num)
	{
		Debug.Log("SetSabori"+(num / saboriPenalty).ToString());
			// Health only gains num / saboriPenalty when num exceeds saboriPenalty, up to 10000.
			if (num > saboriPenalty) {
				health += (num / saboriPenalty);
				if (health > 10000) {
					health = 10000;
				}
			}
			PlayerPrefs.SetFloat ("health", health);
		
	}
		
	public string GetHealth ()
	{
		return (health / 100).ToString ();
	}
		
		
		
		
	public void LevelUp ()
	{
		
		int price = GetLevelPrice ();
		
		// Coins must exceed the price, so holding exactly the price is not enough.
		if (coin > price) {
			coin -= price;
			level ++;
			SetLevelLabels ();
			
			PlayerPrefs.SetInt ("coin", coin);
			PlayerPrefs.SetInt ("level", level);
			
			
		}
		
	}
		
	void SetLevelLabels ()
	{
		levelNow.text = "*" + level.ToString ();
		levelPrice.text = "j*" + GetLevelPrice ().ToString ();
		
	}
	
	int GetLevelPrice ()
	{
		// The price is 250 times 2 to the power of level, so level 1 costs 500 and level 3 costs
		// 2000.
		int times = level;
		int price = 1;
		while (times > 0) {
			price *= 2;
			times --;
		}
		price *= 250;
		return price;
		
	}
	void OnGUI ()
	{

		if (DEBUG) {
			if (GUI.Button (new Rect (190, 96, 128, 64), "Reset")) {
				health = 10000;
				PlayerPrefs.SetFloat ("health", 10000);		
					
				coin = 0;
				PlayerPrefs.SetInt ("coin", coin);
					
				level = 1;
				PlayerPrefs.SetInt ("level", level);
					
				nowClick = 0;
				PlayerPrefs.SetInt ("nowClick", nowClick);
			}
		}
	}
		

}

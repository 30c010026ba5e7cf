/*
 * Runs a timed auto-clicker that feeds GameManager.SetClick. SetAutoClick picks a budget in
 * seconds and an interval for a level. Update then fires one click per interval and deducts the
 * interval from the budget, until less than one interval remains. On pause, the auto-click state
 * and GameManager's coin, nowClick and health go to PlayerPrefs, with a tick stamp under
 * healthTime. On resume they are read back, and clicks are granted for the seconds spent away.
 */
using UnityEngine;

public class AutoClickManager : MonoBehaviour
{
		
	public bool	DEBUG;
	/// <summary>
	/// Both arrays are indexed by the level passed to SetAutoClick, so they need an entry for every
	/// level used. endTimes holds the total seconds of auto-clicking and clickPerTimes holds the
	/// seconds between clicks.
	/// </summary>
	public float[]	endTimes;
	public float[]	clickPerTimes;
		
	private long saveTime;
	private long nowTime;
	private long diffTime;
	private float endTime;
	private float clickPerTime;
	/// <summary>
	/// Seconds left until the next automatic click. It is not saved, so after a restart it starts
	/// at zero and the first click fires on the first Update while autoIsOn is 1.
	/// </summary>
	private float playAutoTime;
		
	private GameManager gManager;
	private int autoIsOn;
      
	// GameMasterの唯一のインスタンスが格納されます
	static AutoClickManager mInstance = null;
		
	// 静的プロパティ Instanceを定義し、mInstanceへのアクセスを提供します
	public static AutoClickManager instance {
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
		gManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
			
			
		nowTime = System.DateTime.Now.Ticks;
		// healthTime holds DateTime ticks as a decimal string. Seeding it with the current ticks
		// when it is missing gives Convert.ToInt64 a number to parse.
		if (PlayerPrefs.GetString ("healthTime") == string.Empty) {
			PlayerPrefs.SetString ("healthTime", nowTime.ToString ());
		}
		saveTime = System.Convert.ToInt64 (PlayerPrefs.GetString ("healthTime"));
			
		autoIsOn = PlayerPrefs.GetInt ("autoIsOn", 0);
		endTime = PlayerPrefs.GetFloat ("endTime", 0);
		clickPerTime = PlayerPrefs.GetFloat ("clickPerTime", 0);
		
	}
	
	void Update ()
	{
		if (autoIsOn == 1) {
			playAutoTime -= Time.deltaTime;
			if (playAutoTime < 0) {
						
				// Each click spends clickPerTime from the budget. With endTime 10 and clickPerTime
				// 2 the budget goes 8, 6, 4, 2, 0, so five clicks fire and the run stops once 0 is
				// below 2.
				endTime -= clickPerTime;
				PlayerPrefs.SetFloat ("endTime", endTime);
						
				gManager.SetClick (1);
			
				if (endTime < clickPerTime) {
					autoIsOn = 0;
					PlayerPrefs.SetInt ("autoIsOn", 0);
						
				}
					
				playAutoTime = clickPerTime;
			}
			
		}
	}
		
		
	void OnApplicationPause (bool pauseStatus)
	{
		if (pauseStatus) {
				Debug.Log("AutoClickManager onPause");
              
				// Saves the auto-click state, GameManager progress and the time of the pause so that
				// resume can restore them and catch up.
				PlayerPrefs.SetInt ("autoIsOn", autoIsOn);
				PlayerPrefs.SetFloat ("endTime", endTime);	
				PlayerPrefs.SetFloat ("clickPerTime", clickPerTime);	
			
				PlayerPrefs.SetInt ("coin", gManager.coin);
				PlayerPrefs.SetInt ("nowClick", gManager.nowClick);
				
				PlayerPrefs.SetFloat ("health", gManager.health);
				// The resume branch subtracts this stamp from the current ticks to get the time
				// away.
				PlayerPrefs.SetString ("healthTime", System.DateTime.Now.Ticks.ToString ());
				
		} else {
				Debug.Log("AutoClickManager onResume");

				gManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
			
				// Saved values replace whatever GameManager holds in memory.
				gManager.coin =	PlayerPrefs.GetInt ("coin", 0);
				gManager.nowClick = PlayerPrefs.GetInt ("nowClick", 0);
				gManager.health = PlayerPrefs.GetFloat ("health", 10000);
			
			
				nowTime = System.DateTime.Now.Ticks;
				if (PlayerPrefs.GetString ("healthTime") == string.Empty) {
					PlayerPrefs.SetString ("healthTime", nowTime.ToString ());
				}
				saveTime = System.Convert.ToInt64 (PlayerPrefs.GetString ("healthTime"));
			
				autoIsOn = PlayerPrefs.GetInt ("autoIsOn", 0);
				endTime = PlayerPrefs.GetFloat ("endTime", 0);
				clickPerTime = PlayerPrefs.GetFloat ("clickPerTime", 0);
				
				if (autoIsOn == 1) {
		
						nowTime = System.DateTime.Now.Ticks;
						saveTime = System.Convert.ToInt64 (PlayerPrefs.GetString ("healthTime"));
						// Elapsed whole seconds since healthTime.
						diffTime = (nowTime - saveTime) / System.TimeSpan.TicksPerSecond;
					Debug.Log ("diffTime" + diffTime.ToString ());
					// If the time away exceeds the remaining budget, every remaining click is
					// granted at once and auto mode ends. For example, endTime 30 with
					// clickPerTime 2 grants 15. Otherwise the clicks for the seconds away are
					// granted and those seconds are deducted from endTime.
					if (diffTime > endTime) {
					gManager.SetClick ((int)(endTime / clickPerTime));
						PlayerPrefs.SetString ("healthTime", nowTime.ToString ());
						autoIsOn = 0;
						PlayerPrefs.SetInt ("autoIsOn", 0);
					} else {
						// Partial intervals are dropped: 7 seconds away with clickPerTime 2 grants
						// (int)3.5 = 3 clicks, yet endTime still drops by all 7 seconds.
						gManager.SetClick ((int)(diffTime / clickPerTime));
						endTime -= diffTime;
						PlayerPrefs.SetFloat ("endTime", endTime);	
					}
				}
		}

	}
		
		
	/// <summary>
	/// Starts auto-clicking at once, replacing any run in progress and persisting the new state
	/// immediately. The first click comes one interval later.
	/// </summary>
	public void SetAutoClick (int level)
	{
		autoIsOn = 1;
		PlayerPrefs.SetInt ("autoIsOn", autoIsOn);
		endTime = endTimes [level];
		PlayerPrefs.SetFloat ("endTime", endTime);		
		clickPerTime = clickPerTimes [level];
		PlayerPrefs.SetFloat ("clickPerTime", clickPerTime);	
		playAutoTime = clickPerTime;	
		
	}
		

	void OnGUI ()
	{
            
		if (DEBUG) {
			if (GUI.Button (new Rect (10, 96, 128, 64), "Set0")) {
				SetAutoClick (0);		
			}
			if (GUI.Button (new Rect (10, 192, 128, 64), "Set1")) {
				SetAutoClick (1);
					
			}
			if (GUI.Button (new Rect (10, 288, 128, 64), "Set2")) {
				SetAutoClick (2);
					
			}	
			if (GUI.Button (new Rect (10, 384, 128, 64), "Set3")) {
				SetAutoClick (3);
					
			}
		}
	}
		
}

/*
 * Manages up to ten tappable gem slots and the character progression behind them, all saved in
 * PlayerPrefs. gemFlag is how many gems should be up. Taking one lowers it and stamps gemTime,
 * while Update adds one back per elapsed spawnTime seconds, capped at 10, and Reset activates
 * empty slots to match. Each gem taken adds its character number plus one to exp. LevelUp spends
 * exp to raise level, which widens the range of character numbers SetCharaSet lets Reset pick
 * from.
 */
using UnityEngine;

public class GemDirector : MonoBehaviour
{

		public int spawnTime = 1;
		public GemGetControl[] gems;
		private int gemFlag;//10-0
		private long saveTime;
		private long nowTime;
		private long diffTime;
		private int level;
		private int comp;
		private int exp;
		private int maxLevel =10;
		private int[] charaSet;
		public GameObject standObj;
		public GameObject standRootObj;
		public ZukanManager zukan;
		public UILabel goldUi;
		public UILabel levelUi;
		public UILabel levelUpMadeUi;
		public UILabel compUi;
		public UIButtonLevelUp levelButtonUi;
		public GameObject newObj;
		
		public AudioSource seObj;
		public AudioSource seLevelObj;
		private GameObject[] stands;
		public bool DEBUG;

		void Start ()
		{
		

				exp = PlayerPrefs.GetInt ("exp", 0);
				level = PlayerPrefs.GetInt ("level", 0);
				comp = PlayerPrefs.GetInt ("comp", 0);


				nowTime = System.DateTime.Now.Ticks;
				if (PlayerPrefs.GetString ("gemTime") == string.Empty) {
						PlayerPrefs.SetString ("gemTime", nowTime.ToString ());
				}
				saveTime = System.Convert.ToInt64 (PlayerPrefs.GetString ("gemTime"));
				gemFlag = PlayerPrefs.GetInt ("gemFlag", 10);
			
				SetCharaSet ();
				Reset ();
				UiReset ();


		}
		
		void Update ()
		{
				if (gemFlag < 10) {//Limit
	
						nowTime = System.DateTime.Now.Ticks;
						saveTime = System.Convert.ToInt64 (PlayerPrefs.GetString ("gemTime"));
						diffTime = (nowTime - saveTime) / System.TimeSpan.TicksPerSecond;
				
						if (diffTime > spawnTime) {
				
								// This is integer division, and the stamp then moves to now, so
								// leftover seconds are lost: 5 seconds at spawnTime 2 adds 2. The
								// cap to 10 is applied only after Reset has run.
								gemFlag += (int)diffTime / spawnTime;
								PlayerPrefs.SetInt ("gemFlag", gemFlag);
				
								Reset ();
								Debug.Log ("GemDirector:Update:Reset" + gemFlag.ToString ());
				
								PlayerPrefs.SetString ("gemTime", nowTime.ToString ());
						}
				}
				if (gemFlag > 10) {
						gemFlag = 10;
				}
				
		}
		
		void Reset ()
		{		
				// Counts the slots already active (touchOK), then activates inactive slots from
				// index 0 with a random charaSet entry. It stops when the count reaches gemFlag or
				// all ten indexes have been checked, and it never deactivates a slot.
				int aCnt = 0;
				foreach (GemGetControl gem in gems) {
						if (gem.touchOK) {
								aCnt++;	
						}
				}
				Debug.Log ("GemDirector:Reset:activeNum=" + aCnt.ToString ());
				for (int i = 0; gemFlag != aCnt && i < 10; i++) {
						Debug.Log (i);
						if (gems [i].touchOK == false) {
								// Random.Range with ints excludes 100, so any index of the
								// 100-entry charaSet can be picked.
								gems [i].SendMessage ("Reset", charaSet [Random.Range (0, 100)]);
								aCnt++;
						}
				}
		}
		
		public void GetGem (int flag)
		{
				seObj.Play();
				gemFlag--;
				if (gemFlag < 0) {
						gemFlag = 0;
				}
				PlayerPrefs.SetInt ("gemFlag", gemFlag);
		
				nowTime = System.DateTime.Now.Ticks;
				PlayerPrefs.SetString ("gemTime", nowTime.ToString ());
		
				// flag is the character number of the gem taken, so character 3 adds 4 to exp and
				// 4 to totalGold.
				exp += (flag + 1);
				PlayerPrefs.SetInt ("exp", exp);
		
		
				PlayerPrefs.SetInt ("totalGold", PlayerPrefs.GetInt ("totalGold", 0) + (flag + 1));
				PlayerPrefs.SetInt ("totalHero", PlayerPrefs.GetInt ("totalHero", 0) + 1);
		
				// Keys are zero-padded, for example charaGet03. newObj is shown the first time a
				// character is taken.
				if (PlayerPrefs.GetInt ("charaGet" + flag.ToString ("00"), 0) == 0) {
						newObj.SetActive (true);
				}
				PlayerPrefs.SetInt ("charaGet" + flag.ToString ("00"), PlayerPrefs.GetInt ("charaGet" + flag.ToString ("00"), 0) + 1);
		
				if (exp >= GetNextExp ()) {
						levelButtonUi.Reset ();
				}
				UiReset ();
		

		}
		
		public void UiReset ()
		{
				exp = PlayerPrefs.GetInt ("exp", 0);
				levelUi.text = (level + 1).ToString ("00");
		
				goldUi.text = exp.ToString ();
				levelUpMadeUi.text = GetNextExp ().ToString ();
		
				// Level index maxLevel - 1 (9) is the top level, shown as MAX with a cost of 0.
				if (level >= maxLevel - 1) {
						levelUpMadeUi.text = "0";
						levelUi.text = "MAX";
				}
		
		}
		
		void SetCharaSet ()
		{
		
				// Fills 100 entries by cycling from 0 to level. At level 2 the table reads 0, 1,
				// 2, 0, ... so characters 0, 1 and 2 get 34, 33 and 33 entries.
				charaSet = new int[100];
				int i = 0;		
				int x = 0;		
				foreach (int a in charaSet) {
						charaSet [i] = x; 
						i++;		
						x++;	
						if (x == level + 1) {
								x = 0;	
						}	
				}
		}
		
		public void LevelUp ()
		{
				seLevelObj.Play();
				
				// No check on exp or maxLevel is made here. GetNextExp is evaluated before level
				// is raised, so the cost is that of the current level.
				exp -= GetNextExp ();
				level++;
				PlayerPrefs.SetInt ("exp", exp);
				PlayerPrefs.SetInt ("level", level);
				
				SetCharaSet ();
				UiReset ();
		}
		
		public int GetNextExp ()
		{
				// Reloads exp and level from PlayerPrefs, overwriting the fields, so in-memory
				// changes must be saved first. The cost is (level + 1) squared times 10: level 0
				// needs 10 and level 2 needs 90.
				exp = PlayerPrefs.GetInt ("exp", 0);
				level = PlayerPrefs.GetInt ("level", 0);
		
				return (level + 1) * (level + 1) * 10;
		}
		
		
		
		
		void OnGUI ()
		{
		
				if (DEBUG) {
						if (GUI.Button (new Rect (128, 100, 128, 64), "Reset")) {
				
								PlayerPrefs.SetInt ("exp", 0);
								PlayerPrefs.SetInt ("level", 0);
								PlayerPrefs.SetInt ("spawnOK", 1);
								PlayerPrefs.SetInt ("opening", 0);
								PlayerPrefs.SetInt ("gemFlag", 10);
								PlayerPrefs.SetInt ("comp", 0);
								PlayerPrefs.SetString ("gemTime", nowTime.ToString ());
				
								for (int i = 0; i < maxLevel; i++) {
										PlayerPrefs.SetInt ("charaGet" + i.ToString ("00"), 0);
								}
						}
				
						if (GUI.Button (new Rect (128, 200, 128, 64), "Max")) {
				
								PlayerPrefs.SetInt ("exp", 0);
								PlayerPrefs.SetInt ("level", maxLevel - 1);
								PlayerPrefs.SetInt ("comp", maxLevel - 1);
								PlayerPrefs.SetInt ("spawnOK", 1);
				
								for (int i = 0; i < maxLevel; i++) {
										PlayerPrefs.SetInt ("charaGet" + i.ToString ("00"), 50);
								}
						}
			if (GUI.Button (new Rect (128, 300, 128, 64), "CoinPlus")) {
				
				PlayerPrefs.SetInt ("exp", 10000);
				
				
			}
				}

	
		}
}

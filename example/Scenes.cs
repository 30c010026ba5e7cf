/*
 * Builds the two scenes in code and registers them with the Driver, which runs a builder on each
 * load of its level, so every load makes fresh objects. Make creates a named object, hangs it
 * under a parent and sets its active flag; Make<T> adds one component to an active object. Opening
 * makes a manager aimed at "home"; Home makes the home screen, its managers, prefabs, ten gems,
 * the stats panel and the encyclopedia, and wires their fields together. The Driver runs a builder
 * with its building flag set, so no Awake or OnEnable fires until the whole scene exists with
 * every reference filled in.
 */
using UnityEngine;

/// <summary>
/// The scenes "opening" and "home": the objects that they hold, with the fields that the Inspector
/// sets. debug ticks the DEBUG boxes.
/// </summary>
public static class Scenes
{
	public static void Register (bool debug)
	{
		// Each lambda captures debug, so every later load of a scene is built with the flag given
		// here; registering a name again replaces its builder.
		Driver.Register ("opening", () => Opening (debug));
		Driver.Register ("home", () => Home (debug));
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		GameObject gameObject = new GameObject (name);
		// With no parent the object is a root, and the next level load destroys every root not
		// marked by DontDestroyOnLoad.
		if (parent != null) {
			gameObject.transform.parent = parent.transform;
		}
		// Inside a builder this only records the flag, because the Driver wakes nothing until the
		// build ends; an object made inactive then gets no Awake until it, and every parent above
		// it, is active.
		gameObject.SetActive (active);
		return gameObject;
	}

	/// <summary>
	/// Always active; for an inactive object with a component, call Make with false, then
	/// AddComponent, as IconAd does.
	/// </summary>
	static T Make<T> (string name, GameObject parent = null) where T : Component, new()
	{
		return Make (name, parent).AddComponent<T> ();
	}

	static void Opening (bool debug)
	{
		OpeningManager opening = Make<OpeningManager> ("OpeningManager");
		opening.nextSceneName = "home";
		// The wipe Animation sits on its own root object, not under the manager.
		opening.wipeAnim = Make<Animation> ("Wipe");
		opening.wipeAnimName = "WipeIn";
		opening.debug = debug;
	}

	static void Home (bool debug)
	{
		Make<Camera> ("CameraHome");
		Animation wipe = Make<Animation> ("Wipe");

		GameObject managerObject = Make ("GameManager");
		GameManager game = managerObject.AddComponent<GameManager> ();
		GemDirector director = managerObject.AddComponent<GemDirector> ();
		// One value sets both DEBUG flags on the shared GameManager object.
		game.DEBUG = director.DEBUG = debug;
		director.spawnTime = 1;
		director.seObj = Make<AudioSource> ("Se", managerObject);
		director.seLevelObj = Make<AudioSource> ("SeLevel", managerObject);

		AutoClickManager auto = Make<AutoClickManager> ("AutoClickManager");
		auto.DEBUG = debug;
		// The two arrays are paired by index and both hold four entries, so index 0 pairs 60 with
		// 2.
		auto.endTimes = new float[] { 60, 180, 600, 1800 };
		auto.clickPerTimes = new float[] { 2, 1, 0.5f, 0.25f };
		Make<TotalTimeManager> ("TotalTimeManager");
		Make<GameCenterStart> ("GameCenterStart");
		Make<GameFeatStart> ("GameFeatStart");
		TapjoySample tapjoy = Make<TapjoySample> ("TapjoySample");
		Make<AdfurikunUtility> ("AdfurikunUtility");

		CalneniaAdManager ad = Make<CalneniaAdManager> ("CalneniaAdManager");
		ad.iconOn = ad.fullScreenOn = true;
		// IconAd starts inactive, so its calneniaAstIconAd wakes only when something activates it.
		ad.AndroidIconAd = Make ("IconAd", null, false);
		ad.AndroidIconAd.AddComponent<calneniaAstIconAd> ();
		ad.androidIconTag = "YOUR_ICON_TAG";

		// Prefabs: their holder is inactive, so only their copies run.
		GameObject prefabs = Make ("Prefabs", null, false);
		// One CoinEff under the inactive Prefabs holder serves as destroyEffect for all ten gems.
		GameObject coinEff = Make ("CoinEff", prefabs);
		coinEff.AddComponent<CoinEffControl> ();
		// Instantiate repoints fields that refer into the copied tree, so a copy's spriteObj,
		// labels and newObj are the copy's own children.
		ZukanListSet heroListObj = Make<ZukanListSet> ("HeroListObj", prefabs);
		heroListObj.spriteObj = Make<UISprite> ("Sprite", heroListObj.gameObject);
		heroListObj.numLabel = Make<UILabel> ("Num", heroListObj.gameObject);
		heroListObj.numName = Make<UILabel> ("Name", heroListObj.gameObject);
		heroListObj.newObj = Make ("New", heroListObj.gameObject);

		GameObject home = Make ("UI Home");
		ad.hideUI = home;
		game.playerAnim = Make<Animator> ("Player", home);
		game.healthNum = Make<UILabel> ("HealthNum", home);
		game.coinNum = Make<UILabel> ("CoinNum", home);
		game.levelNow = Make<UILabel> ("LevelNow", home);
		game.levelPrice = Make<UILabel> ("LevelPrice", home);
		director.goldUi = Make<UILabel> ("Gold", home);
		director.levelUi = Make<UILabel> ("Level", home);
		director.levelUpMadeUi = Make<UILabel> ("NextExp", home);
		director.compUi = Make<UILabel> ("Comp", home);
		game.healthGage = Make<UISprite> ("HealthGage", home);
		Make<UIButtonClick> ("ButtonClick", home);
		Make<UIButtonAuto> ("ButtonAuto", home).setTime = 0;

		UIButtonLevelUp levelUp = Make<UIButtonLevelUp> ("ButtonLevelUp", home);
		levelUp.onObj = Make ("On", levelUp.gameObject);
		levelUp.offObj = Make ("Off", levelUp.gameObject);
		// The level-up Animation is on the button object itself, not on a child.
		levelUp.levelUp = levelUp.gameObject.AddComponent<Animation> ();
		director.levelButtonUi = levelUp;

		UIButtonStats stats = Make<UIButtonStats> ("ButtonStats", home);
		UIButtonZukanOpen zukanOpen = Make<UIButtonZukanOpen> ("ButtonZukan", home);
		zukanOpen.wipeAnim = wipe;
		zukanOpen.wipeInAnimName = "WipeIn";
		zukanOpen.wipeOutAnimName = "WipeOut";
		zukanOpen.uiHome = home;
		zukanOpen.eipeTime = 0.333f;
		// One inactive "New" object is shared by the encyclopedia button and the GemDirector.
		zukanOpen.newObj = director.newObj = Make ("New", zukanOpen.gameObject, false);
		Make<UIButtonIntersAd> ("ButtonInters", home).ad = ad;
		Make<UIButtonVideo> ("ButtonVideo", home).tapjoy = tapjoy;
		UIButtonVideo videoBack = Make<UIButtonVideo> ("ButtonVideoBack", home);
		videoBack.tapjoy = tapjoy;
		videoBack.isBackButton = true;
		Make<CalneniaMoreGamesAd> ("ButtonMoreGames", home);
		Make<CalneniaAdTicket> ("AdTicket", home);

		// The array length and the loop bound are both 10; "00" pads the index, so i = 3 gives
		// "Gem03".
		director.gems = new GemGetControl[10];
		for (int i = 0; i < 10; i++) {
			GameObject gem = Make ("Gem" + i.ToString ("00"), home);
			// The stub's Physics.Raycast reports a hit only on the pointer object's Collider, so a
			// gem is touchable only through this component.
			gem.AddComponent<Collider> ();
			GemGetControl control = director.gems [i] = gem.AddComponent<GemGetControl> ();
			control.animRootObj = gem.AddComponent<Animation> ();
			control.charaSprite = Make<UISprite> ("Chara", gem);
			control.rebornEffect = Make ("Reborn", gem, false);
			control.destroyEffect = coinEff;
			control.openAnimName = "Open";
		}

		// The stats root starts inactive, so its active children are inactive in the hierarchy
		// until the root is switched on.
		GameObject statsUi = Make ("UI Stats", null, false);
		StatsDirector statsDirector = statsUi.AddComponent<StatsDirector> ();
		statsDirector.mapSprite = Make<UISprite> ("Map", statsUi);
		statsDirector.ningenLabel = Make<UILabel> ("Ningen", statsUi);
		statsDirector.mazokuLabel = Make<UILabel> ("Mazoku", statsUi);
		statsDirector.goldLabel = Make<UILabel> ("Gold", statsUi);
		statsDirector.heroLabel = Make<UILabel> ("Hero", statsUi);
		statsDirector.timeLabel = Make<UILabel> ("Time", statsUi);
		statsDirector.compLabel = Make<UILabel> ("Comp", statsUi);
		statsDirector.charaSets = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			statsDirector.charaSets [i] = Make ("Hero" + i.ToString ("00"), statsUi, false);
		}
		UIButtonStats back = Make<UIButtonStats> ("ButtonBack", statsUi);
		back.isBackButton = true;
		// Both stats buttons share the wipe, its names, both panels and the timing; only the back
		// button has isBackButton set.
		foreach (UIButtonStats button in new UIButtonStats[] { stats, back }) {
			button.wipeAnim = wipe;
			button.wipeInAnimName = "WipeIn";
			button.wipeOutAnimName = "WipeOut";
			button.uiStats = statsUi;
			button.uiHome = home;
			button.eipeTime = 0.333f;
		}

		// The encyclopedia that ButtonZukan copies.
		GameObject heroList = Make ("UI Root heroList", null, false);
		// The root is inactive and Instantiate copies that flag, so a copy stays inactive until it
		// is activated.
		zukanOpen.zukanUI = heroList;
		ZukanManager zukan = heroList.AddComponent<ZukanManager> ();
		zukan.listObj = heroListObj.gameObject;
		zukan.listRootObj = Make ("Grid", heroList);
		zukan.gridObj = zukan.listRootObj.AddComponent<UIGrid> ();
		// The grid starts disabled, so it is not live and gets no Update or OnGUI.
		zukan.gridObj.enabled = false;
		zukan.completeLabel = Make<UILabel> ("Complete", heroList);
		zukan.endingButton = Make ("ButtonEnding", heroList, false);
		zukan.uiHome = home;
		zukan.wipeAnim = wipe;
		zukan.wipeInAnimName = "WipeIn";
		zukan.wipeOutAnimName = "WipeOut";
		zukan.adManager = ad;
		// ButtonClose carries no component and is only a named object under the root.
		Make ("ButtonClose", heroList);
		ZukanSubWindow window = Make<ZukanSubWindow> ("heroListSubWIndow", heroList);
		window.charaSprite = Make<UISprite> ("Sprite", window.gameObject);
		window.nameLabel = Make<UILabel> ("Name", window.gameObject);
		window.catchLabel = Make<UILabel> ("Catch", window.gameObject);
		window.textLabel = Make<UILabel> ("Text", window.gameObject);
		window.sonogoLabel = Make<UILabel> ("Sonogo", window.gameObject);
		// The sub window's Animation is on the window object itself.
		window.gameObject.AddComponent<Animation> ();
	}
}

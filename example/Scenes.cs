// Part of the start (example/): builds the scenes "Menu", "Loading" and "Level1" to "Level60" from
// code, as the host would load them, with the objects that the scripts look up by name or tag and the
// prefabs that they copy. Art and sound are blank placeholders; every level has the same plain layout.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>Layer of triggers and sensors, which the zombies' rays leave out.</summary>
	const int RayFrei = 9;

	/// <summary>
	/// Picks the builder by scene name. Any other name must be "Level" followed by a number, so
	/// "Level12" gives Substring(5) = "12" and level 12. A name that is neither "Menu", "Loading"
	/// nor of that form throws: int.Parse fails on anything that is not a number, and Substring
	/// fails on a name shorter than five characters.
	/// </summary>
	public static void Build(string scene)
	{
		if (scene == "Menu") Menu();
		else if (scene == "Loading") Loading();
		else Level(int.Parse(scene.Substring(5)));
	}

	static void Menu()
	{
		// MenuItems is made first because the level pages, the settings screen and the
		// achievements screen all keep it as the object to return to.
		GameObject menuItems = Go("MenuItems");
		GameObject quit = Go("Quit");
		// The No button sits on QuitPanel inside Quit. Like every child in this file, it is added
		// before its top object is passed to Prefab.
		Button<noBtnQuit>("NoBtn", Go("QuitPanel", quit));
		Prefab(quit);
		GameObject[] pages = LevelPages(menuItems);
		GameObject settings = Settings(menuItems), achievements = Achievements(menuItems);

		GameObject chooseLang = Go("chooseLang");
		// The first-start language choice: each of these buttons is given menuItems, while the
		// language buttons of Settings use other scripts and get no such field.
		Button<DeutschCamScript>("Deutsch", chooseLang).menuItems = menuItems;
		Button<EnglishCamScript>("Englisch", chooseLang).menuItems = menuItems;
		Button<FranzoesischCamScript>("Franzoesisch", chooseLang).menuItems = menuItems;
		Button<ItalienischCamScript>("Italienisch", chooseLang).menuItems = menuItems;
		Button<PortugiesischCamScript>("Portugiesisch", chooseLang).menuItems = menuItems;
		Button<SpanischCamScript>("Spanisch", chooseLang).menuItems = menuItems;
		Prefab(chooseLang);

		// The buttons are wired onto the template before Prefab is called. The second MenuItems
		// object built next gets its own set of the same buttons, pointing at the same first page,
		// settings, achievements and quit objects, so the scene holds one MenuItems besides the
		// registered template.
		MenuButtons(menuItems, pages[0], settings, achievements, quit);
		Prefab(menuItems);
		MenuButtons(Go("MenuItems"), pages[0], settings, achievements, quit);

		GameObject camera = Go("MainCamera", null, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>().loop = true;
		CameraScript cameraScript = camera.AddComponent<CameraScript>();
		cameraScript.quitGO = quit;
		cameraScript.chooseLang = chooseLang;
	}

	static void MenuButtons(GameObject menu, GameObject page1, GameObject settings, GameObject achievements, GameObject quit)
	{
		// Start opens only the first page; the other pages are reached through the paging buttons
		// made in LevelPages.
		Button<StartGameBtnScript>("StartGameBtn", menu).chooseLevel1 = page1;
		Button<SettingsBtnScript>("SettingsBtn", menu).settings = settings;
		Button<AchievementsBtnScript>("AchievementsBtn", menu).achieve = achievements;
		Button<ExitBtnScript>("ExitBtn", menu).quitObj = quit;
		Button<FBBtnScript>("FBBtn", menu);
		Button<TwitterBtnScript>("TwitterBtn", menu);
		Button<RateBtnScript>("RateBtn", menu);
		Button<GPlusBtnScript>("GPlusBtn", menu);
	}

	static GameObject[] LevelPages(GameObject menuItems)
	{
		// The three star prefabs and Schloss are created once and shared by all 60 level buttons.
		GameObject star1 = Prefab(Go("Stars1")), star2 = Prefab(Go("Stars2")), star3 = Prefab(Go("Stars3"));
		GameObject schloss = Prefab(Go("Schloss", null, "Schloss"));
		GameObject[] pages = new GameObject[4];
		// All four pages exist before any of them is wired, because every paging button holds a
		// reference to all four.
		for (int seite = 0; seite < 4; seite++) pages[seite] = Go("chooseLevelPref" + (seite + 1));
		for (int seite = 0; seite < 4; seite++)
		{
			for (int i = 0; i < 15; i++)
			{
				// Fifteen buttons per page in a 5 by 3 grid, 2 units apart: x = i % 5 * 2 - 4 runs
				// from -4 to 4, and y = 2 - i / 5 * 2 runs 2, 0, -2. For seite 1 and i = 7 the
				// button is Level23, at (0, 0).
				LevelClickedScript level = At(Go("Level" + (seite * 15 + i + 1), pages[seite]), i % 5 * 2 - 4, 2 - i / 5 * 2).AddComponent<LevelClickedScript>();
				level.star1 = star1;
				level.star2 = star2;
				level.star3 = star3;
				level.schloss = schloss;
			}
			foreach (string richtung in new[] { "vor", "zurueck" })
			{
				// Every page gets both a forward and a back button, the first and last pages
				// included. aktuelleSeite is the page number counted from 1.
				ChooseLevelBlaetternScript blaettern = Button<ChooseLevelBlaetternScript>(richtung == "vor" ? "VorBtn" : "ZurueckBtn", pages[seite]);
				blaettern.vorZurueck = richtung;
				blaettern.aktuelleSeite = seite + 1;
				blaettern.chooseLevelPref1 = pages[0];
				blaettern.chooseLevelPref2 = pages[1];
				blaettern.chooseLevelPref3 = pages[2];
				blaettern.chooseLevelPref4 = pages[3];
			}
			ExitChooseLevelScript exit = Button<ExitChooseLevelScript>("ExitChooseLevelBtn", pages[seite]);
			exit.aktuelleSeite = seite + 1;
			exit.menuItem = menuItems;
		}
		// Pages are registered only after all their children are in place, including the buttons
		// that point to other pages.
		foreach (GameObject page in pages) Prefab(page);
		return pages;
	}

	static GameObject Settings(GameObject menuItems)
	{
		GameObject settings = Go("Settings");
		Button<SoundBtnScript>("SoundBtn", settings);
		Button<DeutschScript>("Deutsch", settings);
		Button<EnglishScript>("Englisch", settings);
		Button<FranzoesischScript>("Franzoesisch", settings);
		Button<ItalienischScript>("Italienisch", settings);
		Button<PortugiesischScript>("Portugiesisch", settings);
		Button<SpanischScript>("Spanisch", settings);
		Label("RemoveAdsText", Button<RemoveAdsScript>("RemoveAdsBtn", settings).gameObject);
		Label("RestorePurchasesText", Button<RestorePurchasesScript>("RestorePurchasesBtn", settings).gameObject);
		Button<ExitSettingScript>("ExitSettingsBtn", settings).menuItem = menuItems;
		return Prefab(settings);
	}

	static GameObject Achievements(GameObject menuItems)
	{
		GameObject screen = Go("Achievements");
		// The unlock marker is made a prefab here and handed straight to the achievements script.
		screen.AddComponent<AchievementsScript>().unlockedAch = Prefab(Go("AchievementUnlocked"));
		// Pairs of panel name and label prefix: the TenGamesAch panel gets tenTitleTxt and
		// tenDescTxt. The loop steps by two, so the array must keep an even length, or panels[i +
		// 1] goes out of range.
		string[] panels = { "TenGamesAch", "ten", "StopperAch", "stopper", "StoneGolemAch", "stone", "TwentyGamesAch", "twenty", "GraberAch", "digger",
			"KlettererAch", "climber", "FiftyGamesAch", "fifty", "ExpAch", "exploder", "VGraberAch", "vdig", "HackerAch", "hacker",
			"FirstDeathAch", "dead", "FallschirmAch", "floater", "MullAch", "mole", "BuilderAch", "builder", "FuenfzigDeathAch", "deathFifty" };
		for (int i = 0; i < panels.Length; i += 2)
		{
			GameObject panel = Go(panels[i], screen);
			Label(panels[i + 1] + "TitleTxt", panel);
			Label(panels[i + 1] + "DescTxt", panel);
		}
		Button<exitAchievements>("ExitAchievementsBtn", screen).menuItems = menuItems;
		return Prefab(screen);
	}

	static void Loading()
	{
		Go("MainCamera", null, "MainCamera").AddComponent<Camera>();
		Go("LoadingHeader");
		Go("LoadingTitle");
		Go("LoadingBar").AddComponent<LoadingProgressScript>();
	}

	static void Level(int nummer)
	{
		// The camera carries the level controller, the achievement controller and the zoom script.
		// z = -10 keeps it in front of the level objects, which At places on z = 0.
		GameObject camera = Go("MainCamera", null, "MainCamera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		LevelController controller = camera.AddComponent<LevelController>();
		// The controller is given prefabs of both result screens and of the first two hint panels.
		controller.LevelSuccessObj = Result<LevelSuccessScript>("LevelSuccess", "ZeitTextSuccess", "CounterTextSuccess");
		controller.LevelLostObj = Result<LevelLostScript>("LevelLost", "ZeitTextLost", "CounterTextLost");
		controller.Erklaerung = Hint<ErklaerungScript>("Erklaerung", "ErklText");
		controller.ErklaerungI = Hint<ErklaerungenIScript>("ErklaerungI", "ErklTextI");
		AchievementController achievements = camera.AddComponent<AchievementController>();
		// Each popup prefab is named key + "Achievement", so "Stopper" gives StopperAchievement
		// with the labels StopperHeader and StopperDesc.
		achievements.tenGamesAch = Popup<showGamerIAchie>("GamerI");
		achievements.stopperAch = Popup<showStopperAchie>("Stopper");
		achievements.stoneAch = Popup<showStoneAchie>("Stone");
		achievements.twentyGamesAch = Popup<showGamerIIAchie>("GamerII");
		achievements.graberAch = Popup<showBasherAchie>("Basher");
		achievements.klettererAch = Popup<showClimberAchie>("Climber");
		achievements.fiftyGamesAch = Popup<showGamerIIIAchie>("GamerIII");
		achievements.explosionAch = Popup<showExpAchie>("Expl");
		achievements.vgraberAch = Popup<showDiggerAchie>("Digger");
		achievements.hackerAch = Popup<showMinerAchie>("Miner");
		achievements.firstDeathAch = Popup<showDeathIAchie>("DeathI");
		achievements.fallschirmAch = Popup<showFloaterAchie>("Floater");
		achievements.mullAch = Popup<showMoleAchie>("Mole");
		achievements.builderAch = Popup<showBuilderAchie>("Builder");
		achievements.fuenfzigDeathAch = Popup<showDeathIIAchie>("DeathII");
		camera.AddComponent<ZoomFollowScript>();
		Go("BG").AddComponent<SpriteRenderer>().bounds.size = new Vector3(40, 20, 0);

		Label("ZeitText", Go("TimePref"));
		Label("CounterText", Go("Counter"));
		Go("LevelUIElements");
		// Only the Dig button also gets the third hint panel, ErklaerungII.
		Action<DigAction>("DigActionBtn", "DiggerText").Erklaerung2 = Hint<ErklaerungenIIScript>("ErklaerungII", "ErklTextII");
		Action<StopAction>("StopActionBtn", "StopperText");
		Action<KletterAction>("KletterActionBtn", "KlettererText");
		Action<ExplodeAction>("ExplodeActionBtn", "ExploderText");
		Action<vDigAction>("vDigActionBtn", "vGraberText");
		Action<FliegenAction>("FliegenActionBtn", "FallschirmText");
		Action<HackerAction>("HackerActionBtn", "HackerText");
		Action<BuilderAction>("BuilderActionBtn", "BuilderText");
		Button<PauseGameScript>("PauseBtn", null);
		Button<VorspulenBtnScript>("VorspulenBtn", null);
		Button<ReloadLevelBtn>("ReloadBtn", null);
		Button<LoadMenuScript>("prev", null);
		Button<WatchVideoSolution>("Video", null).vURL = "https://video.example/solution/Level" + nummer;
		// Level numbers up to 8 get the hint button and its arrow; level 6 also gets a second
		// pair.
		if (nummer <= 8)
		{
			Go("HinweisBtn").AddComponent<Animator>();
			Go("HowtoPfeil");
		}
		if (nummer == 6)
		{
			Go("HinweisBtn2").AddComponent<Animator>();
			Go("HowtoPfeil2");
		}
		GameObject erklaerung = Go("ZombieErkl");
		erklaerung.AddComponent<ZombieErklaerung>();
		Label("AnfangText", erklaerung);
		Button<ExitZombieErkl>("ZombieErklBtn", erklaerung);

		// The play line is y = 0, the top of the ground. The wall at x = 8 spans 7.5 to 8.5 across
		// and 0 to 3 up. The three destructible tiles stand at x = -6, -5.5 and -5.
		At(Box(Go("Ground"), 40, 1, false), 0, -1);
		At(Box(Go("Wall"), 1, 3, false), 8, 0);
		for (int i = 0; i < 3; i++) At(Box(Go("DesctructibleCollider", null, "Untagged", RayFrei), 0.5f, 0.5f, true), -6 + 0.5f * i, 0);
		At(Go("Spawner", null, "Spawner"), -8, 0).AddComponent<SpawnZombies>().zombi = Zombie();

		// The trap at x = -3 gets the mole prefab, and the mole in turn gets the stone prefab.
		// Each template is finished before the script that holds it receives it.
		GameObject falle = At(Box(Go("Falle", null, "Untagged", RayFrei), 1, 1, true), -3, 0);
		falle.AddComponent<Animator>();
		falle.AddComponent<AudioSource>();
		GameObject stein = Box(Go("Stein", null, "Untagged", RayFrei), 0.3f, 0.3f, true);
		stein.AddComponent<Rigidbody2D>();
		stein.AddComponent<Animator>();
		stein.AddComponent<MaulStoneScript>();
		GameObject maulwurf = Go("Maulwurf");
		maulwurf.AddComponent<Animator>();
		maulwurf.AddComponent<MaulwurfScript>().stone = Prefab(stein);
		falle.AddComponent<FalleMaulwurf>().maulwurf = Prefab(maulwurf);

		// The trigger at x = 1 comes before the golem, which stands at x = 5 on a solid box 1.5
		// high.
		GameObject weckTrigger = At(Box(Go("StoneTrigger", null, "Untagged", RayFrei), 1, 1, true), 1, 0);
		weckTrigger.AddComponent<AudioSource>();
		weckTrigger.AddComponent<StoneGeburtTrigger>();
		GameObject golem = At(Box(Go("StoneEnemy", null, "StoneEnemies"), 1, 1.5f, false), 5, 0);
		golem.AddComponent<Rigidbody2D>();
		golem.AddComponent<Animator>();
		golem.AddComponent<AudioSource>();
		golem.AddComponent<StoneEnemy>();

		// The door and its trigger are children of House. The door trigger at x = 10 lies before
		// the house trigger at x = 12, so a zombie walking right meets the door first.
		GameObject haus = Go("House");
		At(Go("Door", haus), 10.5f, 0).AddComponent<Animator>();
		GameObject tuer = At(Box(Go("DoorTrigger", haus, "Untagged", RayFrei), 1, 1, true), 10, 0);
		tuer.AddComponent<AudioSource>();
		tuer.AddComponent<DoorOpenScript>();
		GameObject hausTrigger = At(Box(Go("HouseTrigger", null, "Untagged", RayFrei), 1, 1, true), 12, 0);
		hausTrigger.AddComponent<AudioSource>();
		hausTrigger.AddComponent<DestroyZombie>();
	}

	/// <summary>The zombie template with its action prefabs and its stair sensor; the spawner names
	/// each copy "Zombie1".</summary>
	static GameObject Zombie()
	{
		// The zombie's solid box is 0.6 wide, so its edges lie 0.3 to either side of its position.
		GameObject z = Box(Go("Zombie", null, "Zombie", 12), 0.6f, 1, false);
		z.AddComponent<Rigidbody2D>();
		z.AddComponent<Animator>();
		z.AddComponent<SpriteRenderer>();
		z.AddComponent<AudioSource>();
		zombie script = z.AddComponent<zombie>();
		// The step, step trigger, dug tile, dig animation, climb icon, umbrella and countdown are
		// separate prefabs, each held by the zombie script.
		GameObject stufe = Box(Go("Stufe", null, "Untagged", 10), 0.5f, 0.2f, false);
		stufe.AddComponent<Animator>();
		script.Stufe = Prefab(stufe);
		script.StufeTrigger = Prefab(Box(Go("StufeTrigger", null, "Untagged", RayFrei), 0.3f, 0.3f, true));
		script.gegrabenTile = Prefab(Go("GegrabenTile"));
		script.gegrabenAni = Prefab(Go("GrabenAnimation"));
		script.KletternActivated = Prefab(Go("KletternIcon"));
		script.SchirmActivated = Prefab(Go("Schirm"));
		GameObject countdown = Go("Countdown", null, "Countdown");
		countdown.AddComponent<Animator>();
		countdown.AddComponent<FixChildRotation>();
		script.Countdown = Prefab(countdown);
		// The stair sensor is a child trigger, as wide as the zombie and 0.3 high. It is added
		// before the zombie itself is registered.
		Box(Go("StufenSensor", z, "Untagged", RayFrei), 0.6f, 0.3f, true).AddComponent<StufenCollScript>();
		return Prefab(z);
	}

	/// <summary>
	/// Builds a result screen for T. The star loop ends at once for any T other than
	/// LevelSuccessScript, so only the success screen has Star1 to Star3, each tagged with its own
	/// name. Both screens get menu, retry and next buttons.
	/// </summary>
	static GameObject Result<T>(string name, string zeitText, string counterText) where T : Component, new()
	{
		GameObject screen = Go(name);
		screen.AddComponent<AudioSource>();
		screen.AddComponent<T>();
		Label(zeitText, screen);
		Label(counterText, screen);
		for (int i = 1; i <= 3 && typeof(T) == typeof(LevelSuccessScript); i++) Go("Star" + i, screen, "Star" + i).AddComponent<Animator>();
		Button<LoadMenuScript>("MenuBtn", screen);
		Button<ReloadLevelBtn>("RetryBtn", screen);
		Button<LoadNextLevel>("next", screen);
		return Prefab(screen);
	}

	static GameObject Hint<T>(string name, string text) where T : Component, new()
	{
		GameObject hint = Go(name);
		hint.AddComponent<T>();
		Label(text, hint);
		return Prefab(hint);
	}

	static GameObject Popup<T>(string key) where T : Component, new()
	{
		GameObject popup = Go(key + "Achievement");
		popup.AddComponent<T>();
		Label(key + "Header", popup);
		Label(key + "Desc", popup);
		return Prefab(popup);
	}

	/// <summary>An action button with its count label.</summary>
	static T Action<T>(string name, string countText) where T : Component, new()
	{
		T button = Button<T>(name, null);
		Label(countText, button.gameObject);
		return button;
	}

	/// <summary>A button: its script, the animator of its pressed look and its sound.</summary>
	static T Button<T>(string name, GameObject parent) where T : Component, new()
	{
		GameObject button = Go(name, parent);
		button.AddComponent<Animator>();
		button.AddComponent<AudioSource>();
		return button.AddComponent<T>();
	}

	/// <summary>
	/// Every object in this file is made here. Tag and layer are "Untagged" and 0 unless given, and
	/// a null parent leaves the object at the scene root.
	/// </summary>
	static GameObject Go(string name, GameObject parent = null, string tag = "Untagged", int layer = 0)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.layer = layer;
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Sets only the world position, with z = 0. It returns the object so that calls can be nested.
	/// </summary>
	static GameObject At(GameObject go, float x, float y)
	{
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>A box collider standing on the object's position.</summary>
	static GameObject Box(GameObject go, float width, float height, bool trigger)
	{
		// The offset is half the height, so the box runs from the position up to height. For
		// example, the ground at y = -1 with height 1 spans -1 to 0.
		Collider2D box = go.AddComponent<Collider2D>();
		box.size = new Vector2(width, height);
		box.offset = new Vector2(0, height / 2);
		box.isTrigger = trigger;
		return go;
	}

	static void Label(string name, GameObject parent)
	{
		Go(name, parent).AddComponent<Text>();
	}

	/// <summary>
	/// Hands the template to the host and returns it as it is, so a build can be written inline, as
	/// in Prefab(Go(...)).
	/// </summary>
	static GameObject Prefab(GameObject template)
	{
		Host.Prefab(template);
		return template;
	}
}

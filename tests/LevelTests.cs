/*
 * Drives the generated level scenes through the Game base class and checks the game rules they
 * hold. Host.Load or StartLevel builds a level, and Play runs scripted steps: waiting seconds,
 * clicking or moving an object, dragging, or sending an object an event. The assertions then read
 * label texts, animator flags, PlayerPrefs and objects found by name, where copies made from
 * prefabs carry "(Clone)" and zombies are found as "Zombie1". The layout from Scenes.Build fixes
 * the positions used: spawner at x = -8, trap at -3, golem trigger at 1, wall at 8, door trigger
 * at 10 and house trigger at 12.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Game
{
	/// <summary>
	/// Read from Camera.main on every use, so after StartLevel or Finish it is the controller of
	/// the newly loaded level.
	/// </summary>
	static LevelController Controller { get { return Camera.main.GetComponent<LevelController>(); } }

	/// <summary>
	/// Find gives null before the first spawn, so this throws NullReferenceException there.
	/// </summary>
	static zombie Zombie() { return Find("Zombie1").GetComponent<zombie>(); }

	[Fact]
	public void L1_LevelSetUpCountsThePlayAndAwardsGamerI()
	{
		// With 9 visits stored, starting Level2 raises the count to 10, and the German GamerI
		// popup text is expected to show.
		PlayerPrefs.SetInt("CountBesuche", 9);
		PlayerPrefs.SetString("Language", "deutsch");
		Host.Load("Level2");
		Play("wait 0.02");
		// Level2 starts with one Stopper, no Digger and a target of 8 zombies.
		Assert.Equal("1", Text("StopperText"));
		Assert.Equal("0", Text("DiggerText"));
		Assert.Equal("0 / 8", Text("CounterText"));
		Assert.True(Pressed("HinweisBtn", "HinweisStopper"));
		Assert.Equal(10, PlayerPrefs.GetInt("CountBesuche"));
		Assert.Equal("Besuche die Zombies 10 Mal", Text("GamerIDesc"));
	}

	[Fact]
	public void PlayCountAwardsEachGamerAchievementOnce()
	{
		// The count goes 20, 21, then 50 and 51 across the four loads. The first load must show
		// GamerI, the second GamerII and the third GamerIII; once all three are awarded, the
		// fourth shows no achievement popup.
		PlayerPrefs.SetInt("CountBesuche", 19);
		Host.Load("Level9");
		Assert.NotNull(Find("GamerIAchievement(Clone)"));
		Host.Load("Level9");
		Assert.NotNull(Find("GamerIIAchievement(Clone)"));
		PlayerPrefs.SetInt("CountBesuche", 49);
		Host.Load("Level9");
		Assert.NotNull(Find("GamerIIIAchievement(Clone)"));
		Host.Load("Level9");
		Assert.DoesNotContain(Host.Objects, g => g.name.EndsWith("Achievement(Clone)"));
	}

	[Fact]
	public void L2_CountdownAndSuccessWhenNoZombieIsLeftWithTheTargetMet()
	{
		StartLevel("Level19");
		Play("wait 3");
		Assert.Equal("00:01:22", Text("ZeitText"));
		// Moving the zombie to 12, the house trigger, and on to 14 brings it home; Level19's
		// target is 1.
		Play("move Zombie1 12 0", "move Zombie1 14 0", "wait 0.02");
		Assert.Equal("1 / 1", Text("CounterText"));
		// y = -14 is below the level. With no zombie left and the target met, the success screen
		// follows.
		Play("move Zombie1 0 -14", "wait 0.04");
		Assert.NotNull(Find("LevelSuccess(Clone)"));
	}

	[Fact]
	public void ClockAddsPauseTimeBackAndStopsAtZero()
	{
		StartLevel("Level23");
		// Only about one unpaused second passes, so the ten paused seconds are not taken off the
		// clock. Waiting 45 more runs the clock out, and the lost screen shows 00:00:00, not a
		// negative time.
		Play("wait 1", "click PauseBtn", "wait 10", "click PauseBtn", "wait 0.02");
		Assert.Equal("00:00:44", Text("ZeitText"));
		Play("wait 45");
		Assert.Equal("00:00:00", Text("ZeitTextLost"));
	}

	[Fact]
	public void ResultWhenTimeRunsOutWithTheTargetMetOrNoZombieIsLeftBelowIt()
	{
		StartLevel("Level23");
		// Eight zombies home, set by hand, meet Level23's target, so running out of time gives
		// success, here with a single star.
		Controller.zombiesImHaus = 8;
		Play("wait 46");
		Assert.NotNull(Find("LevelSuccess(Clone)"));
		Assert.True(Pressed("Star1", "ShowSuccessStar"));
		Assert.False(Pressed("Star2", "ShowSuccessStar"));
		StartLevel("Level19");
		// Both zombies of Level19 are dropped below the level. Each copy is named Zombie1, so the
		// same name finds the second once the first is gone. With none home against a target of 1,
		// the level is lost.
		Play("wait 3", "move Zombie1 0 -14", "move Zombie1 0 -14", "wait 0.04");
		Assert.NotNull(Find("LevelLost(Clone)"));
	}

	[Fact]
	public void L3_AnAdIsRequestedOnEachFifthStartAndShownWithTheResult()
	{
		// A stored counter of 5 makes this start request an ad and raises the counter to 6; the
		// request shows in the printed output.
		PlayerPrefs.SetInt("adCounter", 5);
		Assert.Contains("ad requested", Printed(() => StartLevel("Level19")));
		Assert.Equal(6, PlayerPrefs.GetInt("adCounter"));
		Play("wait 3");
		Assert.Contains("ad shown", Printed(() => Play("move Zombie1 0 -14", "move Zombie1 0 -14", "wait 0.04")));
	}

	[Fact]
	public void AdCounterStartsAtOneAndStopsWithNoAds()
	{
		// With no counter stored, the first load stores 1 and requests nothing. With noAds set to
		// "bezahlt", the counter stays at 5 and no ad is requested.
		Assert.DoesNotContain("ad requested", Printed(() => Host.Load("Level1")));
		Assert.Equal(1, PlayerPrefs.GetInt("adCounter"));
		PlayerPrefs.SetString("noAds", "bezahlt");
		PlayerPrefs.SetInt("adCounter", 5);
		Assert.DoesNotContain("ad requested", Printed(() => Host.Load("Level1")));
		Assert.Equal(5, PlayerPrefs.GetInt("adCounter"));
	}

	[Fact]
	public void L4_IntroPausesPlayIsTranslatedAndLeadsToTheLevel1Hints()
	{
		PlayerPrefs.SetString("Language", "deutsch");
		Host.Load("Level1");
		// While the intro panel is up, no zombie spawns. Closing it shows the first hint, and
		// three seconds later the second one replaces it.
		Play("wait 2");
		Assert.Null(Find("Zombie1"));
		Assert.StartsWith("Aktiviere den Graber", Text("AnfangText"));
		Play("click ZombieErklBtn");
		Assert.Null(Find("ZombieErkl"));
		Assert.Equal("Führe die Zombies zum Haus", Text("ErklText"));
		Play("wait 3");
		Assert.Null(Find("Erklaerung(Clone)"));
		Assert.Equal("Klicke unten auf die Karte", Text("ErklTextI"));
		Assert.NotNull(Find("Zombie1"));
	}

	[Fact]
	public void L5_SpawnerMakesZombiesFacingLeftInLevel2AndNoneWhilePaused()
	{
		StartLevel("Level2");
		Play("wait 1.5");
		zombie z = Zombie();
		// Level2's zombies walk left and are mirrored by a negative x scale. After spawning they
		// are on layer 13.
		Assert.Equal(-1, z.walkDirection);
		Assert.Equal(-1, z.transform.localScale.x);
		Assert.Equal(13, z.gameObject.layer);
		Play("click PauseBtn", "wait 3");
		Assert.Single(GameObject.FindGameObjectsWithTag("Zombie"));
	}

	[Fact]
	public void SpawnerStopsAtTheLevelsCount()
	{
		StartLevel("Level19");
		Play("wait 6");
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Zombie").Length);
	}

	[Fact]
	public void L6_OneActionButtonPressedAtATimeAndTheHintFollowsItsArrow()
	{
		StartLevel("Level1");
		// Choosing Dig after Stop releases Stop. The hint button moves under its arrow and the
		// third hint opens; a second click on Dig releases the button.
		Play("click StopActionBtn", "click DigActionBtn");
		Assert.True(Find("DigActionBtn").GetComponent<DigAction>().btnActivated);
		Assert.False(Find("StopActionBtn").GetComponent<StopAction>().btnActivated);
		Assert.False(Pressed("StopActionBtn"));
		Assert.Equal("HowtoPfeil", Find("HinweisBtn").transform.parent.name);
		Assert.NotNull(Find("ErklaerungII(Clone)"));
		Play("click DigActionBtn");
		Assert.False(Pressed("DigActionBtn"));
		Play("wait 3");
		Assert.Null(Find("ErklaerungI(Clone)"));
	}

	[Fact]
	public void L7_TappingAZombieWithDigChosenMakesItDig()
	{
		StartLevel("Level1");
		// Level1 starts with 5 Diggers. Using one leaves 4, unlocks GraberA with its popup,
		// removes the arrow and releases the button.
		Play("wait 1.5", "click DigActionBtn", "click Zombie1");
		Assert.Equal("graben", Zombie().aktuelleAktion);
		Assert.Equal("4", Text("DiggerText"));
		Assert.Equal("unlocked", PlayerPrefs.GetString("GraberA"));
		Assert.NotNull(Find("BasherAchievement(Clone)"));
		Assert.Null(Find("HowtoPfeil"));
		Assert.False(Find("DigActionBtn").GetComponent<DigAction>().btnActivated);
	}

	[Theory]
	[InlineData("vDigActionBtn", "vGraberText", "vgraben")]
	[InlineData("HackerActionBtn", "HackerText", "hacken")]
	[InlineData("KletterActionBtn", "KlettererText", "klettern")]
	[InlineData("StopActionBtn", "StopperText", "stoppen")]
	[InlineData("BuilderActionBtn", "BuilderText", "build")]
	[InlineData("FliegenActionBtn", "FallschirmText", "Schirm(Clone)")]
	[InlineData("ExplodeActionBtn", "ExploderText", "Countdown(Clone)")]
	public void EachActionTakesOneFromItsCount(string button, string count, string effect)
	{
		StartLevel("Level13");
		// Level13 gives 5 of each action and 10 Builders. The umbrella and the countdown show up
		// as child objects of the zombie; the other actions show in its aktuelleAktion.
		Play("wait 1.5", "event Zombie1 born", "click " + button, "click Zombie1");
		Assert.True(Zombie().aktuelleAktion == effect || Find(effect)?.transform.parent.name == "Zombie1");
		Assert.Equal(button == "BuilderActionBtn" ? "9" : "4", Text(count));
	}

	[Fact]
	public void ActionWithCountZeroDoesNothingAndNoActionResetsTheZombie()
	{
		StartLevel("Level1");
		// Level1 has no Stoppers, so the first tap changes nothing. Next a dig is started, and a
		// second tap with no action chosen puts the zombie back to normal without using another
		// Digger.
		Play("wait 1.5", "click StopActionBtn", "click Zombie1");
		Assert.Equal("normal", Zombie().aktuelleAktion);
		Assert.False(Pressed("StopActionBtn"));
		Play("click DigActionBtn", "click Zombie1", "click Zombie1");
		Assert.Equal("normal", Zombie().aktuelleAktion);
		Assert.False(Pressed("Zombie1", "graben"));
		Assert.Equal("4", Text("DiggerText"));
	}

	[Fact]
	public void L8_ZombieTurnsAtAWallDiesAndIsLostBelowTheLevel()
	{
		StartLevel("Level9");
		// At x = 7.2 the zombie's right edge, 7.2 + 0.3 = 7.5, touches the wall's left edge, 8 -
		// 0.5, so the zombie turns left.
		Play("wait 3", "event Zombie1 born", "move Zombie1 7.2 0");
		Assert.Equal(-1, Zombie().walkDirection);
		Assert.Equal(13, Find("Zombie1").layer);
		Play("event Zombie1 die");
		Assert.Equal(1, PlayerPrefs.GetInt("CountDeaths"));
		// The position is set directly and then one FixedUpdate runs: a zombie below the level
		// lowers the controller's count of zombies left, here to 9.
		Find("Zombie1").transform.position = new Vector3(0, -14, 0);
		Play("event Zombie1 FixedUpdate");
		Assert.Equal(9, Controller.aktuelleZombieAnzahl);
	}

	[Fact]
	public void DeathCountAwardsEachDeathAchievementOnce()
	{
		// From 20 deaths, the next death awards DeathI. From 50, the next awards DeathII, and
		// DeathI is not shown a second time.
		PlayerPrefs.SetInt("CountDeaths", 20);
		StartLevel("Level9");
		Play("wait 3", "event Zombie1 die");
		Assert.NotNull(Find("DeathIAchievement(Clone)"));
		PlayerPrefs.SetInt("CountDeaths", 50);
		Play("event Zombie1 die");
		Assert.NotNull(Find("DeathIIAchievement(Clone)"));
		Assert.Single(Host.Objects, g => g.name == "DeathIAchievement(Clone)");
	}

	[Fact]
	public void DiggingZombieTurnsATileIntoADugTile()
	{
		StartLevel("Level1");
		// At x = -6.5 the zombie's right edge reaches -6.2, inside the tile at -6, which spans
		// -6.25 to -5.75. Only that tile is replaced by a dug tile.
		Play("wait 1.5", "click DigActionBtn", "click Zombie1", "move Zombie1 -6.5 0");
		Assert.Equal(2, Host.Objects.Count(g => g.name == "DesctructibleCollider"));
		Assert.Equal(-6f, Find("GegrabenTile(Clone)").transform.position.x);
	}

	[Fact]
	public void ClimberClimbsAWallAndOverItsTop()
	{
		StartLevel("Level3");
		Play("wait 1.5", "event Zombie1 born", "click KletterActionBtn", "click Zombie1", "move Zombie1 7.2 0");
		Assert.True(Pressed("Zombie1", "klettern"));
		// 3 is the top of the wall; half a second later the climb has ended above it.
		Play("move Zombie1 7.2 3", "wait 0.5");
		Assert.False(Pressed("Zombie1", "klettern"));
		Assert.Equal(3.58f, Find("Zombie1").transform.position.y, 3);
	}

	[Fact]
	public void UmbrellaOpensInTheAirAndClosesNearTheGround()
	{
		StartLevel("Level6");
		Find("Ground").layer = 15;
		Play("wait 1.5", "event Zombie1 born", "click FliegenActionBtn", "click Zombie1", "move Zombie1 -8 5");
		Assert.True(Pressed("Zombie1", "fliegen"));
		Play("move Zombie1 -8 0.5");
		Assert.False(Pressed("Zombie1", "fliegen"));
	}

	[Fact]
	public void AStuckZombieWalkingLeftIsNudgedForward()
	{
		StartLevel("Level2");
		Play("wait 1.5", "event Zombie1 born", "wait 0.8");
		Assert.Equal(-8.15f, Find("Zombie1").transform.position.x, 3);
		Assert.Equal(0.25f, Find("Zombie1").transform.position.y, 3);
	}

	[Fact]
	public void BuildEventsLayStairsAndEndTheBuild()
	{
		StartLevel("Level8");
		// The build events are sent by hand. addStufe lays a step on layer 10 with its stufeRechts
		// marker, and endeBuild returns the zombie to normal with physics on.
		Play("wait 1.5", "event Zombie1 born", "click BuilderActionBtn", "click Zombie1", "event Zombie1 addStufe");
		GameObject stufe = Find("Stufe(Clone)");
		Assert.Equal(10, stufe.layer);
		Assert.Equal("Stufe(Clone)", Find("stufeRechts").transform.parent.name);
		Assert.Equal("unlocked", PlayerPrefs.GetString("BuilderA"));
		Play("event Zombie1 posNaechsteStufe", "event Zombie1 endeBuild");
		Assert.Equal("normal", Zombie().aktuelleAktion);
		Assert.False(Zombie().GetComponent<Rigidbody2D>().isKinematic);
	}

	[Fact]
	public void ABuilderStopsAtALowObstacle()
	{
		StartLevel("Level8");
		// The box spans -4.5 to -3.5 across and 0 to 0.8 up. At x = -4.8 the zombie's right edge,
		// -4.5, touches it, so only the first step is laid and the zombie stands.
		Collider2D kiste = new GameObject("Kiste").AddComponent<Collider2D>();
		kiste.size = new Vector2(1, 0.8f);
		kiste.offset = new Vector2(0, 0.4f);
		kiste.transform.position = new Vector3(-4, 0, 0);
		Play("wait 1.5", "event Zombie1 born", "click BuilderActionBtn", "click Zombie1", "move Zombie1 -4.8 0", "event Zombie1 addStufe", "event Zombie1 addStufe");
		Assert.Equal("stehen", Zombie().aktuelleAktion);
		Assert.Single(Host.Objects, g => g.name == "Stufe(Clone)");
	}

	[Fact]
	public void L9_DoorOpensAndEndsActionsAndTheHouseCountsZombiesHome()
	{
		StartLevel("Level1");
		// The door trigger spans 9.5 to 10.5, so x = 10 opens the door and ends the dig. Level1's
		// target is 2.
		Play("wait 1.5", "click DigActionBtn", "click Zombie1", "move Zombie1 10 0");
		Assert.True(Pressed("Door", "open"));
		Assert.Equal("normal", Zombie().aktuelleAktion);
		Assert.False(Pressed("Zombie1", "graben"));
		Play("move Zombie1 12 0", "move Zombie1 14 0", "wait 0.02");
		Assert.Null(Find("Zombie1"));
		Assert.Equal("1 / 2", Text("CounterText"));
	}

	[Fact]
	public void L10_PauseFreezesAndFastForwardEndsIt()
	{
		StartLevel("Level4");
		Play("wait 1.5", "click ExplodeActionBtn", "click Zombie1", "click PauseBtn");
		zombie z = Zombie();
		Assert.True(z.pause);
		Assert.False(z.GetComponent<Animator>().enabled);
		Assert.True(z.GetComponent<Rigidbody2D>().isKinematic);
		Assert.True(Controller.pause);
		Assert.True(Find("Spawner").GetComponent<SpawnZombies>().pause);
		Assert.True(Find("StoneEnemy").GetComponent<StoneEnemy>().pause);
		Assert.False(Find("Countdown(Clone)").GetComponent<Animator>().enabled);
		Play("click VorspulenBtn");
		// Fast forward doubles the time scale and ends the pause. Pausing again sets the scale
		// back to 1 and releases fast forward.
		Assert.Equal(2, Time.timeScale);
		Assert.False(Controller.pause);
		Assert.False(z.pause);
		Assert.True(Find("Countdown(Clone)").GetComponent<Animator>().enabled);
		Play("click PauseBtn");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Pressed("VorspulenBtn"));
	}

	[Fact]
	public void L11_ReloadVideoAndMenuButtons()
	{
		StartLevel("Level1");
		Assert.Contains("scene Level1", Printed(() => Play("click ReloadBtn")));
		Assert.NotNull(Find("ZombieErkl"));
		Assert.Contains("open https://", Printed(() => Play("click Video")));
		Play("click prev");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void L12_SuccessScreenRemovesTheControlsAndSavesThreeStars()
	{
		// Stars are stored one per level at index level - 1, so Level19's entry is [18]. Two
		// zombies home against a target of 1 give three stars and raise levelGeschafft from 18 to
		// 19.
		PlayerPrefs.SetInt("levelGeschafft", 18);
		PlayerPrefsX.SetIntArray("starsLevel", Enumerable.Repeat(1, 18).ToArray());
		StartLevel("Level19");
		Play("wait 3", "move Zombie1 12 0", "move Zombie1 14 0", "move Zombie1 12 0", "move Zombie1 14 0", "wait 0.06");
		Assert.Null(Find("PauseBtn"));
		Assert.Null(Find("DigActionBtn"));
		Assert.Equal("2 / 1", Text("CounterTextSuccess"));
		Assert.True(Pressed("Star3", "ShowSuccessStar"));
		Assert.Equal(19, PlayerPrefs.GetInt("levelGeschafft"));
		Assert.Equal(3, PlayerPrefsX.GetIntArray("starsLevel")[18]);
	}

	/// <summary>Ends the level with that many zombies home, at once.</summary>
	static int[] Finish(string level, int home)
	{
		StartLevel(level);
		// Sets the home count and leaves no zombie, so the controller ends the level within the
		// short wait.
		Controller.zombiesImHaus = home;
		Controller.aktuelleZombieAnzahl = 0;
		Play("wait 0.06");
		return PlayerPrefsX.GetIntArray("starsLevel");
	}

	[Fact]
	public void StarsFollowTheRulesAndAReplayNeverLowersThem()
	{
		// Level54 with 4 home gets 3 stars at index 53. Level9 gets 2 stars for 10 home and 3 for
		// 11, then keeps 3 when replayed with 10, and replaying an older level does not grow the
		// array past 54.
		PlayerPrefs.SetInt("levelGeschafft", 53);
		PlayerPrefsX.SetIntArray("starsLevel", Enumerable.Repeat(1, 53).ToArray());
		Assert.Equal(3, Finish("Level54", 4)[53]);
		Assert.Equal(54, PlayerPrefs.GetInt("levelGeschafft"));
		Assert.Equal(2, Finish("Level9", 10)[8]);
		Assert.Equal(3, Finish("Level9", 11)[8]);
		Assert.Equal(3, Finish("Level9", 10)[8]);
		Assert.Equal(54, Finish("Level9", 10).Length);
	}

	[Fact]
	public void LostScreenKeepsNextOnlyForAClearedLevel()
	{
		// With five levels cleared, losing Level6 shows no next button, while losing Level5 keeps
		// one that leads to Level6.
		PlayerPrefs.SetInt("levelGeschafft", 5);
		Finish("Level6", 0);
		Assert.NotNull(Find("LevelLost(Clone)"));
		Assert.Null(Find("next"));
		Finish("Level5", 0);
		Assert.Null(Find("PauseBtn"));
		Play("click next");
		Assert.Equal("Level6", Application.loadedLevelName);
	}

	[Fact]
	public void L13_AchievementPopUpIsTranslatedAndRemovedByItsEvent()
	{
		PlayerPrefs.SetString("Language", "italienisch");
		StartLevel("Level4");
		Play("wait 1.5", "click ExplodeActionBtn", "click Zombie1");
		Assert.Equal("MainCamera", Find("ExplAchievement(Clone)").transform.parent.name);
		Assert.Equal("Fa saltare in aria uno zombie", Text("ExplDesc"));
		Play("event ExplAchievement(Clone) DestroyThis");
		Assert.Null(Find("ExplAchievement(Clone)"));
	}

	[Fact]
	public void L14_MoleTrapThrowsAStoneThatKillsAZombie()
	{
		StartLevel("Level9");
		// x = -3 is the trap. The mole attacks and throwStone ends the attack; the stone moved to
		// x = -8, the spawner, must mark the second object tagged Zombie as dead and play its own
		// explosion.
		Play("wait 3", "move Zombie1 -3 0");
		Assert.NotNull(Find("MoleAchievement(Clone)"));
		Assert.True(Pressed("Maulwurf(Clone)", "attacke"));
		Play("event Maulwurf(Clone) throwStone");
		Assert.False(Find("Falle").GetComponent<FalleMaulwurf>().maulwurfAktiv);
		Assert.False(Pressed("Maulwurf(Clone)", "attacke"));
		Play("move Stein(Clone) -8 0");
		Assert.True(GameObject.FindGameObjectsWithTag("Zombie")[1].GetComponent<Animator>().GetBool("dead"));
		Assert.True(Pressed("Stein(Clone)", "explode"));
	}

	[Fact]
	public void L15_GolemWakesWalksTurnsAndKnocksAZombieIntoAFatalFall()
	{
		StartLevel("Level9");
		// x = 1 is the golem trigger. Once born, the golem walks right at 1.5, and at x = 6.5 it
		// has turned to walk left at 1.
		Play("wait 1.5", "event Zombie1 born", "move Zombie1 1 0");
		Assert.True(Pressed("StoneEnemy", "geburt"));
		Assert.NotNull(Find("StoneAchievement(Clone)"));
		Rigidbody2D golem = Find("StoneEnemy").GetComponent<Rigidbody2D>();
		Play("event StoneEnemy setBorn");
		Assert.Equal(1.5f, golem.velocity.x);
		Play("move StoneEnemy 6.5 0");
		Assert.Equal(-1f, golem.velocity.x);
		// A zombie at x = 5.8 is attacked and set to die from its fall. It is dead after the
		// golem's toeteZombie event.
		Play("move Zombie1 5.8 0");
		Assert.True(Pressed("StoneEnemy", "attack"));
		Assert.True(Zombie().fallDie);
		Play("move Zombie1 0 0", "event StoneEnemy toeteZombie");
		Assert.True(Zombie().dead);
		Assert.False(Pressed("StoneEnemy", "attack"));
	}

	[Fact]
	public void L16_CountdownMirrorsItsZombieAndExplodesIt()
	{
		StartLevel("Level2");
		Play("wait 1.5", "click ExplodeActionBtn", "click Zombie1");
		// Level2's zombies face left, so the countdown's x scale is -3 rather than 3.
		Assert.Equal(-3f, Find("Countdown(Clone)").transform.localScale.x);
		Play("event Countdown(Clone) setExplosion");
		Assert.True(Zombie().playExplosion);
		Assert.Equal(8, Find("Zombie1").layer);
		Assert.True(Pressed("Zombie1", "explode"));
	}

	[Fact]
	public void L17_AZombieOnAStepTakesItsLayerAndHops()
	{
		StartLevel("Level13");
		// The builder at the wall lays a step with its stufeLinks marker. A second zombie placed
		// on the step at (7.05, 0.21) keeps layer 13 and hops upward at 2.6.
		Play("wait 3", "event Zombie1 born", "move Zombie1 7.2 0", "click BuilderActionBtn", "click Zombie1", "event Zombie1 addStufe");
		Assert.NotNull(Find("stufeLinks"));
		GameObject second = GameObject.FindGameObjectsWithTag("Zombie")[1];
		Host.Send(second, "born");
		second.transform.position = new Vector3(7.05f, 0.21f, 0);
		Host.Step();
		Assert.Equal(13, second.layer);
		Host.Step();
		Assert.Equal(2.6f, second.GetComponent<Rigidbody2D>().velocity.y);
		Assert.Equal(13, second.layer);
	}

	[Fact]
	public void AZombieSpawnedOntoAStepIsStartedBeforeItsSensorTakesTheStep()
	{
		StartLevel("Level13");
		Play("wait 3", "event Zombie1 born", "move Zombie1 7.2 0", "click BuilderActionBtn", "click Zombie1", "event Zombie1 addStufe");
		// The spawner is moved onto the step so that the next zombie appears on it. The loop steps
		// until that zombie exists, and the test checks that it kept layer 13.
		Find("Spawner").transform.position = Find("stufeLinks").transform.position;
		int zombies = GameObject.FindGameObjectsWithTag("Zombie").Length;
		while (GameObject.FindGameObjectsWithTag("Zombie").Length == zombies) Host.Step();
		Assert.Equal(13, GameObject.FindGameObjectsWithTag("Zombie").Last().layer);
	}

	[Fact]
	public void L18_DragPansTheCameraAndTheBackgroundAtAFifthWithinBounds()
	{
		StartLevel("Level1");
		// Dragging right moves the camera left, and the background moves by a fifth of the
		// camera's x. Twenty long drags reach the lower bound, 8.889 - 20, about -11.11.
		Play("drag 1 0", "wait 0.5");
		Transform camera = Find("MainCamera").transform, bg = Find("BG").transform;
		Assert.True(camera.position.x < 0);
		Assert.Equal(camera.position.x / 5, bg.position.x, 3);
		for (int i = 0; i < 20; i++) Play("drag 10 0");
		Play("wait 2");
		Assert.Equal(8.889f - 20, camera.position.x, 2);
		Assert.Equal((8.889f - 20) / 5, bg.position.x, 2);
	}
}

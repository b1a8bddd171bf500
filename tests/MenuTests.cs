/*
 * Drives the menu and loading scenes through the Game base class. Each test seeds PlayerPrefs,
 * loads a scene with Host.Load and runs scripted Play steps (click, down, leave, up, key, wait).
 * It then checks objects by name, tag and parent, button pressed state, label text, printed output
 * or saved prefs. A "(Clone)" suffix marks an instantiated prefab, so a test can tell a reopened
 * MenuItems(Clone) from the scene's own MenuItems.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	/// <summary>The menu after the language was picked at an earlier start.</summary>
	static void OpenMenu()
	{
		// Presets the FirstAppStart flag so the menu opens past the language picker; without it
		// the picker appears, as in M1.
		PlayerPrefs.SetString("FirstAppStart", "SpracheGewaehlt");
		Host.Load("Menu");
	}

	[Fact]
	public void M1_FirstLaunchShowsPickerMusicAndQuitOnEscape()
	{
		PlayerPrefs.SetInt("SoundAnAus", 1);
		Host.Load("Menu");
		// Escape is expected to create the Quit dialog under MainCamera even while the picker is
		// showing.
		Play("key Escape");
		Assert.NotNull(Find("chooseLang(Clone)"));
		Assert.Null(Find("MenuItems"));
		Assert.True(Find("MainCamera").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("MainCamera", Find("Quit(Clone)").transform.parent.name);
	}

	[Fact]
	public void M2_PickedLanguageIsSavedAndTheNextLaunchSkipsThePicker()
	{
		string file = Path.GetTempFileName();
		// A fresh temp file keeps this test's saved language apart from other tests.
		PlayerPrefs.path = file;
		Host.Load("Menu");
		Play("click Deutsch");
		Assert.Null(Find("chooseLang(Clone)"));
		Assert.NotNull(Find("MenuItems(Clone)"));
		// Assigning the same path again before reading ties the check to the temp file the choice
		// was written to.
		PlayerPrefs.path = file;
		Assert.Equal("deutsch", PlayerPrefs.GetString("Language"));
		Host.Load("Menu");
		// A short wait lets the reloaded menu start; the picker is skipped, so the scene's own
		// MenuItems shows rather than a clone.
		Play("wait 0.02");
		Assert.Null(Find("chooseLang(Clone)"));
		Assert.NotNull(Find("MenuItems"));
		File.Delete(file);
	}

	[Fact]
	public void M3_LevelPagesForwardBackAndExit()
	{
		OpenMenu();
		// StartGameBtn opens page 1 of the level chooser and VorBtn moves to page 2, which holds
		// 15 objects tagged Schloss when no progress is saved.
		Play("click StartGameBtn", "click VorBtn");
		Assert.Null(Find("chooseLevelPref1(Clone)"));
		Assert.NotNull(Find("chooseLevelPref2(Clone)"));
		Assert.Equal(15, GameObject.FindGameObjectsWithTag("Schloss").Length);
		// Going back and exiting must remove every Schloss object along with the chooser.
		Play("click ZurueckBtn", "click ExitChooseLevelBtn");
		Assert.Null(Find("chooseLevelPref1(Clone)"));
		Assert.NotNull(Find("MenuItems(Clone)"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("Schloss"));
	}

	[Fact]
	public void PagesStopAtTheFirstAndTheLast()
	{
		OpenMenu();
		// ZurueckBtn on page 1 stays on page 1, and four VorBtn clicks stop at page 4, with only
		// one page object alive.
		Play("click StartGameBtn", "click ZurueckBtn");
		Assert.NotNull(Find("chooseLevelPref1(Clone)"));
		Play("click VorBtn", "click VorBtn", "click VorBtn", "click VorBtn");
		Assert.NotNull(Find("chooseLevelPref4(Clone)"));
		Assert.Single(Host.Objects, g => g.name.StartsWith("chooseLevelPref"));
	}

	[Fact]
	public void M4_TappingAPlayableLevelLoadsIt()
	{
		OpenMenu();
		Play("click StartGameBtn", "click Level1");
		Assert.Equal("Level1", PlayerPrefs.GetString("LevelToLoad"));
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void LevelButtonsAreLockedPlayableOrShowTheirStars()
	{
		// With levelGeschafft 3 and stars {2, 3, 1}, levels 1 to 3 carry Stars2, Stars3 and
		// Stars1, Level4 exists, there is no Level5 object, and 11 Schloss objects remain.
		PlayerPrefs.SetInt("levelGeschafft", 3);
		PlayerPrefsX.SetIntArray("starsLevel", new[] { 2, 3, 1 });
		OpenMenu();
		Play("click StartGameBtn");
		Assert.Equal("Level1", Find("Stars2(Clone)").transform.parent.name);
		Assert.Equal("Level2", Find("Stars3(Clone)").transform.parent.name);
		Assert.Equal("Level3", Find("Stars1(Clone)").transform.parent.name);
		Assert.NotNull(Find("Level4"));
		Assert.Null(Find("Level5"));
		Assert.Equal(11, GameObject.FindGameObjectsWithTag("Schloss").Length);
		Assert.Equal(3, Host.Objects.Count(g => g.name.StartsWith("Stars")));
	}

	[Fact]
	public void M5_LoadingBarGrowsThenLoadsTheLevel()
	{
		// LevelToLoad names the scene the loading screen switches to.
		PlayerPrefs.SetString("LevelToLoad", "Level3");
		Host.Load("Loading");
		Play("wait 1");
		// After one second the bar's x scale is partway between 0.01 and 0.99; after eight seconds
		// in total Level3 is loaded.
		Assert.InRange(Find("LoadingBar").transform.localScale.x, 0.01f, 0.99f);
		Play("wait 7");
		Assert.Equal("Level3", Application.loadedLevelName);
	}

	[Fact]
	public void M6_SettingsOpenAndClose()
	{
		OpenMenu();
		Play("click SettingsBtn");
		Assert.NotNull(Find("Settings(Clone)"));
		Assert.Null(Find("MenuItems"));
		Play("click ExitSettingsBtn");
		Assert.Null(Find("Settings(Clone)"));
		Assert.NotNull(Find("MenuItems(Clone)"));
	}

	[Fact]
	public void M7_SoundFlagAndMusicStayInStepOverTwoTaps()
	{
		PlayerPrefs.SetInt("SoundAnAus", 1);
		OpenMenu();
		AudioSource music = Find("MainCamera").GetComponent<AudioSource>();
		// Each SoundBtn tap flips SoundAnAus between 1 and 0 and stops or starts the MainCamera
		// music; the button shows pressed while sound is off.
		Play("click SettingsBtn", "click SoundBtn");
		Assert.Equal(0, PlayerPrefs.GetInt("SoundAnAus"));
		Assert.False(music.isPlaying);
		Assert.True(Pressed("SoundBtn"));
		Play("click SoundBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("SoundAnAus"));
		Assert.True(music.isPlaying);
		Assert.False(Pressed("SoundBtn"));
	}

	[Fact]
	public void M8_LanguageButtonsShowTheSavedOneAndSaveTheChoice()
	{
		PlayerPrefs.SetString("Language", "franzoesisch");
		OpenMenu();
		Play("click SettingsBtn");
		Assert.True(Pressed("Franzoesisch"));
		Assert.False(Pressed("Deutsch"));
		Assert.Equal("Retirer la publicite", Text("RemoveAdsText"));
		// A down press alone on Deutsch is enough to save the choice, relabel the texts and move
		// the pressed state.
		Play("down Deutsch");
		Assert.Equal("deutsch", PlayerPrefs.GetString("Language"));
		Assert.Equal("Käufe wiederherstellen", Text("RestorePurchasesText"));
		Assert.True(Pressed("Deutsch"));
		Assert.False(Pressed("Franzoesisch"));
	}

	[Fact]
	public void WithoutSavedLanguageEnglishIsSavedAndShowsPressed()
	{
		OpenMenu();
		Play("click SettingsBtn");
		// With no Language key, opening settings saves englisch, so exactly one of the six
		// language buttons is pressed.
		Assert.Equal("englisch", PlayerPrefs.GetString("Language"));
		Assert.Equal("Remove ads", Text("RemoveAdsText"));
		Assert.Equal(new[] { "Englisch" }, new[] { "Deutsch", "Englisch", "Franzoesisch", "Italienisch", "Portugiesisch", "Spanisch" }.Where(name => Pressed(name)));
	}

	[Fact]
	public void M9_RemoveAdsIsUnpaidUnlessATestPays()
	{
		OpenMenu();
		// Printed captures output during the clicks; while paid is unset the purchase reports not
		// bought and writes no noAds key.
		Assert.Contains("not bought", Printed(() => Play("click SettingsBtn", "click RemoveAdsBtn")));
		Assert.False(PlayerPrefs.HasKey("noAds"));
		GoogleIAB.paid = true;
		Play("click RemoveAdsBtn");
		Assert.Equal("bezahlt", PlayerPrefs.GetString("noAds"));
	}

	[Fact]
	public void M10_RestoreAsksForOwnedProductsUnlessAlreadyPaid()
	{
		OpenMenu();
		Assert.Contains("owned: nothing", Printed(() => Play("click SettingsBtn", "click RestorePurchasesBtn")));
		Assert.False(PlayerPrefs.HasKey("noAds"));
		GoogleIAB.paid = true;
		Play("click RestorePurchasesBtn");
		Assert.Equal("bezahlt", PlayerPrefs.GetString("noAds"));
		// Once noAds is set, a restore no longer prints anything about owned products.
		Assert.DoesNotContain("owned", Printed(() => Play("click RestorePurchasesBtn")));
	}

	[Fact]
	public void M11_AchievementsAreTranslatedBadgedAndClose()
	{
		PlayerPrefs.SetString("Language", "deutsch");
		// Only the MullAch entry should get the unlocked badge, and the deutsch setting gives the
		// German mole description.
		PlayerPrefs.SetString("MullA", "unlocked");
		OpenMenu();
		Play("click AchievementsBtn");
		Assert.Null(Find("MenuItems"));
		Assert.Equal("Entdecke den bösen Maulwurf", Text("moleDescTxt"));
		Assert.Equal("MullAch", Find("AchievementUnlocked(Clone)").transform.parent.name);
		Assert.Single(Host.Objects, g => g.name == "AchievementUnlocked(Clone)");
		Play("click ExitAchievementsBtn");
		Assert.Null(Find("Achievements(Clone)"));
		Assert.NotNull(Find("MenuItems(Clone)"));
	}

	[Fact]
	public void M12_QuitDialogOpensAndNoClosesIt()
	{
		OpenMenu();
		Play("click ExitBtn");
		Assert.NotNull(Find("Quit(Clone)"));
		Play("click NoBtn");
		Assert.Null(Find("Quit(Clone)"));
	}

	[Fact]
	public void M13_LinksOpenTheirPages()
	{
		OpenMenu();
		string printed = Printed(() => Play("click FBBtn", "click TwitterBtn", "click RateBtn", "click GPlusBtn"));
		// Splitting on the prefix counts the opens: four links give five pieces, so Length - 1 is
		// 4.
		Assert.Equal(4, printed.Split("open https://").Length - 1);
		Assert.Contains("facebook.com", printed);
		Assert.Contains("twitter.com", printed);
		Assert.Contains("play.google.com", printed);
		Assert.Contains("profile.example", printed);
	}

	[Fact]
	public void APressThatLeavesTheButtonDoesNothing()
	{
		OpenMenu();
		// Pressing and then leaving the button before release must cancel the click, so the level
		// chooser never opens.
		Play("down StartGameBtn", "leave StartGameBtn", "up StartGameBtn");
		Assert.Null(Find("chooseLevelPref1(Clone)"));
		Assert.NotNull(Find("MenuItems"));
	}
}

/*
 * Checks the main menu after a fresh start: stored coins and sound, panel open and close timing,
 * language choice and its saving, the welcome bonus, the discount offer and the exit pop-up. Setup
 * actions passed to Game.Start run before the player starts, so the prefs, culture and flags set
 * there are what the menu reads on load.
 */
using System;
using System.Globalization;
using Localization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuStartShowsStoredCoinsSoundSignInPricesAndHidesRateOnceRated()
	{
		Game.Start(() =>
		{
			PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable, 1200);
			AdsManager.Instance.IsRated = true;
		});
		// Coins count up toward the stored 1200: at 0.5 s the label is strictly between 1 and
		// 1199, and at 3 s it shows 1200.
		Game.Play("wait 0.5");
		Assert.InRange(Game.Number("Coins"), 1, 1199);
		Game.Play("wait 2.5");
		Assert.Equal("1200", Game.Label("Coins"));
		Assert.Equal("Sign in", Game.Label("SignIn"));
		Assert.Equal("$0.99", Game.Label("Price0"));
		Assert.Equal("$4.99", Game.Label("Price3"));
		// Sound sprite 1 goes with volume 1 and stored 1, and sprite 0 goes with volume 0 and
		// stored 0.
		Assert.Same(MenuManager.myScript._SoundSpr[1], MenuManager.myScript._SoundBtn.sprite);
		Assert.DoesNotContain("Rate", Game.Buttons);
		Assert.Contains("Rate2", Game.Buttons);
		Assert.Null(Game.Label("DiscountPrice"));
	}

	[Fact]
	public void SoundButtonFlipsStoredStateSpriteAndVolume()
	{
		Game.Start();
		Game.Play("wait 3", "click Sound");
		Assert.Equal(0, Game.Pref(GlobalVariables.sSoundsString));
		Assert.Same(MenuManager.myScript._SoundSpr[0], MenuManager.myScript._SoundBtn.sprite);
		Assert.Equal(0, AudioListener.volume);
		Game.Play("click Sound");
		Assert.Equal(1, Game.Pref(GlobalVariables.sSoundsString));
		Assert.Same(MenuManager.myScript._SoundSpr[1], MenuManager.myScript._SoundBtn.sprite);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void TrainModeGoesThroughLoadingSceneToTrainSelection()
	{
		Game.Start();
		// Each "wait 0" advances one step: the first stops in the loading scene and the second
		// reaches train selection.
		Game.Play("wait 3", "click Play", "wait 1", "click Mode_Train", "wait 0");
		Assert.Equal("LoadingScene", Game.Scene);
		Game.Play("wait 0");
		Assert.Equal("TrainSelection", Game.Scene);
		Assert.Equal(1, MyGamePrefs.SelectedMode);
	}

	[Fact]
	public void ModeOtherThanTrainOrCarDoesNothing()
	{
		Game.Start();
		Game.Play("wait 1");
		// Mode 3 leaves the scene and the stored mode 0 untouched.
		MenuManager.myScript.Check_GameMode(3);
		Game.Play("wait 1");
		Assert.Equal("MenuNew", Game.Scene);
		Assert.Equal(0, MyGamePrefs.SelectedMode);
	}

	[Fact]
	public void ClosingWelcomeBonusAdds500AndCountsUp()
	{
		Game.Start(() => PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable, 100));
		// Closing the bonus stores 100 + 500 at once, while the label counts up to 600 over the
		// next second.
		Game.Play("wait 3", "click Bonus", "wait 1.5", "click Bonus_Close", "wait 0.5");
		Assert.Equal(600, Game.Pref(GlobalVariables.sTotalCoinsAvaliable));
		Assert.InRange(Game.Number("Coins"), 101, 599);
		Game.Play("wait 1");
		Assert.Equal("600", Game.Label("Coins"));
		Assert.DoesNotContain("Bonus_Close", Game.Buttons);
	}

	[Fact]
	public void DueDiscountOpensWithPricesAndCloses()
	{
		Game.Start(() => MyAdsManager.DiscountDue = true);
		Game.Play("wait 1.5");
		Assert.Equal("$2.49", Game.Label("DiscountPrice"));
		Assert.Equal("$4.99", Game.Label("OriginalPrice"));
		Assert.Equal("50% OFF", Game.Label("DiscountText"));
		Game.Play("click Discount_Close", "wait 0.5");
		Assert.False(Game.Shown("DiscountBG"));
		Assert.DoesNotContain("Discount_Close", Game.Buttons);
	}

	[Fact]
	public void EveryPanelOpensAndCloses()
	{
		Game.Start();
		Game.Play("wait 3");
		// Each entry holds the opening button, the closing button, the backdrop and its alpha,
		// with 0.95 only for Packs. Closing hides the backdrop and scales the close button to
		// zero.
		var panels = new[] { ("Store", "Store_Close", "StoreBG", 0.9f), ("Packs", "Packs_Close", "PacksBG", 0.95f), ("FreePacks", "FreePacks_Close", "FreePacksBG", 0.9f), ("Settings", "Settings_Close", "SettingsBG", 0.9f), ("Rate", "Rate_Close", "RateBG", 0.9f), ("Rate2", "Rate2_Close", "Rate2BG", 0.9f), ("Play", "Mode_Close", "ModeBG", 0.9f) };
		foreach (var (open, close, backdrop, alpha) in panels)
		{
			Game.Play("click " + open, "wait 1.5");
			Assert.True(Game.Shown(backdrop), backdrop);
			Assert.Equal(alpha, Game.Find(backdrop).GetComponent<Image>().color.a, 3);
			Assert.Contains(close, Game.Buttons);
			Game.Play("click " + close, "wait 0.5");
			Assert.False(Game.Shown(backdrop), backdrop);
			Assert.Equal(0, Game.Find(close).transform.localScale.x);
		}
		// The daily panel hides later than the others: it is still shown 0.1 s after closing and
		// gone by 0.3 s.
		Game.Play("click Daily", "wait 1");
		Assert.True(Game.Shown("DailyBG"));
		Assert.Contains("Daily_Close", Game.Buttons);
		Game.Play("click Daily_Close", "wait 0.1");
		Assert.True(Game.Shown("DailyBG"));
		Game.Play("wait 0.2");
		Assert.False(Game.Shown("DailyBG"));
		Assert.DoesNotContain("Daily_Close", Game.Buttons);
	}

	[Fact]
	public void PickingALanguageChangesEveryObservedTextAndIsSaved()
	{
		Game.Start();
		Game.Play("wait 3", "click Language", "wait 0.5", "click FRENCH", "click Language_Close");
		Assert.Equal("Jouer", Game.Label("PlayText"));
		// The expected French text holds a backslash followed by n, whereas the English table
		// value below has a real line break.
		Assert.Equal("Bonus de\\nbienvenue", Game.Label("WelcomeTitle"));
		Assert.Equal("French", Game.Label("LanguageName"));
		// The third child of each language button marks the chosen one. FRENCH shows sprite 1 on
		// both the flag and the banner, and it is saved in capitals.
		Assert.True(Game.Find("FRENCH").transform.GetChild(2).gameObject.activeSelf);
		Assert.False(Game.Find("ENGLISH").transform.GetChild(2).gameObject.activeSelf);
		Assert.Equal("FRENCH", PlayerPrefs.GetString("selectedLanguage"));
		ImageObserver flag = Game.Find("LanguageFlag").GetComponent<ImageObserver>();
		Assert.Same(flag.sourceSprites[1], flag.targetImg.sprite);
		SpriteeObserver banner = Game.Find("LanguageBanner").GetComponent<SpriteeObserver>();
		Assert.Same(banner.sourceSprites[1], banner.targetImg.sprite);

		// Dropdown option 11 is saved in lower case and shows flag sprite 11.
		Game.Play("choose LanguageDropdown 11");
		Assert.Equal("\uFE90\uFECC\uFEDF\uFE8D", Game.Label("PlayText"));
		Assert.Equal("arabic", PlayerPrefs.GetString("selectedLanguage"));
		Assert.Same(flag.sourceSprites[11], flag.targetImg.sprite);
	}

	[Fact]
	public void SavedLanguageWinsOverSystemLanguageWhichIsSavedOtherwise()
	{
		// Game.Start resets the culture before setup, so each start sees only its own culture.
		// German comes from de-DE and is saved, a saved FRENCH overrides it, and tr-TR falls back
		// to English, which is saved.
		Game.Start(() => CultureInfo.CurrentUICulture = new CultureInfo("de-DE"));
		Assert.Equal("Spielen", Game.Label("PlayText"));
		Assert.Equal("german", PlayerPrefs.GetString("selectedLanguage"));
		Game.Start(() =>
		{
			CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
			PlayerPrefs.SetString("selectedLanguage", "FRENCH");
		});
		Assert.Equal("Jouer", Game.Label("PlayText"));
		Game.Start(() => CultureInfo.CurrentUICulture = new CultureInfo("tr-TR"));
		Assert.Equal("Play", Game.Label("PlayText"));
		Assert.Equal("english", PlayerPrefs.GetString("selectedLanguage"));
	}

	[Fact]
	public void LanguageTableRules()
	{
		Game.Start();
		languageSetup table = languageSetup.langObj;
		// An unknown language name gives English at index 0, and an unknown key reads as an empty
		// string.
		table.setLanguage("klingon");
		Assert.Equal("Play", Game.Label("PlayText"));
		Assert.Equal(0, LanguageHandler.currentLanguageIndex);
		Assert.Equal(string.Empty, LanguageHandler.GetCurrentLanguageText("nosuchkey"));
		Assert.Equal("Welcome\nBonus", LanguageHandler.GetCurrentLanguageText("WELCOME"));
		table.setLanguage("italian");
		Assert.Equal("Gioca", Game.Label("PlayText"));
		Assert.Equal("Play", table.getEnglishTxtFromXml("play"));
		// The table text is tab-separated with a header row. A repeated key throws
		// ArgumentException, in the table as in a single Language.
		Assert.Throws<ArgumentException>(() => table.ExecuteText("key\tenglish\nplay\tPlay\nplay\tGo"));

		Language language = new Language(" french ");
		Assert.Equal("FRENCH", language.name);
		language.SetKeyValue("play", "Jouer");
		Assert.Equal("Jouer", language.ValueOfKey("play"));
		Assert.Equal(string.Empty, language.ValueOfKey("stop"));
		Assert.Throws<ArgumentException>(() => language.SetKeyValue("play", "Jeu"));
	}

	[Fact]
	public void DropdownDoesNothingWithoutAdsManager()
	{
		Game.Start();
		// Once the ads manager is destroyed, a dropdown choice leaves the text in English.
		UnityEngine.Object.Destroy(MyAdsManager.myScript.gameObject);
		Game.Play("choose LanguageDropdown 1");
		Assert.Equal("Play", Game.Label("PlayText"));
	}

	[Fact]
	public void ExitPopUpShowsHidesAsksLivesAndInvites()
	{
		Game.Start();
		// No hides the pop-up and its camera, while InviteOnly hides both but leaves the exit
		// image shown.
		Game.Play("wait 3", "click Exit");
		Assert.True(Game.Shown("ExitBG"));
		Assert.True(Game.Shown("ExitCamera"));
		Game.Play("click Exit_No");
		Assert.False(Game.Shown("ExitBG"));
		Assert.False(Game.Shown("ExitCamera"));
		Game.Play("click Exit", "click AskLives");
		Assert.True(Game.Shown("Friends_BG"));
		Assert.True(Game.Shown("Friends_Tint"));
		Game.Play("click InviteOnly");
		Assert.False(Game.Shown("ExitBG"));
		Assert.False(Game.Shown("ExitCamera"));
		Assert.True(Game.Shown("ExitImage"));
	}
}

/*
 * Checks train selection: browsing ten trains, buying with coins, unlocking by sharing or videos,
 * the shop page, loading the chosen train's level and the reward hooks. Unlock state is kept three
 * ways and compared: a ten-digit string with one digit per train, a count of bought trains and a
 * flag key per train.
 */
using System;
using UnityEngine;
using Xunit;

public class TrainSelectionTests
{
	/// <summary>
	/// Sets a train's flag before start, so that train loads as unlocked.
	/// </summary>
	static void Unlocked(int index)
	{
		PlayerPrefs.SetInt(GlobalVariables.TrainUnlockSystem[index], 1);
	}

	static void Coins(int coins)
	{
		PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable, coins);
	}

	[Fact]
	public void NextAndPrevBrowseTheTenTrains()
	{
		Game.ToTrains();
		Assert.Equal("Royal Chugger", Game.Label("TrainName"));
		Assert.DoesNotContain("Prev", Game.Buttons);
		// Nine Next clicks move from index 0 to 9, the last train. Prev is absent on the first
		// train and Next on the last.
		for (int i = 0; i < 9; i++)
		{
			Game.Play("click Next", "wait 1");
		}
		Assert.Equal("Classic Trot", Game.Label("TrainName"));
		Assert.Equal("STEAM", Game.Label("PowerType"));
		Assert.Equal("1926MM", Game.Label("Gauge"));
		Assert.Equal("1900KW", Game.Label("Output"));
		Assert.DoesNotContain("Next", Game.Buttons);
		Game.Play("click Prev", "wait 1");
		Assert.Equal("Flash Track", Game.Label("TrainName"));
		Assert.Contains("Next", Game.Buttons);
	}

	[Fact]
	public void TrainNamesAreLocalized()
	{
		Game.ToTrains(() => PlayerPrefs.SetString("selectedLanguage", "spanish"));
		Game.Play("click Next", "wait 1");
		Assert.Equal("Llama Veloz", Game.Label("TrainName"));
	}

	[Fact]
	public void ClicksAreIgnoredWhileThePageAnimates()
	{
		Game.ToTrains();
		// Only the first of the three clicks counts, because the other two come while the page
		// still moves, so the result is index 1. A direct Next during the Back transition is also
		// ignored.
		Game.Play("click Next", "click Next", "wait 0.5", "click Next", "wait 1");
		Assert.Equal("Speedy Blaze", Game.Label("TrainName"));
		Game.Play("click Back");
		TrainSelectionHandler.Instance.OnButtonClick("Next");
		Game.Play("wait 1");
		Assert.Equal(1, GlobalVariables.i_CurrentTrainSelected);
		Assert.Equal("MenuNew", Game.Scene);
	}

	[Fact]
	public void BuyingWithEnoughCoinsUnlocksTheTrain()
	{
		Game.ToTrains(() => Coins(30000));
		Game.Play("click Next", "wait 1", "click Next", "wait 1");
		// Index 2 costs 25,000, so buying from 30000 leaves 5000 and Play replaces Buy.
		Assert.Equal("25,000", Game.Label("TrainCost"));
		Assert.DoesNotContain("Play", Game.Buttons);
		Game.Play("click Buy");
		Assert.Equal("5000", Game.Label("Coins"));
		Assert.Contains("Play", Game.Buttons);
		Assert.DoesNotContain("Buy", Game.Buttons);
	}

	[Fact]
	public void UnlockBookkeepingKeepsStringCountAndFlagsInStep()
	{
		Game.ToTrains(() => Coins(25000));
		Game.Play("click Next", "wait 1", "click Next", "wait 1", "click Buy");
		Assert.Equal(0, Game.Pref(GlobalVariables.sTotalCoinsAvaliable));
		// Buying index 2 sets digit 2 next to the already set digit 0 and raises the bought count
		// to 1. Only that train's flag is set.
		Assert.Equal("1010000000", PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));
		Assert.Equal(1, Game.Pref(GlobalVariables.sTotalTrainsUnlocked));
		Assert.Equal(1, Game.Pref(GlobalVariables.TrainUnlockSystem[2]));
		Assert.Equal(0, Game.Pref(GlobalVariables.TrainUnlockSystem[1]));

		Game.ToTrains(() => Coins(29999));
		// 29999 does not buy index 3, so nothing is spent or unlocked and the shop opens.
		Game.Play("click Next", "wait 1", "click Next", "wait 1", "click Next", "wait 1", "click Buy", "wait 1");
		Assert.Equal(29999, Game.Pref(GlobalVariables.sTotalCoinsAvaliable));
		Assert.Equal(0, Game.Pref(GlobalVariables.TrainUnlockSystem[3]));
		Assert.True(Game.Shown("ShopCanvas"));
	}

	[Fact]
	public void SharingVideosAndTheUnpaidStoreUnlockOnlyWhatTheyShould()
	{
		Game.ToTrains();
		// Sharing unlocks the train between 1.9 and 2.1 s after the click.
		Game.Play("click Next", "wait 1", "click ShareToUnlock", "wait 1.9");
		Assert.DoesNotContain("Play", Game.Buttons);
		Game.Play("wait 0.2");
		Assert.Equal(1, Game.Pref(GlobalVariables.TrainUnlockSystem[1]));
		Assert.Contains("Play", Game.Buttons);
		Assert.Equal("Speedy Blaze", Game.Label("TrainName"));

		// Three video clicks unlock a train, and after two the text asks for one more.
		Game.Play("click Next", "wait 1", "click WatchVideo", "click WatchVideo");
		Assert.Equal("Watch 1 Videos to Unlock", Game.Label("VideoText"));
		Assert.DoesNotContain("Play", Game.Buttons);
		Game.Play("click WatchVideo");
		Assert.Equal(1, Game.Pref(GlobalVariables.TrainUnlockSystem[2]));
		Assert.Contains("Play", Game.Buttons);

		// The unpaid unlock-all leaves index 3 locked, and Play on it stays in this scene.
		Game.Play("click Next", "wait 1", "click UnlockAllTrains", "wait 1");
		Assert.Equal(0, Game.Pref(GlobalVariables.TrainUnlockSystem[3]));
		Assert.False(GlobalVariables.AllTrainsUnlocked());
		TrainSelectionHandler.Instance.OnButtonClick("Play");
		Game.Play("wait 1");
		Assert.Equal("TrainSelection", Game.Scene);
	}

	[Fact]
	public void ShopOpensPagesAndClosesWithCoinsRefreshed()
	{
		Game.ToTrains();
		Game.Play("click Shop", "wait 1");
		// The train name is hidden while the shop is shown. Closing the shop redraws the coins
		// from the stored 700.
		Assert.Equal("$0.99", Game.Label("ShopPrice0"));
		Assert.Null(Game.Label("TrainName"));
		Assert.Contains("NextStore", Game.Buttons);
		Assert.DoesNotContain("PrevStore", Game.Buttons);
		Game.Play("click NextStore");
		Assert.Contains("PrevStore", Game.Buttons);
		Assert.DoesNotContain("NextStore", Game.Buttons);
		Game.Play("click PrevStore", "click Buy1");
		Assert.Contains("NextStore", Game.Buttons);
		Coins(700);
		Game.Play("click Close", "wait 1");
		Assert.Equal("700", Game.Label("Coins"));
		Assert.Equal("Royal Chugger", Game.Label("TrainName"));
		Assert.False(Game.Shown("ShopCanvas"));
	}

	[Fact]
	public void PlayLoadsTheSelectedTrainsLevelAndBackTheMenu()
	{
		Game.ToTrains(() => Unlocked(2));
		Game.Play("click Next", "wait 1", "click Next", "wait 1", "click Play", "wait 0", "wait 0");
		Assert.Equal("LoadingScene", Game.Scene);
		Game.Play("wait 1");
		Assert.Equal("GamePlay_Train", Game.Scene);
		Assert.True(Game.Shown("Train3"));
		Assert.False(Game.Shown("Train1"));

		Game.ToTrains();
		Game.Play("click Back", "wait 1");
		Assert.Equal("MenuNew", Game.Scene);
	}

	[Fact]
	public void RewardAndPurchaseHooksOfTrainSelection()
	{
		Game.ToTrains();
		TrainSelectionHandler page = TrainSelectionHandler.Instance;
		Coins(900);
		// The video hook leaves the shown 900 unchanged, and OnUnlockTraina sets digit 1.
		// UnlockAllTrains sets all ten digits and flags and removes its button.
		page.GiveMoneyForRewardVideo();
		Assert.Equal("900", Game.Label("Coins"));
		page.OnUnlockTraina();
		Assert.Equal("1100000000", PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));
		Coins(1000);
		page.SetCoinAndClose();
		Assert.Equal("1000", Game.Label("Coins"));
		Assert.True(Game.Shown("UnlockPopUp"));
		page.UnlockAllTrains();
		Assert.True(GlobalVariables.AllTrainsUnlocked());
		Assert.Equal("1111111111", PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));
		Assert.All(GlobalVariables.TrainUnlockSystem, key => Assert.Equal(1, Game.Pref(key)));
		Assert.DoesNotContain("UnlockAllTrains", Game.Buttons);
	}

	[Fact]
	public void FreeCashHidesFor24HoursAfterItWasAdded()
	{
		// Free cash stays hidden 23 hours after it was added and is offered again, reading Claim,
		// after 25.
		Game.ToTrains(() => PlayerPrefs.SetInt("IsGameInstalling", 1));
		TrainSelectionHandler page = TrainSelectionHandler.Instance;
		PlayerPrefs.SetString("FreeCashAddedTime", DateTime.Now.AddHours(-23).ToString());
		page.SetFreeCashProperties();
		Assert.DoesNotContain("freeCash", Game.Buttons);
		PlayerPrefs.SetString("FreeCashAddedTime", DateTime.Now.AddHours(-25).ToString());
		page.SetFreeCashProperties();
		Assert.Contains("freeCash", Game.Buttons);
		Assert.Equal("Claim", Game.Label("FreeCash"));
	}
}

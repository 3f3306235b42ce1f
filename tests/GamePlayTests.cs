/*
 * Drives the train and car gameplay scenes through the Game helper, which restarts from empty
 * prefs for each flow, and checks shown objects, labels, stored prefs and scene names after each
 * scripted step. Waits are in seconds of game time, so a timing assert brackets a transition
 * between two waits.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayTests
{
	/// <summary>
	/// Stores the train level counter before Player.Start runs, so the level scene loads that
	/// level; it is meant to be passed as a Game.Start setup action.
	/// </summary>
	static void Level(int level)
	{
		PlayerPrefs.SetInt(MyGamePrefs.LevelCount_Train, level);
	}

	[Fact]
	public void TrainLevelShowsTrainAndLevelPausesSwitchesPathsAndBlasts()
	{
		// Level 3 with train index 0 shows Level3 and Train1; train objects are numbered one above
		// the index.
		Game.ToTrainLevel(() => Level(3));
		Assert.True(Game.Shown("Level3"));
		Assert.True(Game.Shown("Train1"));
		Assert.True(Game.Shown("TrainCamera"));
		// The pause menu's Sound button stores 0 and mutes the listener in the same click, while
		// game time stands still.
		Game.Play("click Pause", "click Sound");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Game.Find("PauseMenu").GetComponent<Canvas>().enabled);
		Assert.Equal(0, Game.Pref(GlobalVariables.sSoundsString));
		Assert.Equal(0, AudioListener.volume);
		Game.Play("click Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Game.Shown("PauseMenu"));
		Game.Play("hit PathSwitch Engine");
		Assert.True(Game.Shown("PathB"));
		Assert.False(Game.Shown("PathA"));
		// On a train level the completion page appears on the blast's own step, unlike the car
		// level's delay of about two seconds.
		Game.Play("event Blast");
		Assert.True(Game.Shown("Pivot3"));
		Assert.False(Game.Shown("TrainCamera"));
		Assert.True(Game.Shown("LevelComplete"));
		Game.Play("click Pause", "click Home", "wait 3");
		Assert.Equal("MenuNew", Game.Scene);
		Assert.Contains("Play", Game.Buttons);
	}

	[Fact]
	public void FiveLevelsPlayOnceEachBeforeTheFirstComesBack()
	{
		Game.ToTrains();
		// Six completions trace the wrap: the shown level is (n - 1) % 5 + 1, giving 1..5 then 1.
		// The sequence pref goes 1,2,3,4,5,0 and the level counter goes 2,3,4,5,1,2.
		for (int level = 1; level <= 6; level++)
		{
			Game.Play("click Play", "wait 1");
			Assert.True(Game.Shown("Level" + ((level - 1) % 5 + 1)), "level " + level);
			Game.Play("event Blast", "wait 3", "click Next", "wait 2");
			Assert.Equal(level % 6, Game.Pref(GlobalVariables.LevelSequence));
			Assert.Equal(level % 5 + 1, Game.Pref(MyGamePrefs.LevelCount_Train));
		}
		// A stored counter of 6, past the five levels, still loads Level1.
		Game.ToTrainLevel(() => Level(6));
		Assert.True(Game.Shown("Level1"));
	}

	[Fact]
	public void LevelCompleteDoesTheBookkeepingCreditsTheBonusAndCountsUp()
	{
		Game.ToTrainLevel(() => Level(3));
		Game.Play("event Blast");
		int bonus = GlobalVariables.bonusCash;
		// The bonus is random within 300..597, and with no earlier coins the stored total equals
		// it exactly.
		Assert.InRange(bonus, 300, 597);
		Assert.Equal(bonus, Game.Pref(GlobalVariables.sTotalCoinsAvaliable));
		Assert.Equal(1, Game.Pref(GlobalVariables.CountForRateAndShare));
		Assert.Equal(1, Game.Pref(MyGamePrefs.PlayedCount));
		Assert.Equal(1, Game.Pref(GlobalVariables.LevelIncrement));
		Assert.Equal(1000, Game.Pref(GlobalVariables.TotalScoreLeaderboards));
		Assert.Equal(1, Game.Pref(GlobalVariables.LevelSequence));
		Assert.Equal(4, Game.Pref(MyGamePrefs.LevelCount_Train));
		// After five seconds the counting has finished, so the damage label is a percentage from
		// 80 to 99 and both cash labels show the bonus.
		Game.Play("wait 5");
		Assert.InRange(int.Parse(Game.Label("Damage").Replace(" %", "")), 80, 99);
		Assert.Equal(bonus.ToString(), Game.Label("DamageCash"));
		Assert.Equal(bonus.ToString(), Game.Label("TotalCoins"));
		Image stamp = Game.Find("Stamp").GetComponent<Image>();
		Assert.Equal(1, stamp.color.a);
		Assert.Contains(stamp.sprite, Game.Find("Stamp").GetComponent<StampRandom>().StampSprites);
		Assert.True(Game.Find("SoundController").GetComponent<SoundController>()._SmashIt.isPlaying);
		Game.Play("click Next", "wait 1");
		Assert.Equal("TrainSelection", Game.Scene);
	}

	[Fact]
	public void LevelCompleteLeadsToRetryHomeAndThroughRateAndShare()
	{
		Game.ToTrainLevel();
		// Rate and Share return to train selection only after a delay that the waits bracket: past
		// 1.7 s for RateNow and past 1.4 s for ShareNow, settled 0.3 s later in both cases.
		Game.Play("event Blast", "wait 3", "click Retry", "wait 0.1");
		Assert.Equal("GamePlay_Train", Game.Scene);
		Assert.False(Game.Shown("LevelComplete"));
		Game.Play("event Blast", "wait 3", "click LC_Home", "wait 0.1");
		Assert.Equal("MenuNew", Game.Scene);

		Game.ToTrainLevel();
		Game.Play("event Blast", "wait 3", "click Rate");
		Assert.False(Game.Shown("LevelComplete"));
		Game.Play("click RateNow", "wait 1.7");
		Assert.Equal("GamePlay_Train", Game.Scene);
		Game.Play("wait 0.3");
		Assert.Equal("TrainSelection", Game.Scene);

		Game.Play("wait 2", "click Play", "wait 1", "event Blast", "wait 3", "click Share", "click ShareNow", "wait 1.4");
		Assert.Equal("GamePlay_Train", Game.Scene);
		Game.Play("wait 0.3");
		Assert.Equal("TrainSelection", Game.Scene);

		Game.Play("wait 2", "click Play", "wait 1", "event Blast", "wait 3", "click Rate", "click RateLater", "wait 0.1");
		Assert.Equal("TrainSelection", Game.Scene);
	}

	[Fact]
	public void CarLevelChoosesTheCarDrivesRampsBlastsAndCompletes()
	{
		Game.Start();
		Game.Play("wait 3", "click Play", "wait 1", "click Mode_Car", "wait 1");
		Assert.Equal("GamePlay_Car", Game.Scene);
		Assert.Equal("$0.99", Game.Label("UpgradePrice0"));
		// Touching Car3 offers Drive, and leaving it takes Drive away.
		Game.Play("hit Player Car3");
		Assert.Contains("Drive", Game.Buttons);
		Game.Play("leave Player Car3");
		Assert.DoesNotContain("Drive", Game.Buttons);
		// Car3 drives Vehicle3 on level 1, with help shown and the look camera aimed at that
		// vehicle; on level 2 the help stays hidden.
		Game.Play("hit Player Car3", "click Drive", "wait 0.1");
		Assert.True(Game.Shown("Road"));
		Assert.True(Game.Shown("Vehicle3"));
		Assert.True(Game.Shown("Level1"));
		Assert.True(Game.Shown("Help"));
		Assert.Same(Game.Find("Vehicle3"), Game.Find("LookCamera1").GetComponent<LookAtToObject>().TargetObj);
		Assert.Same(Game.Find("RCCCamera"), GameManager.myScript.Camera_RCC);
		Game.Play("event Ramp");
		Assert.False(Game.Shown("RCCCamera"));
		Assert.True(Game.Shown("LookCamera1"));
		Game.Play("event BusHit");
		Assert.Null(GameObject.Find("Bus"));
		Assert.Equal(10, Game.Find("Bus2").GetComponent<Rigidbody>().velocity.x);
		// Pivot1 shows at once, but the page appears only between 1.9 and 2.1 s. The car counter
		// moves from 1 to 2, while the sequence pref stays 0.
		Game.Play("event Blast", "wait 1.9");
		Assert.True(Game.Shown("Pivot1"));
		Assert.False(Game.Shown("RCCCanvas"));
		Assert.False(Game.Shown("LevelComplete"));
		Game.Play("wait 0.2");
		Assert.True(Game.Shown("LevelComplete"));
		Assert.Equal(2, Game.Pref(MyGamePrefs.LevelCount_Car));
		Assert.Equal(0, Game.Pref(GlobalVariables.LevelSequence));
		Game.Play("wait 2", "click Next", "wait 0.1");
		Assert.Equal("GamePlay_Car", Game.Scene);
		Game.Play("hit Player Car1", "click Drive", "wait 0.1");
		Assert.True(Game.Shown("Level2"));
		Assert.False(Game.Shown("Help"));

		Game.Start(() => PlayerPrefs.SetInt(MyGamePrefs.LevelCount_Car, 5));
		Game.Play("wait 3", "click Play", "wait 1", "click Mode_Car", "wait 1", "hit Player Car1", "click Drive", "wait 0.1");
		Assert.True(Game.Shown("Level5"));
	}

	[Fact]
	public void RewardHooksOfLevelCompleteAndEverySetCoins()
	{
		Game.Start();
		Game.Play("wait 3", "click Play", "wait 1", "click Mode_Car", "wait 1");
		// Both managers add 50 to a stored 100. At 0.5 s the upgrade label is still counting,
		// strictly between 150 and 200, and by 1.5 s the labels read 150 and 200.
		PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable, 100);
		GameManager.myScript.SetCoins(50);
		UpgradeManager.myScript.SetCoins(50);
		Game.Play("wait 0.5");
		Assert.InRange(Game.Number("UpgradeCoins"), 151, 199);
		Game.Play("wait 1");
		Assert.Equal("150", Game.Label("Coins"));
		Assert.Equal("200", Game.Label("UpgradeCoins"));

		Game.Play("hit Player Car1", "click Drive", "event Blast", "wait 5");
		LevelCompletePage page = LevelCompletePage.Instance;
		// The double reward adds the bonus once more to the stored total and shows it, then drops
		// its button.
		int coins = Game.Pref(GlobalVariables.sTotalCoinsAvaliable);
		page.VideoSucces_DoubleReward();
		Game.Play("wait 0.2");
		Assert.Equal(coins + GlobalVariables.bonusCash, Game.Pref(GlobalVariables.sTotalCoinsAvaliable));
		Assert.Equal((coins + GlobalVariables.bonusCash).ToString(), Game.Label("TotalCoins"));
		Assert.DoesNotContain("DoubleReward", Game.Buttons);
		// These hooks redraw the total from the stored value, so setting 5 or 6 first shows
		// exactly that number.
		PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable, 5);
		page.GiveFreeCashAmount();
		Assert.Equal("5", Game.Label("TotalCoins"));
		PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable, 6);
		page.GiveRewardAmount();
		Assert.Equal("6", Game.Label("TotalCoins"));
		Assert.False(page.XButton.GetComponent<Button>().interactable);
	}

	[Fact]
	public void DecorationsTurnWhileEnabled()
	{
		Game.ToTrainLevel();
		Transform windmill = Game.Find("Windmill").transform, fan = Game.Find("Fan").transform;
		// The windmill turns 10 degrees a second and the fan 30, compared to one decimal place.
		// Pausing or disabling the rotate component stops the fan.
		float windmillAngle = windmill.localEulerAngles.x, fanAngle = fan.localEulerAngles.y;
		Game.Play("wait 1");
		Assert.Equal(windmillAngle + 10, windmill.localEulerAngles.x, 1);
		Assert.Equal(fanAngle + 30, fan.localEulerAngles.y, 1);
		Game.Play("click Pause", "wait 1");
		Assert.Equal(fanAngle + 30, fan.localEulerAngles.y, 1);
		Game.Play("click Resume");
		Game.Find("Fan").GetComponent<rotateComponent>().enabled = false;
		Game.Play("wait 1");
		Assert.Equal(fanAngle + 30, fan.localEulerAngles.y, 1);
	}
}

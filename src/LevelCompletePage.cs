/*
 * Runs the level-complete panel. Start sets the static Instance and hides the panel, and Open does
 * a finished level's bookkeeping and animation in one pass. Open raises several PlayerPrefs
 * counters, moves the saved level pointers on and picks the bonus. It then schedules iTween
 * count-ups whose onupdate callbacks write the Damage, DamageCash and TotalCash labels.
 * StampEffect adds GlobalVariables.bonusCash to the saved coin total and refreshes TotalCoins
 * later, and VideoSucces_DoubleReward adds the same amount a second time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelCompletePage : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it is null until this panel's Start has run.
    /// </summary>
    public static LevelCompletePage Instance;
    public Text Damage, DamageCash, BonusCash, TotalCash;
    public GameObject XButton;
    public Text TotalCoins;
    int count = 0;
    private bool RateOrShareIsTHere = false;
    /// <summary>
    /// Static, so it counts completions across scene reloads within one run but is never saved;
    /// Open passes it to the rate and share checks.
    /// </summary>
    public static int TempLCCount;
    public GameObject Stamp,Btn_DoubleReward;

    #region STARTING

    void Start()
    {
        Instance = this;
        XButton.SetActive(true);
        XButton.GetComponent<Button>().interactable = true;
        // The panel is switched off right after setup and stays hidden until Open activates it.
        gameObject.SetActive(false);
    }

    #endregion STARTING

    #region UPDATE_LOGIC
    public void Open()
    {
        gameObject.SetActive(true);
        Tween_LC.myScript.Tween_In();
        TempLCCount++;
        // Random.Range with ints excludes the upper bound, so the damage shown is 80 to 99
        // percent.
        int _tempDamage = Random.Range(80, 100);

        SoundController.Instance.PlayLevelComplete();
        #region RATE_AND_SHARE
        // The saved count is 1 after the first completion and rises by one each time after that;
        // count is read back so it holds the stored value.
        if (!PlayerPrefs.HasKey(GlobalVariables.CountForRateAndShare))
        {
            PlayerPrefs.SetInt(GlobalVariables.CountForRateAndShare, 1);
        }
        else
        {
            count = PlayerPrefs.GetInt(GlobalVariables.CountForRateAndShare);
            count++;
            PlayerPrefs.SetInt(GlobalVariables.CountForRateAndShare, count);
        }
        count = PlayerPrefs.GetInt(GlobalVariables.CountForRateAndShare);
        #endregion RATE_AND_SHARE

        // Shows the balance as it is saved now; the bonus is added later by StampEffect, whose
        // delayed UpdateCoins shows the new total.
        UpdateCoins();
        SoundController.Instance._TrainSource.Stop();
        SoundController.Instance._BGSource.Stop();
        SoundController.Instance._BlastSound.Stop();
        SoundController.Instance._Explosion.Stop();

        #region Achivement and Level unlocking
        acchivementUmlocking();
        #endregion Achivement and Level unlocking
        SetLevelSeqence();
        // Adds a flat 1000 to the saved leaderboard score per completion; Push_LB below sends the
        // new total.
        PlayerPrefs.SetInt(GlobalVariables.TotalScoreLeaderboards, PlayerPrefs.GetInt(GlobalVariables.TotalScoreLeaderboards) + 1000);
        // Each ValueTo calls the named method on this object with the current value as it runs;
        // damage and bonus start after 3 s, the total after 4 s.
        iTween.ValueTo(gameObject,
            iTween.Hash("delay", 3, "from", 0, "to", _tempDamage, "time", 1f, "onupdatetarget", this.gameObject, "onupdate", "updateDamagePercent", "easetype", iTween.EaseType.easeOutQuad));
        if (GlobalVariables.bonusCash <= 0)
        {
            // A positive bonus already in the global is kept; otherwise it is the level number
            // times 100 to 199, e.g. level 3 gives 300 to 597.
            GlobalVariables.bonusCash = LevelManager.myScript._TempLevel * Random.Range(100, 200);
            print("Am Here : " + LevelManager.myScript._TempLevel);
        }
        iTween.ValueTo(gameObject,
            iTween.Hash("delay", 3f, "from", 0, "to", GlobalVariables.bonusCash, "time", 0.5f, "onupdatetarget", this.gameObject, "onupdate", "updateBonusText", "easetype", iTween.EaseType.easeOutQuad));
        iTween.ValueTo(gameObject,
            iTween.Hash("delay", 4, "from", 0, "to", PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable), "time", 0.5f, "onupdatetarget", this.gameObject, "onupdate", "updateTotalCash", "easetype", iTween.EaseType.easeOutQuad));
        StampEffect();

        PlayerPrefs.SetInt(MyGamePrefs.PlayedCount, PlayerPrefs.GetInt(MyGamePrefs.PlayedCount) + 1);

        if (Application.loadedLevelName == "GamePlay_Car")
        {
            int _temp = PlayerPrefs.GetInt(MyGamePrefs.LevelCount_Car);
            // The pointer wraps to 1, not 0: with 5 LevelObjs a stored 5 is reset to 0 and saved
            // as 1, so saved values run from 1 to the level count.
            if (_temp >= LevelManager.myScript.LevelObjs.Length)
            {
                _temp = 0;
            }
            PlayerPrefs.SetInt(MyGamePrefs.LevelCount_Car, _temp + 1);
        }
        else if (Application.loadedLevelName == "GamePlay_Train")
        {
            // Same wrap for the train scene, under its own key.
            int _temp = PlayerPrefs.GetInt(MyGamePrefs.LevelCount_Train);
            if (_temp >= LevelManager.myScript.LevelObjs.Length)
            {
                _temp = 0;
            }
            PlayerPrefs.SetInt(MyGamePrefs.LevelCount_Train, _temp + 1);
        }

        // Ad, rating, sharing, achievement and leaderboard calls run only while the ads manager
        // exists; rate and share receive the session count TempLCCount.
        if (MyAdsManager.myScript)
        {
            MyAdsManager.myScript.LevelCompAd(PlayerPrefs.GetInt(MyGamePrefs.PlayedCount));
            MyAdsManager.myScript.CheckRate(TempLCCount, 2);
            MyAdsManager.myScript.CheckShare(TempLCCount, 2);
            MyAdsManager.myScript.CheckAch_Unlock();
            MyAdsManager.myScript.Push_LB(PlayerPrefs.GetInt(GlobalVariables.TotalScoreLeaderboards));
        }
    }

    #region iTween Updaters
    /// <summary>
    /// Target of the damage count-up; each value is shown with a percent sign.
    /// </summary>
    void updateDamagePercent(int newValue)
    {
        Damage.text = string.Empty + newValue + " %";
    }

    void updateBonusText(int newValue)
    {
        DamageCash.text = string.Empty + newValue;
    }

    void updateTotalCash(int newValue)
    {
        TotalCash.text = string.Empty + newValue;
    }
    #endregion iTween Updaters
    public void SetLevelSeqence()
    {
        // Mode 2 leaves the sequence alone. Otherwise the saved value climbs to the length of
        // levels_all and then returns to 0: with 4 levels, 3 becomes 4 and 4 becomes 0.
        if (MyGamePrefs.SelectedMode != 2)
        {
            int _Seq = PlayerPrefs.GetInt(GlobalVariables.LevelSequence);
            Debug.Log("Levels Length " + LevelEnabler.mee.levels_all.Length + "  : " + _Seq);
            if (LevelEnabler.mee.levels_all.Length <= _Seq)
            {
                _Seq = 0;
                Debug.Log("Level Sequnce Reseted");
            }
            else
            {
                _Seq++;
                Debug.Log("Level ++");
            }
            PlayerPrefs.SetInt(GlobalVariables.LevelSequence, _Seq);
            Debug.Log("Level Seq :: " + PlayerPrefs.GetInt(GlobalVariables.LevelSequence));
        }
    }
    void acchivementUmlocking()
    {
        // Adds one to the saved LevelIncrement on every completion.
        PlayerPrefs.SetInt(GlobalVariables.LevelIncrement, PlayerPrefs.GetInt(GlobalVariables.LevelIncrement) + 1);
        #region Achivement and Level unlocking

        if (PlayerPrefs.GetInt(GlobalVariables.LevelIncrement) > 2)
        {
        }
        if (PlayerPrefs.GetInt(GlobalVariables.LevelIncrement) > 5)
        {
        }
        if (PlayerPrefs.GetInt(GlobalVariables.LevelIncrement) > 10)
        {
        }
        if (PlayerPrefs.GetInt(GlobalVariables.LevelIncrement) > 20)
        {
        }

        #endregion Achivement and Level unlocking
    }
    #endregion UPDATE_LOGIC

    #region UI_ACTIONS

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void TwitterButton()
    {
    }

    public void WhatsappButton()
    {
    }

    public void ShareClicked()
    {
    }

    public void Retry()
    {
        // The flag is set before the reload, so it is already true when the reloaded scene starts.
        GlobalVariables.LoadSameLevel = true;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    #region reward

    public void XReward()
    {
    }

    public void NextClick()
    {
        OpenNextLevel();
    }
    #endregion reward

    public void OpenNextLevel()
    {
        // The target scene goes into the global and LoadingScene is loaded first; every scene
        // other than GamePlay_Car leads on to TrainSelection.
        if (Application.loadedLevelName == "GamePlay_Car")
        {
            GlobalVariables.sSceneToBeLoaded = "GamePlay_Car";
        }
        else
        {
            GlobalVariables.sSceneToBeLoaded = "TrainSelection";
        }

        Application.LoadLevel("LoadingScene");
    }
    public void MoreGames()
    {
        BtnAct_AdsRelated.myScript.Call_MoreGames();
    }
    public void HomeButtonClick()
    {
        SceneManager.LoadScene("MenuNew");
    }

    #region FreeCash

    public void FreeCash()
    {
    }

    public void GiveFreeCashAmount()
    {
        UpdateCoins();
    }

    #endregion

    public void GiveRewardAmount()
    {
        // Only disables the X button and refreshes the label; no coins are added here.
        XButton.GetComponent<Button>().interactable = false;
        UpdateCoins();
    }

    #endregion UI_ACTIONS

    #region CASH

    public void AddCoins(int _val)
    {
        // Read, add, write on the saved total; a negative value subtracts.
        int _temp = PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable);
        PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable, _temp + _val);
    }

    public void UpdateCoins()
    {
        TotalCoins.text = PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable).ToString();
    }

    public void StampEffect()
    {
        print("Cash : " + GlobalVariables.bonusCash);
        // The bonus is added here once per Open; the label catches up when the 2.5 s Invoke of
        // UpdateCoins runs.
        AddCoins(GlobalVariables.bonusCash);
        AlphaScript.AlphFade(Stamp, 1, 0.25f, 0.25f, iTween.EaseType.linear, true);
        iTween.ScaleFrom(Stamp.gameObject, iTween.Hash("x", 10, "y", 10, "time", 0.75f, "delay", 0.25f, "easeType", iTween.EaseType.easeOutBounce, "islocal", true));
        Invoke("UpdateCoins", 2.5f);
        // _TempLevel is treated as 1-based: level 1 shakes LevelCameraPivots[0].
        iTween.ShakePosition(LevelManager.myScript.LevelCameraPivots[LevelManager.myScript._TempLevel-1].gameObject, iTween.Hash("x", 5, "y", 10f, "delay", 0.25f, "time", 0.5f));
        Invoke("SmashItSound", 2.5f);
    }

    public void SmashItSound()
    {
        SoundController.Instance._SmashIt.Play();
    }
    public void VideoSucces_DoubleReward()
    {
        // Adds bonusCash a second time, so the player ends up with twice the bonus; the button is
        // then hidden.
        AddCoins(GlobalVariables.bonusCash);
        Btn_DoubleReward.gameObject.SetActive(false);
        Invoke("UpdateCoins", 0.1f);
    }
    #endregion CASH
}

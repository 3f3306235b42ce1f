/*
 * Drives a train selection screen: the player steps through a row of trains, unlocks them with
 * coins, reward videos, a share or a full purchase, and then starts gameplay or goes back to the
 * menu. Unlock state is stored in PlayerPrefs in three places that are kept in step: a
 * ten-character string of 0/1 per train, a count of unlocked trains, and one flag per train from
 * GlobalVariables.TrainUnlockSystem. All input enters through OnButtonClick, which dispatches on
 * GlobalVariables.mMenuState. Transitions set that state to LevelSelection so clicks are ignored,
 * and ChnageState restores the target state held in _state once the delayed animation calls have
 * finished. Train ids passed between methods are 1-based, while
 * GlobalVariables.i_CurrentTrainSelected and the arrays are 0-based.
 */
using UnityEngine;
using System;
using System.Text;
using UnityEngine.UI;
public class TrainSelectionHandler : MonoBehaviour
{

	/// <summary>
	/// Singleton reference assigned in Awake, so other scripts can reach the handler once this
	/// component has awakened.
	/// </summary>
	public static TrainSelectionHandler Instance=null;
	//---------------------
	public bool IsResetData = false;
	//-------------------
	public TrainSelectionCamera 	_cameraScr 			= null;
	public SelectionTrainScript[] 	_selectionTrainScrs;
	
	//---------------------------------
	public ButtonAnims _TrainSelectionUI	=null;
	public ButtonAnims _ShopPage			=null;

    public ButtonAnims _sharepop =null;
    public ButtonAnims _UnlockPopUp =null;
	//--------------------------------------------------
	
	//
	public Image 		_NextButton			=null;
	public Image 		_PrevButton 		=null;
	public Transform 	_centerPos 			=null;
	public Transform 	_CenterRotatingBase	=null;
	
	/// <summary>
	/// Cleared whenever the camera or page changes, and set again by enableCameraRotation one
	/// second after SetButtonvisibilityInStart runs.
	/// </summary>
	public bool mb_IsCameraRotationEnable = false;
	/// <summary>
	/// Offset from the current index to the train just left, used by the exit animation methods.
	/// OnPrevClick sets 1 and OnNextClick sets -1, so moving Next from index 3 to 4 makes
	/// i_CurrentTrainSelected + multiplyVal point back at 3.
	/// </summary>
	int multiplyVal = 1;
	/// <summary>
	/// Target menu state staged by a transition; ChnageState copies it into
	/// GlobalVariables.mMenuState after a delay.
	/// </summary>
	eMENU_STATE _state=eMENU_STATE.TrainSelection;

    public GameObject VideoButton;
    public Text VideoText;

    /// <summary>
    /// OnButtonClick ignores every click unless this is ButtonEnabled; Play and Back set it to
    /// Animating so nothing else runs while the scene is loading.
    /// </summary>
    public e_TRAINSELECTIONPAGE_sSTATE mState;

    public Text Train_name_txt;
    public Text Train_pType_txt;
    public Text Train_Guage_txt;
    public Text Train_pOut_txt;

    /// <summary>
    /// Per-train display data, indexed by trainID - 1 in SetVisibilityOfBuyButton; each array holds
    /// ten entries, matching the ten-character unlock string.
    /// </summary>
    string[] Train_names = new string[] { "royalchugger", "speedyblaze", "bulletebreeze", "harrisontrail", "locoswifter", "ecostarflite", "smokyrunner", "jetsetterdream", "flashtrack", "classictrot" };
    
    string[] Train_ptype= new string[] { "COAL", "STEAM", "COAL", "STEAM", "ELECTRIC", "SOLAR", "ELECTRIC", "SOLAR", "ELECTRIC", "STEAM" };
    string[] Train_Guage = new string[] { "1800MM", "1970MM", "1625MM", "1762MM", "1824MM", "1400MM", "1600MM", "1700MM", "1865MM", "1926MM" };
    string[] Train_pOut = new string[] { "750", "820", "910", "980", "1050", "1110", "1200", "1510", "1715", "1900" };
	//------NEW UI-----------------------------------
	bool isCallFromStart=false;
	public GameObject _trainselectionpage, _Shoppage;

    public Text FreeCashText;
    public Text FreeCashText2;
    //--------------------------------------------------
    string[] claim = new string[] { "Claim", "Réclamation", "Reclamar", "Reclamar", "Richiesta", "Vordering", "Получить", "Anspruch", "요청", "要請", "索取", RevesreTxt("إفادة") };
    string[] gameNotInstalled = new string[] { "Game not installed,Please try again", "Jeu non installés, Veuillez essayer à nouveau", "Juego no instalado, por favor inténtalo de nuevo", "O jogo não está instalado, por favor tente de novo", "Gioco non installato, Riprova", "Spel niet geïnstalleerd,probeer het opnieuw", "Игра не установлена, пожалуйста, попробуйте еще раз", "Spiel nicht installiert,Bitte versuchen Sie es erneut", "게임 설치되지 않았습니다. 다시 해보세요", "ゲームがインストールされていない、もう一度試してください", "游戏未被安装 请再试一次", RevesreTxt("لم يتم إعداد اللعبة، من فضلك حاول مرة أخرى") };
    string[] downloadAndGet = new string[] { "Download & get *** coins free", "Télécharger et obtient *** pièces gratuites", "Descarga y consigue *** monedas gratis", "Baixar o jogo & obter ***  moedas grátis", "Scarica e ottieni *** monete gratis", "Download & get *** munten", "Скачать игру и получить *** монет бесплатно", "Herunterladen von & um *** Münzen frei", "다운로드&무료로 *** 코인 얻기", "ダウンロード＆無料 *** コインの取得", "下载和获取 *** 免费金币", RevesreTxt("حمل و واحصل على *** عملة مجاناً") };
    string[] downloadGame = new string[] { "Download Game", "Télécharger le jeu", "Descargar juego", "Baixar o jogo", "Scarica Gioco", "Download spel", "Скачать игру", "Download Spiel", "게임 다운로드", "ゲームのダウンロード", "下载游戏", RevesreTxt("تحميل اللعبة") };
    string[] yes = new string[] { "Yes", "Oui", "Sí", "Sim", "Si", "Ja", "Да", "Ja", "예", "はい", "是", RevesreTxt("نعم") };
    string[] no = new string[] { "No", "Non", "No", "Não", "No", "Nr.", "Нет", "Nr.", "아니", "いいえ", "否", RevesreTxt("لا") };
    string[] freecash = new string[] { "Free Cash", "Argent gratuit", "Dinero gratis", "Dinheiro Grátis", "Soldi Gratis", "Gratis Cash", "Бесплатные деньги", "Frei Bargeld", "무료 캐시", "フリー・キャッシュ", "免费现金", RevesreTxt("عملات مجانية") };

    // -- Awake method is like start , but it is the first method to run
    void Awake()
    {
        // Reconciles the unlock string and the unlock count before any other code on this screen
        // reads them.
        CheckAllTrainsUnlocked();
        Instance = this;
        mState = e_TRAINSELECTIONPAGE_sSTATE.ButtonEnabled;
        GlobalVariables.mCurrentScene = eCURRENT_SCENE.TrainSelection;
    }

    void OnEnable()
    {
        
    }

    void OnDisable()
    {
        
    }

    void enableCameraRotation()
    {
        mb_IsCameraRotationEnable = true;
    }
    /// <summary>
    /// Marks the second train (string position 1) as unlocked. The default "1000000000" has only
    /// the first train unlocked, so this turns it into "1100000000". The count and the
    /// TrainUnlockSystem flag are not changed here.
    /// </summary>
    public void OnUnlockTraina()
    {
        if(!PlayerPrefs.HasKey(GlobalVariables.sTrainsUnlockedString))
        {
            PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, "1000000000");
        }
        string sTrainString = PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString);
        // Returns early when position 1 is already set, so the string is not rewritten.
        if(sTrainString.Substring(1, 1) == "1")
        {
            return;
        }
        string sFinalString = string.Empty;
        // The string is rebuilt one character at a time, copying every position except index 1,
        // which becomes "1".
        for (int i = 0; i < sTrainString.Length; i++)
        {
            if (i == 1)
            {
                sFinalString +=  "1";
            }
            else
                sFinalString += sTrainString[i];
        }
        sTrainString = sFinalString;
        PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, sTrainString);
        Debug.Log(" aa :: : "+ sTrainString);
    }
	
	void Start () {
        // The first train's flag is always set, so it counts as unlocked even on a fresh install.
        PlayerPrefs.SetInt(GlobalVariables.TrainUnlockSystem[0], 1);
        isCallFromStart = true;
        SetCoinAndStarData();
        SetCameraToCurrentlySelectedTrain();
        // Deferred through Invoke instead of being called directly; it reads isCallFromStart,
        // which is set just above.
        Invoke("SetButtonvisibilityInStart",0.0f);
		DisablePages(true,false);

		print("alltrains unlocked..................."+GlobalVariables.AllTrainsUnlocked());
		// Hides the unlock-all button when every train is already unlocked.
		if(GlobalVariables.AllTrainsUnlocked())
		{
			print("alltrains unlocked...................");
			_gUnlockAllTrainButton.gameObject.SetActive(false);
		}
		Invoke ("CheckForDiscount",1f);

    }

	void CheckForDiscount()
	{
		
	}

	/// <summary>
	/// Shows one of the two page roots. Both parameters default to false, so a call with no
	/// arguments hides both pages.
	/// </summary>
	void DisablePages(bool trainsele=false,bool Shoppage=false)
	{
		_trainselectionpage.gameObject.SetActive(trainsele);
		_Shoppage.gameObject.SetActive(Shoppage);
	}
     /// <summary>
     /// Static so the localized string field initializers can call it. It returns the text from
     /// ArabicFixer.Fix, which is applied to the Arabic entries.
     /// </summary>
     public static string RevesreTxt( string text )
    {
        return ArabicSupport.ArabicFixer.Fix(text);
    }
    /// <summary>
    /// Shows the claim label when an "IsGameInstalling" key exists. The free cash button's parent
    /// is hidden for 24 hours after "FreeCashAddedTime": a time stored 10 hours ago gives 10 &lt;
    /// 24, so it stays hidden, while 30 hours shows it. DateTime.Parse throws if the stored text is
    /// not a date.
    /// </summary>
    public void SetFreeCashProperties()
    {
        if (PlayerPrefs.HasKey("IsGameInstalling"))
        {
            FreeCashText.text = claim[languageSetup.CurrentlangIndex];
        }
        if (PlayerPrefs.HasKey("FreeCashAddedTime") && (DateTime.Now.Subtract(DateTime.Parse(PlayerPrefs.GetString("FreeCashAddedTime")))).TotalHours < 24)
        {
            FreeCashText.transform.parent.gameObject.SetActive(false);
        }
        else
            FreeCashText.transform.parent.gameObject.SetActive(true);

    }

    void CheckForAchievements()
    {
        AchievementsHandler.Instance.CheckForAchievements(eACHIEVEMENTSTAG.Unlock_AllTrains);
    }
	
	/// <summary>
	/// Shared by Start and by Prev/Next. It refreshes the arrows and the buy/play state for the
	/// 1-based id of the current train, then enables camera rotation one second later.
	/// </summary>
	void SetButtonvisibilityInStart()
	{
		SetVisibilityOfButtons();
        if (isCallFromStart)
        {
            CheckForUnlockPopUp();
        }
        else 
            trainSelectionUIVisibility(true);
		isCallFromStart = false;
		SetVisibilityOfBuyButton(GlobalVariables.i_CurrentTrainSelected+1);
		Invoke("enableCameraRotation",1.0f);
	}
	
	/// <summary>
	/// Dispatches first on the global menu state and then on the button name. A name that has no
	/// branch for the current state is ignored.
	/// </summary>
	public void OnButtonClick(string _btnName)
	{

		if(mState != e_TRAINSELECTIONPAGE_sSTATE.ButtonEnabled)	return;
        switch (GlobalVariables.mMenuState)
        {
            case eMENU_STATE.TrainSelection:
                if (_btnName == "Next" || _btnName == "NextStore")
                {
                    SoundController.Instance.OnButtonClick();
                    // Setting LevelSelection blocks further train-page clicks. The state returns
                    // to TrainSelection when SetButtonvisibilityInStart shows the UI and
                    // ChnageState runs 0.75 seconds later.
                    GlobalVariables.mMenuState = eMENU_STATE.LevelSelection;
                    OnNextClick();
                }
                else if (_btnName == "Prev")
                {
                    SoundController.Instance.OnButtonClick();
                    GlobalVariables.mMenuState = eMENU_STATE.LevelSelection;
                    OnPrevClick();
                }
                else if (_btnName == "PrevStore")
                {
                    SoundController.Instance.OnButtonClick();
                    GlobalVariables.mMenuState = eMENU_STATE.LevelSelection;
                    OnPrevClick();
                }
                else if (_btnName == "freeCash")
                {
                    // The reward video call only starts the ad; coins are credited elsewhere, for
                    // example through GiveMoneyForRewardVideo.
                    BtnAct_AdsRelated.myScript.Call_RewardVideo(eADS_STATE.VIDEO_ADS);
                   
                }
                else if (_btnName == "Shop")
                {
                    SoundController.Instance.OnButtonClick();
                    mb_IsCameraRotationEnable = false;
                    OnShopClick();
                }
                else if (_btnName == "Play")
                {
                    // Converts the 0-based selection into the 1-based id that
                    // CheckWhetherTrainUnlocked expects; a locked train makes Play do nothing.
                    int _tCurrentTrainId = GlobalVariables.i_CurrentTrainSelected + 1;
                    if (!CheckWhetherTrainUnlocked(_tCurrentTrainId)) return;
                    SoundController.Instance.OnButtonClick();
                    _cameraScr.FadeToLoading();
                    mb_IsCameraRotationEnable = false;
                    mState = e_TRAINSELECTIONPAGE_sSTATE.Animating;
                    Invoke("OnPlayClick", 0.001f);
                }
                else if (_btnName == "Back" || _btnName == "UnityBackButton")
                {
                    SoundController.Instance.OnButtonClick();
                    mState = e_TRAINSELECTIONPAGE_sSTATE.Animating;
                    _cameraScr.FadeToLoading();

                    // The half-second delay lets the camera fade run before the menu is loaded.
                    Invoke("OnBackButtonClick", 0.5f);
                }
                else if (_btnName == "Buy")
                {
                    SoundController.Instance.OnButtonClick();
                    OnBuyTrainClick();
                }
                else if (_btnName == "ShareToUnlock")
                {
                    BtnAct_AdsRelated.myScript.Call_FbShare();
                    // ShareUnlockSuccess runs after a fixed 2 seconds and does not wait for a
                    // result from the share call.
                    Invoke("ShareUnlockSuccess",2.0f);
                    SoundController.Instance.OnButtonClick();
                    _cameraScr.FadeToLoading();
                }
                else if (_btnName == "UnlockAllTrains")
                {
                    SoundController.Instance.OnButtonClick();
                    BtnAct_AdsRelated.myScript.Call_PuchaseCheck(1);
                }

                // This is a separate if, not part of the else-if chain, so it is tested after
                // whichever branch above has run.
                if (_btnName == "closeShare")
                {
                    if(_sharepop.gameObject.activeInHierarchy) Debug.Log (_btnName + " hireerchy");
                    Debug.Log (_btnName + "---- hireerchy");
                    SoundController.Instance.OnButtonClick();
                    _sharepop.gameObject.SetActive(false);
                    _UnlockPopUp.gameObject.SetActive(true);
                    GlobalVariables.mMenuState = eMENU_STATE.TrainSelection;
                }
                break;


           

            // Used while the share popup opened by openpopup is showing; closing it returns to the
            // unlock popup and the TrainSelection state.
            case eMENU_STATE.Sharepop:

                if (_btnName == "closeShare")
                {
                    SoundController.Instance.OnButtonClick();
                    _sharepop.gameObject.SetActive(false);
                    _UnlockPopUp.gameObject.SetActive(true);
                    GlobalVariables.mMenuState = eMENU_STATE.TrainSelection;
                }
                break;
            case eMENU_STATE.Store:
                if (_btnName == "Close" || _btnName == "UnityBackButton")
                {
                    SoundController.Instance.OnButtonClick();
                    OnShopclose();
                }
                else if (_btnName == "NextStore")
                {
                    SoundController.Instance.OnButtonClick();
                    prev_btn.SetActive(true);
                    Next_btn.SetActive(false);
                }
                else if (_btnName == "PrevStore")
                {
                    SoundController.Instance.OnButtonClick();
                    Next_btn.SetActive(true);
                    prev_btn.SetActive(false);
                }

                else if (_btnName == "Buy1")
                {
                    SoundController.Instance.OnButtonClick();
                }
                else if (_btnName == "Buy2")
                {
                    SoundController.Instance.OnButtonClick();
                }
                else if (_btnName == "Buy3")
                {
                    SoundController.Instance.OnButtonClick();
                }
                else if (_btnName == "Buy4")
                {
                    SoundController.Instance.OnButtonClick();
                }
                else if (_btnName == "Buy5")
                {
                    SoundController.Instance.OnButtonClick();
                }
                else if (_btnName == "Buy6")
                {
                    SoundController.Instance.OnButtonClick();
                }
                break;
            case eMENU_STATE.UnlockTrainsPopUp:
                if (_btnName == "Close" || _btnName == "UnityBackButton")
                {
                    SoundController.Instance.OnButtonClick();
                    CloseUnlockTrainPopUp();
                }
                else if (_btnName == "UnlockAllTrains")
                {   
                    SoundController.Instance.OnButtonClick();
                    // Asks the external interface to buy the unlock for every vehicle. The
                    // callback passed here has an empty body.
                    ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.UnlockAllVehicles, string.Empty, CallBackFromInterfaceHandler, eACHIEVEMENTS_STATE.None, eADS_STATE.None);
                }
                break;          
        }     
	}

    public void ShareUnlockSuccess()
    {
        // TrainUnlockSystem is indexed 0-based, so index 1 is the second train, the one unlocked
        // by sharing. SetVisibilityOfBuyButton takes the 1-based id of the train on screen.
        PlayerPrefs.SetInt(GlobalVariables.TrainUnlockSystem[1], 1);
        CheckWhetherTrainUnlocked(1);
        SetVisibilityOfBuyButton(GlobalVariables.i_CurrentTrainSelected + 1);
        CheckAllTrainsUnlocked();
    }

    #region ExternalInteraction

    /// <summary>
    /// call backs from external interface handler
    /// </summary>
    public void CallBackFromInterfaceHandler(eBUTTON_CALL_STATE _state, string _status)
    {
    }
    #endregion


    public void SetCoinAndStarData()
    {
        // Coin labels are always read back from PlayerPrefs, so they show whatever total was last
        // saved.
        _tAvaliableCoinCount.text = string.Empty + PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable);
    }

    public void UpdateCoins()
    {
        _tAvaliableCoinCount.text = string.Empty + PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable);
    }

    /// <summary>
    /// Refreshes coins and closes the share popup, returning to the unlock popup and the
    /// TrainSelection state.
    /// </summary>
    public void SetCoinAndClose()
    {
        _tAvaliableCoinCount.text = string.Empty + PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable);
        _sharepop.gameObject.SetActive(false);
        _UnlockPopUp.gameObject.SetActive(true);
        GlobalVariables.mMenuState = eMENU_STATE.TrainSelection;
        
    }

    public void GiveMoneyForRewardVideo()
    {
        UpdateCoins();
    }

    /// <summary>
    /// Sums the stored stars for levels 1 through iTotalLevels, saves the total and shows it. For
    /// example, three levels holding 3, 2 and 0 stars give 5.
    /// </summary>
    void StarsCount()
    {
        string levelCompleted = GlobalVariables.sStarsGainedInEachLevel + GlobalVariables.iCurrentLevel.ToString();
        int progress = PlayerPrefs.GetInt(levelCompleted);
        int totalStarsGained = 0;
        for (int i = 1; i <= GlobalVariables.iTotalLevels; i++)
        {
            levelCompleted = GlobalVariables.sStarsGainedInEachLevel + i.ToString();
            totalStarsGained += PlayerPrefs.GetInt(levelCompleted);
        }
        PlayerPrefs.SetInt(GlobalVariables.sTotalStarsGained, totalStarsGained);
        
        Debug.Log("Total Stars : " + totalStarsGained);
        
        _tAvaliableStarCount.text= PlayerPrefs.GetInt(GlobalVariables.sTotalStarsGained).ToString();
    }

    [SerializeField]
    Image _gPlayButton, _gBuyButton;

    [SerializeField]
    Text _gBuyText;

    [SerializeField]
    Image _gPriceTag;

    //................Text Elements......................
    [SerializeField]
    Text _tTrainCost, _tAvaliableCoinCount, _tAvaliableStarCount;
	
	public GameObject _fconnect_btn;
	public GameObject prev_btn;
	public GameObject Next_btn;
	//-------------Button Action methods------------------
    void OnBuyTrainClick()
    {
        int currentTrainSelected = GlobalVariables.i_CurrentTrainSelected;
        // getTrainCost uses 1-based ids and returns 0 for any id it does not list.
        int trainCost = getTrainCost(GlobalVariables.i_CurrentTrainSelected + 1);
        int totalCoins = PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable);
        if (totalCoins >= trainCost)
        {
            totalCoins -= trainCost;
            OnUnlockTrain(currentTrainSelected + 1);
            PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable, totalCoins);
            UpdateCoins();
            CheckWhetherTrainUnlocked(currentTrainSelected);
            SetVisibilityOfBuyButton(GlobalVariables.i_CurrentTrainSelected + 1);
            CheckAllTrainsUnlocked();
			if(GlobalVariables.AllTrainsUnlocked())
			{
				print("alltrains unlocked...................");
				_gUnlockAllTrainButton.gameObject.SetActive(false);
			}
        }
        else
            OnShopClick();
    }
    [SerializeField]
    Image _gUnlockAllTrainButton;

    [SerializeField]
    RectTransform _scrollContent;

    [SerializeField]
    Text _AllTrainsText;

    /// <summary>
    /// Stores the name of the target scene in GlobalVariables before loading the loading scene.
    /// </summary>
    void OnBackButtonClick()
    {
        GlobalVariables.sSceneToBeLoaded = "MenuNew";
        Application.LoadLevel("LoadingScene");
       
    }

    /// <summary>
    /// Showing plays the UI animations and restores the TrainSelection state after 0.75 seconds.
    /// Hiding only reverses the animations and leaves the global state as it is.
    /// </summary>
    void trainSelectionUIVisibility(bool isVisible)
    {
		if(isVisible)
		{
			_TrainSelectionUI.CallAllAnims();	
			_state=eMENU_STATE.TrainSelection;
			Invoke("ChnageState",0.75f);
		}
		else
		{
			_TrainSelectionUI.ReverseAll();
		}
        
    }
    //--------------Button State Change-------------------
    void OnButtonClickForTrainChange()
    {
        mb_IsCameraRotationEnable = false;
        Invoke("SetCameraToCurrentlySelectedTrain", 0.0f);
    }

    /// <summary>
    /// Points the camera at the selected train's front-view position and engine target, then resets
    /// the trains next to it.
    /// </summary>
    void SetCameraToCurrentlySelectedTrain()
    {
        mb_IsCameraRotationEnable = false;
        _cameraScr.ChangeTrainCamera(_selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected].TrainFrontViewCameraPos, _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected].TrainEngineTarget);
        ResetToOriginalPos();
    }

    /// <summary>
    /// Resets the trains on both sides of the selection, or only the one side that exists at either
    /// end. With ten trains, index 0 resets 1, index 9 resets 8, and index 4 resets 3 and 5.
    /// </summary>
    void ResetToOriginalPos()
    {
        if (GlobalVariables.i_CurrentTrainSelected > 0 && GlobalVariables.i_CurrentTrainSelected < GlobalVariables.iTotalTrainsAvalaiable - 1)
        {
            _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected - 1].ResetToOriginalPos();
            _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected + 1].ResetToOriginalPos();
        }
        else if (GlobalVariables.i_CurrentTrainSelected == 0)
        {
            _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected + 1].ResetToOriginalPos();
        }
        else if (GlobalVariables.i_CurrentTrainSelected == GlobalVariables.iTotalTrainsAvalaiable - 1)
        {
            _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected - 1].ResetToOriginalPos();
        }
        
    }

    /// <summary>
    /// Turns the base around its local y axis to the selected train's angle, keeping x and z, then
    /// starts the entry move.
    /// </summary>
    void setRotatingBaseToProperEntryRotation()
    {
        _CenterRotatingBase.localRotation = Quaternion.Euler(_CenterRotatingBase.localEulerAngles.x, _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected].mf_AngleForTrain, _CenterRotatingBase.localEulerAngles.z);
        MoveTrainToCenterpart();
    }

    /// <summary>
    /// The entry sequence continues here: the train moves to _centerPos over 3 seconds after a 0.25
    /// second delay, and it is parented to the base after 3 seconds.
    /// </summary>
    void MoveTrainToCenterpart()
    {
        GameObject trainObj = _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected].gameObject;
        iTween.MoveTo(trainObj, iTween.Hash("position", _centerPos, "time", 3.0f, "delay", 0.25f, "easetype", iTween.EaseType.easeInOutQuad));
        Invoke("SetParentAndStartRotation", 3.0f);
    }

    /// <summary>
    /// Parenting to the base makes CenterBaseRotation carry the train around with it; the UI is
    /// shown once the train is in place.
    /// </summary>
    void SetParentAndStartRotation()
    {
        _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected].setParent(_CenterRotatingBase);
        _CenterRotatingBase.GetComponent<CenterBaseRotation>().enabled = true;
        trainSelectionUIVisibility(true);
    }

    /// <summary>
    /// Exit sequence: the base stops spinning, turns over one second to the departing train's angle
    /// (found through multiplyVal), then MoveTrainToItsPosition runs.
    /// </summary>
    void setRotationBaseToTrainProperExitAniamtion()
    {
        _CenterRotatingBase.GetComponent<CenterBaseRotation>().enabled = false;
        iTween.RotateTo(_CenterRotatingBase.gameObject, iTween.Hash("y", _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected + multiplyVal].mf_AngleForTrain, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
        Invoke("MoveTrainToItsPosition", 1.0f);
    }

    /// <summary>
    /// Unparents the departing train so the base no longer moves it, sends it back to _startPos,
    /// and starts the entry for the new selection 3.1 seconds later.
    /// </summary>
    void MoveTrainToItsPosition()
    {
        _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected + multiplyVal].setParent(null);
        GameObject trainObj = _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected + multiplyVal].gameObject;
        iTween.MoveTo(trainObj, iTween.Hash("position", _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected + multiplyVal]._startPos, "time", 3.0f, "delay", 0.25f, "easetype", iTween.EaseType.easeInOutQuad));
        Invoke("setRotatingBaseToProperEntryRotation", 3.1f);
    }

    /// <summary>
    /// Steps back only when the index is above 0. At index 0 it only refreshes the buttons.
    /// </summary>
    void OnPrevClick()
    {
        if (GlobalVariables.i_CurrentTrainSelected > 0)
        {
            GlobalVariables.i_CurrentTrainSelected--;
            multiplyVal = 1;
            OnButtonClickForTrainChange();
            trainSelectionUIVisibility(false);
            Invoke("SetButtonvisibilityInStart", 0);
            
        }
        Invoke("SetButtonvisibilityInStart",0);
        print(" Index : "+GlobalVariables.i_CurrentTrainSelected);
    }

    void OnNextClick()
    {
        // Increments while the index is below iTotalTrainsAvalaiable; the camera change is
        // requested after the check, whether or not the index moved.
        if (GlobalVariables.i_CurrentTrainSelected < GlobalVariables.iTotalTrainsAvalaiable)
        {
            GlobalVariables.i_CurrentTrainSelected++;
            multiplyVal = -1;
            trainSelectionUIVisibility(false);
        }
         Invoke("SetButtonvisibilityInStart",0);
        OnButtonClickForTrainChange();
       
    }

    /// <summary>
    /// Shows the remaining count for a locked train. With VideoCounts 5 and 2 videos watched, the
    /// text reads "Watch 3 Videos to Unlock". A missing or destroyed entry in _selectionTrainScrs
    /// skips the whole update.
    /// </summary>
    void CheckVideosForTrains(int index)
    {
        if (_selectionTrainScrs[index])
        {
            if (PlayerPrefs.GetInt(GlobalVariables.TrainUnlockSystem[index]) == 0)
            {
                VideoText.text = "Watch " + (GlobalVariables.VideoCounts[index] - PlayerPrefs.GetInt(GlobalVariables.VideoKeys[index])) + " Videos to Unlock";
                VideoButton.SetActive(true);
            }
            else
            {
                VideoButton.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Records the selected index when the rewarded video is requested.
    /// </summary>
    int currentWatchIndex;

    public void SelectToWatchVideo()
    {
        currentWatchIndex = GlobalVariables.i_CurrentTrainSelected;
        Debug.Log("currentWatchIndex " + currentWatchIndex);
        BtnAct_AdsRelated.myScript.Call_RewardVideo(eADS_STATE.REWARDED_ADS);
    }

    /// <summary>
    /// Counts one watched video for the train selected when this runs; a missing key starts at 0.
    /// Once the count reaches VideoCounts, the train's flag is set and the screen refreshes. With a
    /// count of 3, the third call gives 3 &gt;= 3 and unlocks it.
    /// </summary>
    public void checkVideoUnlockButtons()
    {
        PlayerPrefs.SetInt(GlobalVariables.VideoKeys[GlobalVariables.i_CurrentTrainSelected], PlayerPrefs.GetInt(GlobalVariables.VideoKeys[GlobalVariables.i_CurrentTrainSelected], 0) + 1);
        VideoText.text = "Watch " + (GlobalVariables.VideoCounts[GlobalVariables.i_CurrentTrainSelected] - PlayerPrefs.GetInt(GlobalVariables.VideoKeys[GlobalVariables.i_CurrentTrainSelected])) + " Videos to Unlock";
        if (PlayerPrefs.GetInt(GlobalVariables.VideoKeys[GlobalVariables.i_CurrentTrainSelected]) >= GlobalVariables.VideoCounts[GlobalVariables.i_CurrentTrainSelected])
        {
            Debug.Log("Train Unlocked");
            PlayerPrefs.SetInt(GlobalVariables.TrainUnlockSystem[GlobalVariables.i_CurrentTrainSelected], 1);
            VideoButton.SetActive(false);
            CheckWhetherTrainUnlocked(GlobalVariables.i_CurrentTrainSelected + 1);
            SetVisibilityOfBuyButton(GlobalVariables.i_CurrentTrainSelected + 1);
            CheckAllTrainsUnlocked();
        }
    }

    /// <summary>
    /// Sets the arrow buttons from the index. At 0 or below the previous arrow is hidden, at the
    /// last index or beyond the next arrow is hidden, and between the two both are shown. The
    /// arrows are changed through both scale and active state.
    /// </summary>
    void SetVisibilityOfButtons()
    {
        if (GlobalVariables.i_CurrentTrainSelected <= 0)
        {
			_NextButton.transform.localScale=Vector3.one;
			_PrevButton.transform.localScale=Vector3.zero;
			_PrevButton.gameObject.SetActive(false);
			print ("Am Here : "+GlobalVariables.i_CurrentTrainSelected);
        }
        else if (GlobalVariables.i_CurrentTrainSelected >= GlobalVariables.iTotalTrainsAvalaiable - 1)
        {
			_NextButton.transform.localScale=Vector3.zero;
			_PrevButton.transform.localScale=Vector3.one;
			

			_PrevButton.gameObject.SetActive(true);
            _NextButton.gameObject.SetActive(false);
        }
        else
        {
			_NextButton.transform.localScale=Vector3.one;
			_PrevButton.transform.localScale=Vector3.one;
			_PrevButton.gameObject.SetActive(true);
            _NextButton.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Loads gameplay through the loading scene, using the same scene-name handoff as the back
    /// button.
    /// </summary>
    void OnPlayClick()
    {
        mState = e_TRAINSELECTIONPAGE_sSTATE.Animating;
        GlobalVariables.sSceneToBeLoaded = "GamePlay_Train";
        Application.LoadLevel("LoadingScene");
        
    }

    /// <summary>
    /// Writes all three unlock records: the count is set to the total, the string gets one "1" for
    /// each train, and every TrainUnlockSystem flag is set. With ten trains the string is
    /// "1111111111".
    /// </summary>
    public void UnlockAllTrains()
    {
        PlayerPrefs.SetInt(GlobalVariables.sTotalTrainsUnlocked,GlobalVariables.iTotalTrainsAvalaiable);
        string sTrainsString = string.Empty;
        for (int i = 0; i < GlobalVariables.iTotalTrainsAvalaiable; i++)
        {
            sTrainsString += "1";
        }
        PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, sTrainsString);

        CheckWhetherTrainUnlocked(GlobalVariables.i_CurrentTrainSelected+1);
        SetVisibilityOfBuyButton(GlobalVariables.i_CurrentTrainSelected + 1);
        CheckAllTrainsUnlocked();
        for (int i = 0; i < GlobalVariables.TrainUnlockSystem.Length; i++)
        {
            PlayerPrefs.SetInt(GlobalVariables.TrainUnlockSystem[i],1);
        }
    }

    /// <summary>
    /// Keeps the string and the count in agreement in both directions: a full string sets the count
    /// to the total, and a full count rewrites the string to all ones. The ten-character literal
    /// matches the ten trains in the arrays. The achievement check runs on every call.
    /// </summary>
    void CheckAllTrainsUnlocked()
    {
        if (PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString) == "1111111111")
        {
            PlayerPrefs.SetInt(GlobalVariables.sTotalTrainsUnlocked,GlobalVariables.iTotalTrainsAvalaiable);
        }
        if (PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked) == GlobalVariables.iTotalTrainsAvalaiable)
        {
            PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, "1111111111");
        }       
        //------------ To Check For Achievements----------
        CheckForAchievements();
    }

    /// <summary>
    /// trainID is 1-based. Substring throws unless trainID is between 1 and the length of the
    /// stored string, and a missing string is first seeded so that only train 1 is unlocked.
    /// </summary>
    public bool CheckWhetherTrainUnlocked(int trainID)
    {
        if (!PlayerPrefs.HasKey(GlobalVariables.sTrainsUnlockedString))
        {
            PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, "1000000000");
        }
        bool isTrainUnlocked = false;
        string sTrainString=PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString);
        if(sTrainString.Substring(trainID-1,1)=="1")
        {
            isTrainUnlocked = true;
        }
        // The returned value is assigned from the TrainUnlockSystem flag of the currently selected
        // train: 1 gives true and anything else gives false.
        if (PlayerPrefs.GetInt(GlobalVariables.TrainUnlockSystem[GlobalVariables.i_CurrentTrainSelected]) == 1)
        {
            isTrainUnlocked = true;
        }
        else
        { 
            isTrainUnlocked = false;
        }
        return isTrainUnlocked;
    }

    public void OnUnlockTrain(int trainID)
    {
        if (!PlayerPrefs.HasKey(GlobalVariables.sTrainsUnlockedString))
        {
            PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, "1000000000");
        }
        // trainID is 1-based, so both the TrainUnlockSystem flag and the string position use
        // trainID - 1.
        PlayerPrefs.SetInt(GlobalVariables.TrainUnlockSystem[trainID - 1], 1);
        string sTrainString = PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString);
        // Returns early when the position is already "1", so the unlock count is not incremented
        // twice for the same train. The flag above is still set in that case.
        if(sTrainString.Substring(trainID-1,1)=="1")
        {
            return;
        }
        // Rebuilds the string with position trainID - 1 set to "1". For trainID 3, "1100000000"
        // becomes "1110000000" and the count goes from 2 to 3.
        string sFinalString = string.Empty;
        for (int i = 0; i < sTrainString.Length; i++)
        {
            if (i == trainID-1)
            {
                sFinalString +=  "1";
            }
            else
                sFinalString += sTrainString[i];
        }
        sTrainString = sFinalString;
        int totalUnlocked = PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked);
        totalUnlocked++;
        // Caps the count at the number of trains, so it cannot pass the total even when the string
        // and the count disagree.
        if(totalUnlocked>GlobalVariables.iTotalTrainsAvalaiable)
        {
            totalUnlocked = GlobalVariables.iTotalTrainsAvalaiable;
        }
		Debug.Log(sTrainString);
        PlayerPrefs.SetInt(GlobalVariables.sTotalTrainsUnlocked,totalUnlocked);
        PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, sTrainString);
        SetVisibilityOfBuyButton(trainID);
    }

    /// <summary>
    /// Swaps the unlock popup for the share popup and sets the Sharepop state, so the "closeShare"
    /// branch in OnButtonClick handles it.
    /// </summary>
    void openpopup()
    {
        Debug.Log("open....");
        _sharepop.gameObject.SetActive(true);
        _UnlockPopUp.gameObject.SetActive(false);
        _sharepop.CallAllAnims();
        GlobalVariables.mMenuState = eMENU_STATE.Sharepop;
    }

    /// <summary>
    /// Sets up the action area for the 1-based trainID. An unlocked train gets Play. A locked train
    /// 2 gets the share button in place of Buy. Any other locked train gets Buy, the video option
    /// and a cost label. The stats fields are filled in every case.
    /// </summary>
    void SetVisibilityOfBuyButton(int trainID)
    {
        // Seeds the popupRaised key; only the stored value "DONE" hides the share popup when the
        // train is unlocked.
        if (!PlayerPrefs.HasKey(GlobalVariables.popupRaised))
        {
            PlayerPrefs.SetString(GlobalVariables.popupRaised, "qwe");
        }
        if (CheckWhetherTrainUnlocked(trainID))
        {
            _gBuyButton.gameObject.SetActive(false);
            _gBuyText.enabled = false;
            VideoButton.SetActive(false);
            _gPlayButton.enabled = true;
			_fconnect_btn.SetActive(false);
            _gPlayButton.gameObject.GetComponent <Button>().interactable = true;
            _gBuyButton.gameObject.GetComponent<Button>().interactable = false;
            _tTrainCost.text = string.Empty ;

            if (PlayerPrefs.GetString(GlobalVariables.popupRaised) == "DONE")
            {
                Debug.Log("aaa----");
                _sharepop.gameObject.SetActive(false);
            }
        }
        else
        {

            if (trainID == 2)
            {
                _gBuyButton.gameObject.SetActive(false);
                _gBuyText.enabled = false;
                VideoButton.SetActive(false);
                _gPlayButton.enabled = false;
                _gPlayButton.gameObject.GetComponent<Button>().interactable = false;
                _gBuyButton.gameObject.GetComponent<Button>().interactable = false;
                _fconnect_btn.SetActive(true);
                _tTrainCost.text = string.Empty ;

                string sTrainString = PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString);
                Debug.Log(sTrainString);
            }
            else
            {
                _gBuyButton.enabled = true;
                _gBuyButton.gameObject.SetActive(true);
                _gBuyText.enabled = true;
                _fconnect_btn.SetActive(false);
                CheckVideosForTrains(GlobalVariables.i_CurrentTrainSelected);
                _gPlayButton.enabled = false;
                _gPlayButton.gameObject.GetComponent<Button>().interactable = false;
                _gBuyButton.gameObject.GetComponent<Button>().interactable = true;
                //--------------------Train Costs-------------------------
                string sTrainCost=string.Empty;
                // These cost labels are display text only; the amount actually charged comes from
                // getTrainCost.
                switch(trainID)
                {
                    case 1:
                        sTrainCost=string.Empty;
                        break;
                    case 2:
                        sTrainCost="5,000";
                        break;
                    case 3:
                        sTrainCost="25,000";
                        break;
                    case 4:
                        sTrainCost="30,000";
                        break;
                    case 5:
                        sTrainCost="50,000";
                        break;
                    case 6:
                        sTrainCost="75,000";
                        break;
                    case 7:
                        sTrainCost="1,00,000";
                        break;
                    case 8:
                        sTrainCost="1,25,000";
                        break;
                    case 9:
                        sTrainCost="1,50,000";
                        break;
                    case 10:
                        sTrainCost="2,00,000";
                        break;
                }
                _tTrainCost.text =string.Empty+ sTrainCost;

                // Trains 9 and 10 never offer the video unlock, even after CheckVideosForTrains
                // has shown the button.
                if(trainID==9 || trainID==10)
                VideoButton.SetActive(false);
            }
        }
        
        // Only the name is translated, using the array entry as a lookup key; the stats are shown
        // as stored, with "KW" appended to the power value.
        Train_name_txt.text = string.Empty +LanguageHandler.GetCurrentLanguageText(Train_names[(trainID - 1)]);
        Train_pType_txt.text = string.Empty+ (Train_ptype[(trainID - 1)]);
        Train_Guage_txt.text = string.Empty + Train_Guage[(trainID - 1)];
        Train_pOut_txt.text = string.Empty + Train_pOut[(trainID - 1)] + "KW";

		// Hides the unlock-all button once all but one train is unlocked; with ten trains, a count
		// of 9 already hides it.
		if(PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked)>=GlobalVariables.iTotalTrainsAvalaiable-1)
		{
			_gUnlockAllTrainButton.gameObject.SetActive(false);
			_gUnlockAllTrainButton.gameObject.GetComponent<Button>().interactable = false;
		}
    }

	/// <summary>
	/// Maps a 1-based id to its cost in GlobalVariables; any id outside 1 to 10 returns 0.
	/// </summary>
	int getTrainCost(int trainID)
    {
        int trainCost=0;
        switch(trainID)
        {
            case 1:
                trainCost = GlobalVariables.iTrain1Cost;
                break;
            case 2:
				trainCost = GlobalVariables.iTrain2Cost;
                break;
            case 3:
				trainCost = GlobalVariables.iTrain3Cost;
                break;
            case 4:
                trainCost = GlobalVariables.iTrain4Cost;
                break;
            case 5:
				trainCost = GlobalVariables.iTrain5Cost;
                break;
            case 6:
                trainCost = GlobalVariables.iTrain6Cost;
                break;
            case 7:
                trainCost = GlobalVariables.iTrain7Cost;
                break;
            case 8:
                trainCost = GlobalVariables.iTrain8Cost;
                break;
            case 9:
                trainCost = GlobalVariables.iTrain9Cost;
                break;
            case 10:
                trainCost = GlobalVariables.iTrain10Cost;
                break;
        }
        return trainCost;
    }

    /// <summary>
    /// Shows the shop page, refreshes the shop buttons on the object named "ShopCanvas", and sets
    /// LevelSelection to block input. Shop animations start 0.5 seconds later, and the Store state
    /// follows 0.1 seconds after that.
    /// </summary>
    void OnShopClick()
    {
		DisablePages(false,true);
		
        ButtonVisibilityForShopAndChangeText _tButtonVisibilityForShopAndChangeText = GameObject.Find("ShopCanvas").GetComponent<ButtonVisibilityForShopAndChangeText>();
        if (_tButtonVisibilityForShopAndChangeText)
        {
            _tButtonVisibilityForShopAndChangeText.CheckButtonVisibility();
        }
		GlobalVariables.mMenuState = eMENU_STATE.LevelSelection;
		_TrainSelectionUI.ReverseAll();
		Invoke("SetShopSelectionAfterDelay",0.5f);
    }
	void SetShopSelectionAfterDelay()
	{
		_ShopPage.CallAllAnims();	
		_state=eMENU_STATE.Store;
		Invoke("ChnageState",0.1f);
	}

	/// <summary>
	/// Final step of every delayed transition; it applies whatever state the last scheduled step
	/// left in _state.
	/// </summary>
	void ChnageState()
	{
		GlobalVariables.mMenuState = _state;
	}

    /// <summary>
    /// Shows the train page again and refreshes coins in case the shop changed the balance. The
    /// selection UI animates back after 0.1 seconds, and the state returns after a further 0.1
    /// seconds.
    /// </summary>
    void OnShopclose()
    {
		DisablePages(true,false);
        GlobalVariables.mMenuState = eMENU_STATE.LevelSelection;
        UpdateCoins();
        _ShopPage.ReverseAll();
        Invoke("SetTrainSelectionAfterDelay",0.1f);
    }
	void SetTrainSelectionAfterDelay()
	{
		_state=eMENU_STATE.TrainSelection;
		_TrainSelectionUI.CallAllAnims();
		
		Invoke("ChnageState",0.1f);
	}


    /// <summary>
    /// Unless every train is unlocked, it increments a stored counter of how often this check has
    /// run. Both paths show the selection UI without opening any popup.
    /// </summary>
    void CheckForUnlockPopUp()
    {
        if (PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked) == GlobalVariables.iTotalTrainsAvalaiable)
        {
            trainSelectionUIVisibility(true);
            return;
        }
        int unlockPopUpCount = PlayerPrefs.GetInt("UnlockTrainPopUpCount");
        unlockPopUpCount++;
        PlayerPrefs.SetInt("UnlockTrainPopUpCount", unlockPopUpCount);
            trainSelectionUIVisibility(true);
    }
    

    /// <summary>
    /// Hides the selection UI, fills the unlock-all text from the external interface, and opens the
    /// popup half a second later.
    /// </summary>
    void ShowUnlockTrainPopUP()
    {
        GlobalVariables.mMenuState = eMENU_STATE.LevelSelection;
		_TrainSelectionUI.ReverseAll();
        _AllTrainsText.text = ExternalInterfaceHandler.Instance.getStringForBuyButtons(2);

		Invoke("callTrainUnlockAfterDelay",0.5f);
    }
	/// <summary>
	/// The UnlockTrainsPopUp state is applied 0.5 seconds after the popup starts animating, so its
	/// buttons respond only after that.
	/// </summary>
	void callTrainUnlockAfterDelay()
	{
		_state=eMENU_STATE.UnlockTrainsPopUp;
		_UnlockPopUp.gameObject.SetActive(true);
		_UnlockPopUp.CallAllAnims();
		Invoke("ChnageState",0.5f);
	}

    /// <summary>
    /// Blocks input, reverses the popup and brings the selection UI back after 0.75 seconds, which
    /// then restores the TrainSelection state.
    /// </summary>
    void CloseUnlockTrainPopUp()
    {
        GlobalVariables.mMenuState = eMENU_STATE.LevelSelection;
		_UnlockPopUp.ReverseAll();
		Invoke("SetTrainSelectionAfterDelay",0.75f);
		
    }
}

// The game's five scenes, built in code the way their scene files would lay them out: objects, the
// game's scripts with their fields assigned, and buttons wired with onClick. Art is left blank.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Each builder makes its scene's objects, assigns script fields and wires button listeners. The
/// gameplay builders also bind named events in Player.Events. Player.Start calls Register before it
/// loads MenuNew, so every builder is stored before the first load.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// There are five scene names but four builders: GamePlay_Train and GamePlay_Car share GamePlay
	/// and differ only in its train flag.
	/// </summary>
	public static void Register()
	{
		Scene("MenuNew", Menu);
		Scene("LoadingScene", () => Add<LoadingSceneHandler>("LoadingSceneHandler"));
		Scene("TrainSelection", TrainSelection);
		Scene("GamePlay_Train", () => GamePlay(true));
		Scene("GamePlay_Car", () => GamePlay(false));
	}

	/// <summary>
	/// The stored action clears Player.Events before it builds. Without the clear, events would
	/// outlive their scene. For example, going from GamePlay_Car to GamePlay_Train would leave Ramp
	/// and BusHit bound to the car scene's GameManager, since the train build sets only Blast.
	/// </summary>
	static void Scene(string name, Action build)
	{
		Engine.Scenes[name] = () =>
		{
			Player.Events.Clear();
			build();
		};
	}

	#region Menu

	static void Menu()
	{
		// The language list starts empty. The three optional menu buttons are added to
		// DisableThings further down.
		languageSetup setup = Add<languageSetup>("LanguageSetup");
		setup.languagesList = new List<string>();
		// LanguageHandler and MenuPageHandler share one object, and the page handler's sprites are
		// blank.
		GameObject handlers = Obj("LanguageHandler");
		handlers.AddComponent<LanguageHandler>();
		MenuPageHandler pageHandler = handlers.AddComponent<MenuPageHandler>();
		pageHandler.SignedInSprite = new Sprite();
		pageHandler.SignedOutSprite = new Sprite();
		Sound();
		Add<RS_SetPrefsHash>("PrefsHash");
		Add<UtilityRS>("Utility");
		GameObject ads = Obj("Ads");
		ads.AddComponent<MyAdsManager>();
		ads.AddComponent<BtnAct_AdsRelated>();

		// The exit page gets its own camera and a shown backdrop. Its friend panels are Backdrop
		// defaults, so they start inactive and transparent until something shows them.
		ExitPage exit = Add<ExitPage>("ExitPage");
		exit.Exitcam = Add<Camera>("ExitCamera", exit.gameObject);
		exit.newExitBG = Backdrop("ExitBG", exit.gameObject, true);
		Button("Exit_No", exit.newExitBG, exit.hideNewExitU5);
		Button("AskLives", exit.newExitBG, exit.ShowBGAskLives);
		Button("InviteOnly", exit.newExitBG, exit.HideInviteOnly);
		exit.Close = Backdrop("Friends_Close", exit.newExitBG);
		exit.BG = Backdrop("Friends_BG", exit.newExitBG);
		exit.AllFriends = Backdrop("Friends_All", exit.newExitBG);
		exit.AppFriends = Backdrop("Friends_App", exit.newExitBG);
		exit.Send = Backdrop("Friends_Send", exit.newExitBG);
		exit.SelectAll = Backdrop("Friends_SelectAll", exit.newExitBG);
		exit.Tint = Backdrop("Friends_Tint", exit.newExitBG);
		exit.ExitImg = Backdrop("ExitImage", exit.gameObject);

		MenuManager menu = Add<MenuManager>("MenuManager");
		GameObject page = Obj("MenuPage");
		GameObject upBar = Backdrop("UpBar", null, true);
		menu.Text_TotalCoins = new[] { Label("Coins", upBar) };
		GameObject signIn = Backdrop("SignInButton", upBar, true);
		// MenuPageHandler.CheckSingInTexture swaps this Image's sprite, so it must be the Image
		// that Backdrop put on the sign-in object.
		pageHandler.SignInButton = signIn.GetComponent<Image>();
		menu.Btn_SignIn = Label("SignIn", signIn);
		menu.InAppTexts = new[] { Label("Price0", page), Label("Price1", page), Label("Price2", page), Label("Price3", page) };
		menu._SoundSpr = new[] { new Sprite(), new Sprite() };

		// Each Tween_* panel gets a hidden backdrop and close buttons made with shown false, so
		// they sit at zero scale. Player's Clickable rejects any zero x scale, so these buttons
		// cannot be clicked until the panel's tween scales them in.
		Tween_Mode mode = Add<Tween_Mode>("ModePanel");
		mode.AlphaBG = Backdrop("ModeBG");
		// Play opens this panel through Tween_In. Its two mode buttons pass 1 for the train and 2
		// for the car to Check_GameMode.
		mode.Btns = new[] { Button("Mode_Train", null, () => menu.Check_GameMode(1), false), Button("Mode_Car", null, () => menu.Check_GameMode(2), false), Button("Mode_Close", null, mode.Tween_Out, false) };
		Tween_WelcomeBonus bonus = Add<Tween_WelcomeBonus>("BonusPanel");
		bonus.AlphaBG = Backdrop("BonusBG");
		bonus.Btns = new[] { Button("Bonus_Close", null, bonus.Tween_Out, false) };
		Tween_Discount discount = Add<Tween_Discount>("DiscountPanel");
		discount.AlphaBG = Backdrop("DiscountBG");
		discount.Text_DiscountPrice = Label("DiscountPrice", discount.AlphaBG);
		discount.Text_OriginalPrice = Label("OriginalPrice", discount.AlphaBG);
		discount.Text_External = Label("DiscountText", discount.AlphaBG);
		discount.Btns = new[] { Button("Discount_Close", null, discount.Tween_Out, false) };
		Tween_DailyBonus daily = Add<Tween_DailyBonus>("DailyPanel");
		daily.BlackAlpha = Backdrop("DailyBG");
		daily.Btns = new[] { Button("Daily_Close", null, daily.Tween_Out, false) };
		Tween_Store store = Add<Tween_Store>("StorePanel");
		store.AlphaBG = Backdrop("StoreBG");
		store.Btns = new[] { Button("Store_Close", null, store.Tween_Out, false) };
		Tween_Packs packs = Add<Tween_Packs>("PacksPanel");
		packs.AlphaBG = Backdrop("PacksBG");
		packs.Btns = new[] { Button("Packs_Close", null, packs.Tween_Out, false) };
		Tween_FreePacks freePacks = Add<Tween_FreePacks>("FreePacksPanel");
		freePacks.AlphaBG = Backdrop("FreePacksBG");
		freePacks.Btns = new[] { Button("FreePacks_Close", null, freePacks.Tween_Out, false) };
		Tween_Set settings = Add<Tween_Set>("SettingsPanel");
		settings.AlphaBG = Backdrop("SettingsBG");
		settings.Btns = new[] { Button("Settings_Close", null, settings.Tween_Out, false) };
		Tween_Rate rate = Add<Tween_Rate>("RatePanel");
		rate.AlphaBG = Backdrop("RateBG");
		// The rate panel has two backdrops and two button sets. The Rate button on the page opens
		// the first, through TweenRate1_In, and Rate2 opens the second.
		rate.Btns = new[] { Button("Rate_Close", null, rate.TweenRate1_Out, false) };
		rate.AlphaBG2 = Backdrop("Rate2BG");
		rate.Btns2 = new[] { Button("Rate2_Close", null, rate.TweenRate2_Out, false) };

		string[] languages = ((TextAsset)Resources.Load("MultiLanguage_train")).text.Split('\n')[0].Split('\t')[1..];
		languagePanel panel = Add<languagePanel>("LanguagePanelHandler");
		// The language panel starts inactive, and the page and up bar are the pages it is given to
		// toggle.
		panel.languageObj = Obj("LanguagePanel", null, false);
		panel.enablepages = new[] { page, upBar };
		panel.mainLanguage = Label("LanguageName", page).gameObject;
		// Each language gets a shown entry with a click listener. Its label is named by the raw
		// column and shows it with the first letter upper-cased, so "b" is shown as "B". An empty
		// column would make language[0] throw.
		foreach (string language in languages)
		{
			GameObject entry = Backdrop("Language_" + language, panel.languageObj, true);
			// entry is declared inside the loop body, so each listener captures its own entry and
			// selects that entry, not the last one.
			entry.AddComponent<Button>().onClick.AddListener(() => panel.selectLang(entry));
			Label(language, entry).text = char.ToUpper(language[0]) + language.Substring(1);
			Backdrop("Flag", entry, true);
			// The tick starts inactive, as a Backdrop default.
			Backdrop("Tick", entry);
			panel.languageList.Add(entry);
		}
		Button("Language_Close", panel.languageObj, panel.Closepage);

		SelectLanguageHandler select = Add<SelectLanguageHandler>("SelectLanguage");
		// The options follow the order of languages, so option i is languages[i]. Player's "choose
		// LanguageDropdown 1" sets value 1. Unity's Dropdown invokes onValueChanged only when the
		// value actually changes.
		Dropdown dropdown = Add<Dropdown>("LanguageDropdown", page);
		dropdown.captionText = Label("LanguageCaption", dropdown.gameObject);
		foreach (string language in languages)
		{
			dropdown.options.Add(new Dropdown.OptionData(language));
		}
		dropdown.captionText.text = languages[0];
		// The listener drops the index; SelectLanguage is called with no argument.
		dropdown.onValueChanged.AddListener(index => select.SelectLanguage());
		select.dropDownListMultiLanguage = dropdown;

		// All twelve menu buttons are made at zero scale and listed in tweenMenu.Btns, so the menu
		// tween is what makes them clickable.
		Tween_Menu tweenMenu = Add<Tween_Menu>("TweenMenu");
		tweenMenu.Title = Backdrop("Title", page, true);
		tweenMenu.UpBar = upBar;
		GameObject play = Button("Play", page, mode.Tween_In, false);
		GameObject sound = Button("Sound", page, menu.onSoundButtonCheck, false);
		menu._SoundBtn = sound.GetComponent<Image>();
		menu.Btn_Rate = Button("Rate", page, rate.TweenRate1_In, false);
		GameObject dailyButton = Button("Daily", page, daily.Tween_In, false);
		GameObject packsButton = Button("Packs", page, packs.Tween_In, false);
		GameObject freePacksButton = Button("FreePacks", page, freePacks.Tween_In, false);
		// menu.Btn_Rate is both in this list and in MenuManager's field, so both refer to the one
		// Rate button.
		tweenMenu.Btns = new[] { play, sound, Button("Bonus", page, bonus.Tween_In, false), dailyButton, Button("Store", page, store.Tween_In, false), packsButton, freePacksButton, Button("Settings", page, settings.Tween_In, false), menu.Btn_Rate, Button("Rate2", page, rate.TweenRate2_In, false), Button("Language", page, panel.langSelectionScreen, false), Button("Exit", page, exit.showNewExitU5, false) };
		// Daily, Packs and FreePacks are deactivated here. Because Clickable needs
		// activeInHierarchy, they stay unclickable even after the tween scales them in, until
		// something reactivates them.
		setup.DisableThings = new List<GameObject> { dailyButton, packsButton, freePacksButton };
		foreach (GameObject thing in setup.DisableThings)
		{
			thing.SetActive(false);
		}

		// The title uses a TextMesh rather than a Text. Player's Show prints any TextMesh, so the
		// welcome text appears in "show" output.
		Label("PlayText", play).gameObject.AddComponent<UITextObserver>().key = "play";
		TextObserver title = Add<TextObserver>("WelcomeTitle", page);
		title.key = "welcome";
		title.textHolder = title.gameObject.AddComponent<TextMesh>();
		ImageObserver flag = Add<ImageObserver>("LanguageFlag", page);
		flag.key = "play";
		flag.targetImg = flag.gameObject.AddComponent<Image>();
		// Both the flag observer and the banner observer get one blank sprite per language, so the
		// sprite counts match the language count.
		flag.sourceSprites = Sprites(languages.Length);
		SpriteeObserver banner = Add<SpriteeObserver>("LanguageBanner", page);
		banner.key = "play";
		banner.targetImg = banner.gameObject.AddComponent<SpriteRenderer>();
		banner.sourceSprites = Sprites(languages.Length);
	}

	#endregion

	#region Train selection

	static void TrainSelection()
	{
		Sound();
		TrainSelectionHandler handler = Add<TrainSelectionHandler>("TrainSelectionHandler");
		// Every command button passes its own name to OnButtonClick, so the handler tells buttons
		// apart by name. For example, command("Next", page) calls OnButtonClick("Next").
		Func<string, GameObject, GameObject> command = (name, parent) => Button(name, parent, () => handler.OnButtonClick(name));

		// The ten trains stand 20 units apart on x, and their angles step by 36 degrees from 0 to
		// 324. For example, i = 2 makes Train3 at (40, 0, 0), with its camera point at (40, 3,
		// -10) and an angle of 72.
		handler._selectionTrainScrs = new SelectionTrainScript[10];
		for (int i = 0; i < 10; i++)
		{
			SelectionTrainScript train = Add<SelectionTrainScript>("Train" + (i + 1));
			train.transform.position = new Vector3(i * 20, 0, 0);
			// The camera point is parented first and then given a world position, so it ends up at
			// that world spot under the train.
			train.TrainFrontViewCameraPos = Obj("CameraPos", train.gameObject).transform;
			train.TrainFrontViewCameraPos.position = new Vector3(i * 20, 3, -10);
			train.TrainEngineTarget = Obj("EngineTarget", train.gameObject).transform;
			train.TrainEngineTarget.position = train.transform.position;
			train.mf_AngleForTrain = i * 36;
			handler._selectionTrainScrs[i] = train;
		}
		handler._cameraScr = Add<TrainSelectionCamera>("TrainCamera");
		handler._cameraScr.gameObject.AddComponent<Camera>();
		handler._cameraScr.FadeImage = Backdrop("Fade");
		handler._centerPos = Obj("CenterPos").transform;
		CenterBaseRotation rotatingBase = Add<CenterBaseRotation>("RotatingBase");
		rotatingBase.yy = 1;
		rotatingBase.speed = 10;
		handler._CenterRotatingBase = rotatingBase.transform;

		GameObject page = handler._trainselectionpage = Obj("TrainPage");
		// These fields are private on TrainSelectionHandler, so Set fills them by reflection under
		// their exact field names.
		Set(handler, "_tAvaliableCoinCount", Label("Coins", page));
		Set(handler, "_tAvaliableStarCount", Label("Stars", page));
		handler.Train_name_txt = Label("TrainName", page);
		handler.Train_pType_txt = Label("PowerType", page);
		handler.Train_Guage_txt = Label("Gauge", page);
		handler.Train_pOut_txt = Label("Output", page);
		Set(handler, "_tTrainCost", Label("TrainCost", page));
		Set(handler, "_gPriceTag", Backdrop("PriceTag", page, true).GetComponent<Image>());
		Set(handler, "_scrollContent", Obj("ScrollContent", page).AddComponent<RectTransform>());
		handler._NextButton = command("Next", page).GetComponent<Image>();
		handler._PrevButton = command("Prev", page).GetComponent<Image>();
		GameObject bar = Obj("TrainButtons", page);
		// The bar is at zero scale, so Clickable's walk up the parents rejects every button under
		// it. CallAllAnims on _TrainSelectionUI scales the bar to 1. With a single entry, that
		// scale starts after a delay of (0 + 0.1) / 1 = 0.1 seconds.
		bar.transform.localScale = Vector3.zero;
		handler._TrainSelectionUI = page.AddComponent<ButtonAnims>();
		handler._TrainSelectionUI.Btns = new[] { bar };
		Set(handler, "_gPlayButton", command("Play", bar).GetComponent<Image>());
		command("Back", bar);
		GameObject buy = command("Buy", bar);
		Set(handler, "_gBuyButton", buy.GetComponent<Image>());
		Set(handler, "_gBuyText", Label("BuyText", buy));
		command("Shop", bar);
		// FreeCashText and FreeCashText2 point to the same label.
		handler.FreeCashText = handler.FreeCashText2 = Label("FreeCash", command("freeCash", bar));
		handler._fconnect_btn = command("ShareToUnlock", bar);
		Set(handler, "_gUnlockAllTrainButton", command("UnlockAllTrains", bar).GetComponent<Image>());
		// WatchVideo calls SelectToWatchVideo directly, so it never goes through OnButtonClick.
		handler.VideoButton = Button("WatchVideo", bar, handler.SelectToWatchVideo);
		handler.VideoText = Label("VideoText", handler.VideoButton);

		// The shop page starts inactive, with its own zero-scale button bar and ButtonAnims.
		handler._Shoppage = Obj("ShopPage", null, false);
		GameObject shopCanvas = Obj("ShopCanvas", handler._Shoppage);
		ButtonVisibilityForShopAndChangeText shopTexts = shopCanvas.AddComponent<ButtonVisibilityForShopAndChangeText>();
		shopTexts.Btn_UnlockAllTrains = Backdrop("AllTrainsOffer", shopCanvas, true);
		shopTexts.InAppTexts = new Text[6];
		GameObject shopBar = Obj("ShopButtons", shopCanvas);
		shopBar.transform.localScale = Vector3.zero;
		handler._ShopPage = handler._Shoppage.AddComponent<ButtonAnims>();
		handler._ShopPage.Btns = new[] { shopBar };
		command("Close", shopBar);
		handler.Next_btn = command("NextStore", shopBar);
		handler.prev_btn = command("PrevStore", shopBar);
		// Prev starts hidden, so only NextStore can move off the first store page.
		handler.prev_btn.SetActive(false);
		// Buy1 to Buy6 carry the labels ShopPrice0 to ShopPrice5. InAppTexts index i is the price
		// index that ButtonVisibilityForShopAndChangeText passes to Set_InAppPrice.
		for (int i = 0; i < 6; i++)
		{
			shopTexts.InAppTexts[i] = Label("ShopPrice" + i, command("Buy" + (i + 1), shopBar));
		}

		// The share pop-up starts inactive, and its single close button starts at zero scale.
		handler._sharepop = Add<ButtonAnims>("SharePopUp", null, false);
		handler._sharepop.Btns = new[] { command("closeShare", handler._sharepop.gameObject) };
		handler._sharepop.Btns[0].transform.localScale = Vector3.zero;
		handler._UnlockPopUp = Add<ButtonAnims>("UnlockPopUp", null, false);
		// The unlock pop-up has an empty Btns array, so CallAllAnims and ReverseAll run no
		// iterations and never divide by its zero length.
		handler._UnlockPopUp.Btns = new GameObject[0];
		Set(handler, "_AllTrainsText", Label("AllTrains", handler._UnlockPopUp.gameObject));
	}

	#endregion

	#region Game play

	static void GamePlay(bool train)
	{
		Sound();
		Add<RS_SetPrefsHash>("PrefsHash");
		GameManager game = Add<GameManager>("GameManager");
		GameObject hud = Obj("Hud");
		game.Text_TotalCoins = new[] { Label("Coins", hud) };
		// Pause sits on the HUD at full scale. The pause menu starts inactive, so Resume, Sound
		// and Home are unclickable until it is shown.
		Button("Pause", hud, game.Pause_In);
		game.PauseObj = Obj("PauseMenu", null, false);
		game.PauseObj.AddComponent<Canvas>();
		Button("Resume", game.PauseObj, game.Pause_Out);
		Button("Sound", game.PauseObj, game.BtnAct_Sound);
		Button("Home", game.PauseObj, game.BtnAct_Home);
		// Road and the second bus start inactive; the first bus starts active.
		game.RoadObj = Obj("Road", null, false);
		game.BusObj = Obj("Bus");
		game.BusObj2 = Obj("Bus2", null, false);
		game.BusObj2.AddComponent<Rigidbody>();

		LevelManager levels = Add<LevelManager>("LevelManager");
		// Objs makes Level1 to Level5, Pivot1 to Pivot5 and LookCamera1 to LookCamera5, all
		// inactive at the root. The look cameras' TargetObj stays unset, so their Update does
		// nothing until one is assigned.
		levels.LevelObjs = Objs("Level", 5);
		levels.LevelCameraPivots = Objs("Pivot", 5);
		levels.LevelCameraLook = Objs("LookCamera", 5);
		foreach (GameObject look in levels.LevelCameraLook)
		{
			look.AddComponent<LookAtToObject>();
		}
		// The train scene gets no vehicles and the car scene gets Vehicle1 to Vehicle10.
		// CarUpgradeManager turns the 1-based CarIndex into a 0-based index, so Car3 gives 2.
		levels.Vehicles = Objs("Vehicle", train ? 0 : 10);
		GamePlayManager gamePlay = Add<GamePlayManager>("GamePlayManager");
		gamePlay.Camera_Train = Obj("TrainCamera", null, false);
		// Assign_Train activates Trains[i_CurrentTrainSelected], so the selections 0 to 9 show
		// Train1 to Train10. Any other value throws.
		gamePlay.Trains = Objs("Train", 10);
		gamePlay.HelpObj = Obj("Help", null, false);
		// LevelEnabler gets the same array object as LevelManager, not a copy, so both see the
		// same levels.
		Add<LevelEnabler>("LevelEnabler").levels_all = levels.LevelObjs;

		LevelCompletePage complete = Add<LevelCompletePage>("LevelComplete");
		Tween_LC tweenComplete = complete.gameObject.AddComponent<Tween_LC>();
		complete.Damage = Label("Damage", complete.gameObject);
		complete.DamageCash = Label("DamageCash", complete.gameObject);
		complete.TotalCash = Label("TotalCash", complete.gameObject);
		complete.TotalCoins = Label("TotalCoins", complete.gameObject);
		complete.Stamp = Backdrop("Stamp", complete.gameObject);
		StampRandom stamp = complete.Stamp.AddComponent<StampRandom>();
		stamp.StampImage = complete.Stamp.GetComponent<Image>();
		stamp.StampSprites = Sprites(3);
		// XButton and Btn_DoubleReward are one button, and it is also the last entry in the
		// tween's Btns array.
		complete.XButton = complete.Btn_DoubleReward = Button("DoubleReward", complete.gameObject, complete.XReward, false);
		// The Rate and Share buttons read RatePage.Instance and SharePage.Instance when clicked,
		// not now, because both pages are added only on the lines below.
		tweenComplete.Btns = new[] { Button("Next", complete.gameObject, complete.NextClick, false), Button("Retry", complete.gameObject, complete.Retry, false), Button("LC_Home", complete.gameObject, complete.HomeButtonClick, false), Button("MoreGames", complete.gameObject, complete.MoreGames, false), Button("Rate", complete.gameObject, () => RatePage.Instance.Open(), false), Button("Share", complete.gameObject, () => SharePage.Instance.Open(), false), complete.XButton };
		RatePage rate = Add<RatePage>("RatePage");
		Button("RateNow", rate.gameObject, rate.RateClick);
		Button("RateLater", rate.gameObject, rate.Close);
		SharePage share = Add<SharePage>("SharePage");
		Button("ShareNow", share.gameObject, share.ShareClick);
		Button("ShareLater", share.gameObject, share.Close);
		Add<RotationHelper>("Windmill");
		rotateComponent fan = Add<rotateComponent>("Fan");
		fan.yy = 1;
		fan.speed = 30;

		if (train)
		{
			// In the train scene, PathB starts inactive and PathA active. PathEnabler_arj holds
			// the paths to swap.
			PathEnabler_arj paths = Add<PathEnabler_arj>("PathSwitch");
			paths.EnablePaths = new[] { Obj("PathB", null, false) };
			paths.DisablePaths = new[] { Obj("PathA") };
			// Player's hit and leave actions pass the named object's Collider, so "hit X Engine"
			// gives this one.
			Add<Collider>("Engine");
			// In the train scene, Blast sets the blast camera and opens the level-complete page.
			Player.Events["Blast"] = () =>
			{
				levels.Set_BlastCamera();
				LevelCompletePage.Instance.Open();
			};
			// The train scene stops here, so none of the car-only objects below are made.
			return;
		}
		game.Canvas_RCC = Obj("RCCCanvas", null, false);
		Add<Camera>("RCCCamera");
		TPSRayCast player = Add<TPSRayCast>("Player");
		player.Char = player.gameObject;
		// Car1 to Car10 are tagged Car_1 to Car_10, number for number. For example, "hit Player
		// Car3" sends OnTriggerEnter to the Player object with Car3's collider.
		for (int i = 1; i <= 10; i++)
		{
			Add<Collider>("Car" + i).tag = "Car_" + i;
		}
		CarUpgradeManager cars = Add<CarUpgradeManager>("CarUpgradeManager");
		// Drive sits at the root and starts inactive. CarUpgradeManager.Check_CurrentCar shows it,
		// and Hide_Play hides it.
		cars.Btn_Drive = Button("Drive", null, game.SetGame_VehicleRamp);
		cars.Btn_Drive.SetActive(false);
		UpgradeManager upgrades = Add<UpgradeManager>("UpgradeManager");
		upgrades.Text_TotalCoins = Label("UpgradeCoins", upgrades.gameObject);
		upgrades.InAppTexts = new Text[6];
		for (int i = 0; i < 6; i++)
		{
			upgrades.InAppTexts[i] = Label("UpgradePrice" + i, upgrades.gameObject);
		}
		// In the car scene, Blast only sets the car blast camera and does not open the
		// level-complete page, unlike the train scene's Blast.
		Player.Events["Ramp"] = game.CameraTrigger;
		Player.Events["BusHit"] = game.BlastBus;
		Player.Events["Blast"] = levels.Set_CarBlastCamera;
	}

	#endregion

	#region Parts

	/// <summary>
	/// The parent is set before activation, so a child of an inactive parent stays hidden through
	/// activeInHierarchy even when active is true.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
	{
		return Obj(name, parent, active).AddComponent<T>();
	}

	/// <summary>
	/// Names are 1-based: Objs("Level", 5) gives Level1 to Level5. All are inactive and at the
	/// root, and a count of 0 gives an empty array.
	/// </summary>
	static GameObject[] Objs(string name, int count)
	{
		GameObject[] objs = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			objs[i] = Obj(name + (i + 1), null, false);
		}
		return objs;
	}

	static Text Label(string name, GameObject parent)
	{
		return Add<Text>(name, parent);
	}

	/// <summary>
	/// A blank picture, transparent and inactive unless shown.
	/// </summary>
	static GameObject Backdrop(string name, GameObject parent = null, bool shown = false)
	{
		GameObject go = Obj(name, parent, shown);
		// The alpha is 1 when shown and 0 when hidden. AlphaTween starts its fade from the Image's
		// current alpha, so a hidden backdrop fades in from 0.
		go.AddComponent<Image>().color = new Color(1, 1, 1, shown ? 1 : 0);
		return go;
	}

	/// <summary>
	/// A button, at zero scale when not shown, until a tween scales it in.
	/// </summary>
	static GameObject Button(string name, GameObject parent, UnityAction click, bool shown = true)
	{
		// A button is always active with an opaque image; shown only sets its scale. A zero scale
		// keeps Clickable false until ButtonAnims or a tween scales it to 1.
		GameObject go = Backdrop(name, parent, true);
		go.AddComponent<Button>().onClick.AddListener(click);
		if (!shown)
			go.transform.localScale = Vector3.zero;
		return go;
	}

	static Sprite[] Sprites(int count)
	{
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++)
		{
			sprites[i] = new Sprite();
		}
		return sprites;
	}

	/// <summary>
	/// Every source() call adds a new AudioSource, so the seven fields hold seven distinct sources
	/// on one object. Each scene that calls Sound gets its own SoundController.
	/// </summary>
	static void Sound()
	{
		SoundController sound = Add<SoundController>("SoundController");
		Func<AudioSource> source = () => sound.gameObject.AddComponent<AudioSource>();
		sound._BGSource = source();
		sound._TrainSource = source();
		sound._BlastSound = source();
		sound._Explosion = source();
		sound._SmashIt = source();
		sound._ButtonClick = source();
		sound._LevelComplete = source();
	}

	/// <summary>
	/// Fills a private serialized field, as Unity's scene loader does.
	/// </summary>
	static void Set(object target, string field, object value)
	{
		// Only instance fields declared on the target's own type are searched. A misspelled name
		// makes GetField return null and SetValue throw, and a value of the wrong type makes
		// SetValue throw.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}

	#endregion
}

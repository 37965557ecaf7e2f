/*
 * Drives the front-end screens in the Host test world. These are consent, language, splash and
 * loading, main menu, mission selection, options, resolution, quit and rating, links and credits.
 * Each test builds objects or loads a registered scene, then clicks, drags, taps or advances time.
 * It then asserts on which objects are active, on label texts, on static settings and on the saved
 * preferences. Much of the state is static (MySettings, MainMenu, LevelUnlocker, MissionSelect),
 * so each test sets the values it relies on first. GameTest resets the world and gives every test
 * its own preferences file.
 */
using UnityEngine;
using Xunit;

public class FrontEndTests : GameTest
{
	[Fact]
	public void J05_MissionSelection_ShowsRowsLocksTheNextAndSelectsOnClick()
	{
		// Three missions, with MissionsFinished at 0 and nothing unlocked by video: row 0 should
		// be playable, row 1 locked and row 2 hidden.
		MainMenu.MissionsCount = 3;
		MainMenu.MissionsFinished = 0;
		MySettings.MissionsFinished = 0;
		LevelUnlocker.LastUnlockedLevel = 0;
		// Filled inside the Build callback so the asserts can reach the objects after it returns.
		MissionSelect select = null;
		var rows = new MissionClick[3];
		Host.Build(() =>
		{
			// Made inactive (third argument false) so the screen does nothing until every field
			// below is wired and the test activates it.
			var root = Obj("MissionSelect", null, false);
			select = root.AddComponent<MissionSelect>();
			root.AddComponent<UIScrollView>();
			select.startButton = Obj("Start", root);
			select.unlockButton = Obj("Unlock", root);
			select.sprite = Obj<UISprite>("Mini", root);
			// One row per mission, each with the label, lock sprite and button the rows are
			// expected to drive.
			for (int i = 0; i < 3; i++)
			{
				var row = Obj<MissionClick>("Row" + i, root);
				row.label = Obj<UILabel>("Label", row.gameObject);
				row.lockSprite = Obj<UISprite>("Lock", row.gameObject);
				row.button = row.gameObject.AddComponent<UIButton>();
				rows[i] = row;
			}
		});

		// Activating the root is what makes the screen lay out its rows.
		select.gameObject.SetActive(true);

		Assert.True(rows[0].gameObject.activeSelf);
		Assert.True(rows[1].gameObject.activeSelf);
		Assert.False(rows[2].gameObject.activeSelf);
		Assert.False(rows[0].isLocked);
		Assert.True(rows[1].isLocked);
		// Selection lands on mission 1, the one after MissionsFinished, and LevelToLoad follows it
		// as "scene1". That row is locked, so the unlock button shows instead of the start button.
		Assert.Equal(1, MissionSelect.SelectedMission);
		Assert.Equal("scene1", MySettings.LevelToLoad);
		Assert.True(select.unlockButton.activeSelf);
		Assert.False(select.startButton.activeSelf);

		// Clicking an unlocked row selects it, switches LevelToLoad to "scene0" and brings the
		// start button back.
		Host.Click(rows[0].gameObject);

		Assert.Equal("scene0", MySettings.LevelToLoad);
		Assert.Equal(0, MissionSelect.SelectedMission);
		Assert.True(select.startButton.activeSelf);

		// Toggling the root off and on makes the screen lay out again with the new count, so the
		// test relies on it reading MainMenu.MissionsFinished on each enable.
		MainMenu.MissionsFinished = 2;
		select.gameObject.SetActive(false);
		select.gameObject.SetActive(true);
		// With 2 finished, the mission after it would be 3, past the last of three rows; the test
		// expects row 2 unlocked and selected instead.
		Assert.False(rows[2].isLocked);
		Assert.Equal(2, MissionSelect.SelectedMission);
		Assert.True(select.startButton.activeSelf);
		Assert.False(select.unlockButton.activeSelf);
	}

	[Fact]
	public void J07_Options_DraggedSlidersChangeSettingsAndOkSavesThem()
	{
		// Registers the game's scenes by name so Host.LoadScene can build "Menu".
		Scenes.Register();
		// Starting values 2 and 1; after the same 25-unit drag to the left, each setting is
		// expected 0.5 lower.
		MySettings.lookSensivity = 2;
		MySettings.coverSensivity = 1;
		Host.LoadScene("Menu");
		CoverSensivityChange cover = null;
		Host.Build(() =>
		{
			// The cover slider is built under OptionsWindow here, and its onChange is wired to
			// ChangeSensivity by hand.
			cover = Obj<CoverSensivityChange>("CoverSensivity", Host.Find("OptionsWindow"));
			cover.coverSensivity = cover.gameObject.AddComponent<UISlider>();
			cover.coverSensivity.foregroundWidget = Obj<UISprite>("CoverSensivityBar", cover.gameObject);
			EventDelegate.Add(cover.coverSensivity.onChange, cover.ChangeSensivity);
		});
		// One frame so the built objects start before the first click.
		Host.Step();
		Host.Click(Host.Find("Options"));

		Host.Drag(Host.Find("LookSensivity"), new Vector2(-25, 3));
		Host.Drag(cover.gameObject, new Vector2(-25, 0));
		Assert.Equal(1.5f, MySettings.lookSensivity);
		Assert.Equal(0.5f, MySettings.coverSensivity);

		Host.Click(Host.Find("OptionsOk"));
		Assert.False(Host.Find("OptionsWindow").activeSelf);

		// Overwriting the statics and re-reading the preferences file shows the values come back
		// from disk: LoadGameSettings must restore 1.5 and 0.5, not 9.
		MySettings.lookSensivity = 9;
		MySettings.coverSensivity = 9;
		Host.ReloadPrefs();
		MySettings.LoadGameSettings();
		Assert.Equal(1.5f, MySettings.lookSensivity);
		Assert.Equal(0.5f, MySettings.coverSensivity);
	}
}

public class FrontEndFlowTests : GameTest
{
	/// <summary>
	/// Looks up a scene object by name and returns its script of type T.
	/// </summary>
	static T Script<T>(string name) where T : Component { return Host.Find(name).GetComponent<T>(); }

	[Fact]
	public void J01_ConsentGate_AcceptEnabledOnlyWhenTickedStoresConsentAndSkipsNextTime()
	{
		Scenes.Register();
		Host.LoadScene("CompanyScreen");
		Host.Step();
		var accept = Host.Find("Accept");
		var company = Script<CompanyScreen>("CompanyScreen");

		// With no consent stored, Accept starts disabled and the policy window is expected open.
		Assert.False(accept.GetComponent<UIButton>().isEnabled);
		Host.Click(accept);
		Assert.True(Host.Find("PolicyWindow").activeSelf);

		Host.Click(Host.Find("PrivacyPolicy"));
		// Opened addresses are recorded in Application.openedUrls, so the privacy link can be
		// checked without a browser.
		Assert.Contains(MySettings.privacyPolicyAdress, Application.openedUrls);
		Host.Click(Host.Find("Agree"));
		// The frame lets Accept pick up the ticked agreement before it is checked.
		Host.Step();
		Assert.True(accept.GetComponent<UIButton>().isEnabled);
		Host.Click(accept);
		Assert.False(Host.Find("PolicyWindow").activeSelf);
		Assert.True(company.enabled);
		// Re-reads the preferences file so the assert sees what was written, not only what is in
		// memory.
		Host.ReloadPrefs();
		Assert.Equal(1, PlayerPrefs.GetInt("Consent"));

		// The second load finds Consent=1, so the policy window stays closed and CompanyScreen
		// runs at once.
		Host.LoadScene("CompanyScreen");
		Host.Step();
		Assert.False(Host.Find("PolicyWindow").activeSelf);
		Assert.True(Script<CompanyScreen>("CompanyScreen").enabled);

		var withdraw = Obj<WithdrawConsent>("Withdraw");
		Host.Click(withdraw.gameObject);
		Host.Step();
		Assert.Equal(0, PlayerPrefs.GetInt("Consent"));
		Assert.True(Host.Find("PolicyWindow").activeSelf);
	}

	[Fact]
	public void J02_CompanyScreen_WaitsForTheLanguageThenLoadsMenuInSpanish()
	{
		// The language switch overwrites the static fields of TextsAndMessages. Every field is
		// saved here and written back in finally so later tests start with the same texts. english
		// keeps the value from before the switch.
		string english = TextsAndMessages.Start;
		var texts = typeof(TextsAndMessages).GetFields();
		var saved = System.Array.ConvertAll(texts, f => f.GetValue(null));
		try
		{
			Scenes.Register();
			// Consent already stored, so the policy gate is skipped.
			PlayerPrefs.SetInt("Consent", 1);
			Host.LoadScene("CompanyScreen");
			// After 6 s the language window is up with the fader fully opaque. Five more seconds
			// leave the scene unchanged, so loading waits for a choice.
			Host.Run(6);
			Assert.True(Host.Find("LanguageWindow").activeSelf);
			Assert.Equal(1f, Script<UITexture>("Fader").color.a);
			Host.Run(5);
			Assert.Equal("CompanyScreen", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);

			// Spanish is clicked first. The later English click is expected to change nothing,
			// since the Menu scene then shows the Spanish texts.
			Host.Click(Host.Find("Spanish"));
			Host.Click(Host.Find("English"));
			Host.Run(3);
			Assert.Equal("Menu", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
			Assert.Equal(TextsAndMessagesSpan.Start, TextsAndMessages.Start);
			Assert.NotEqual(english, TextsAndMessages.Start);
			// The label in the newly loaded Menu shows the swapped text, so labels read
			// TextsAndMessages when the scene builds.
			Assert.Equal(TextsAndMessagesSpan.Start, Script<UILabel>("label_start").text);
		}
		finally
		{
			for (int i = 0; i < texts.Length; i++) texts[i].SetValue(null, saved[i]);
		}
	}
}

public class MenuTests : GameTest
{
	static string Scene { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }

	[Fact]
	public void J03_SplashAndLoading_TapSkipsToMenuAndTheLevelLoadsWithItsScreen()
	{
		// Menu is registered empty; only the active scene name matters here.
		Host.RegisterScene("Menu", () => { });
		LoadMenu splash = null;
		Host.Build(() =>
		{
			splash = Obj<LoadMenu>("Splash");
			splash.gameObject.AddComponent<TapAnyWhere>();
			splash.texture = Obj<UITexture>("Fader", splash.gameObject);
			// The fader starts opaque black, so a partly faded alpha after half a second shows the
			// splash fading.
			splash.texture.color = Color.black;
		});
		Host.Run(0.5f);
		Assert.True(splash.texture.color.a < 1 && splash.texture.color.a > 0);
		// A touch in the Began phase counts as a tap and skips ahead to Menu.
		Host.SetTouches(new Touch { phase = TouchPhase.Began });
		Host.Run(2);
		Assert.Equal("Menu", Scene);

		// With IsObbExist present, one frame must leave the scene on Menu.
		Obj<IsObbExist>("Obb");
		Host.Step();
		Assert.Equal("Menu", Scene);

		Scenes.Register();
		// LevelToLoad "scene0" is expected to pick the loading picture named "ScreenLevel0".
		MySettings.LevelToLoad = "scene0";
		Host.LoadScene("LoadScreen");
		var wheel = Obj<LoadingWheelRotation>("Wheel");
		// After 3 frames, progress lies strictly between 0 and 1 and the wheel has turned, so
		// loading spans several frames; 10 more finish it.
		Host.Frames(3);
		Assert.Equal("ScreenLevel0", Host.Find("Screen").GetComponent<UITexture>().mainTexture.name);
		float progress = Host.Find("Progress").GetComponent<UISlider>().value;
		Assert.True(progress > 0 && progress < 1);
		Assert.NotEqual(0f, wheel.transform.localEulerAngles.z);
		Host.Frames(10);
		Assert.Equal("scene0", Scene);
	}

	[Fact]
	public void J04_MainMenu_LabelsStartButtonOnlyBeforeTheFirstMissionAndWindows()
	{
		Scenes.Register();
		// The window is set to 800x600, but loading Menu is expected to apply the saved start
		// size, giving a width of 1280.
		Screen.SetResolution(800, 600, true);
		MySettings.StartScreenWidth = 1280;
		MySettings.StartScreenHeight = 720;
		Host.LoadScene("Menu");
		Host.Step();
		Assert.True(Host.Find("StartButton").activeSelf);
		Assert.Equal(TextsAndMessages.Credits, Host.Find("label_credits").GetComponent<UILabel>().text);
		Assert.Equal(1280, Screen.width);

		Host.Click(Host.Find("Options"));
		Assert.True(Host.Find("OptionsWindow").activeSelf);
		Host.Click(Host.Find("MissionSelectButton"));
		Assert.False(Host.Find("MainWindow").activeSelf);
		Assert.True(Host.Find("MissionWindow").activeSelf);

		// With a mission finished and OpenMissionSelect set, reloading Menu opens the mission
		// window directly and hides the start button.
		PlayerPrefs.SetInt("MissionsFinished", 0);
		MainMenu.OpenMissionSelect = true;
		Host.LoadScene("Menu");
		Host.Step();
		Assert.False(Host.Find("StartButton").activeSelf);
		Assert.True(Host.Find("MissionWindow").activeSelf);
	}

	[Fact]
	public void J06_UnlockByVideo_WaitsForAVideoAndUnlocksOnReward()
	{
		Scenes.Register();
		// Mission 0 finished and no video unlock, so Mission1 is locked.
		PlayerPrefs.SetInt("MissionsFinished", 0);
		LevelUnlocker.LastUnlockedLevel = 0;
		Host.LoadScene("Menu");
		// Requested before any video is ready, so the unlock window first shows the waiting text
		// and the last failure message.
		GoogleAdMob.RequestRewardVideo();
		Host.Step();
		Host.Click(Host.Find("MissionSelectButton"));
		Assert.True(Host.Find("Mission1").GetComponent<MissionClick>().isLocked);
		Host.Click(Host.Find("UnlockButton"));
		Host.Step();
		var youCan = Host.Find("youCanLabel").GetComponent<UILabel>();
		Assert.True(Host.Find("UnlockWindow").activeInHierarchy);
		Assert.False(Host.Find("Watch").GetComponent<UIButton>().isEnabled);
		Assert.Equal(TextsAndMessages.VideoComming, youCan.text);
		Assert.Equal(GoogleAdMob.lastFailedMessage, Host.Find("ErrorLabel2").GetComponent<UILabel>().text);
		Assert.True(Host.Find("ErrorLabel2").activeSelf);

		// Once a video is ready, within 5.5 s the Watch button enables and both error labels hide,
		// so the window checks again while open.
		GoogleAdMob.testVideoReady = true;
		Host.Run(5.5f);
		Assert.True(Host.Find("Watch").GetComponent<UIButton>().isEnabled);
		Assert.False(Host.Find("ErrorLabel1").activeSelf);
		Assert.False(Host.Find("ErrorLabel2").activeSelf);
		Host.Click(Host.Find("Watch"));
		Host.Step();
		// Watch then Done grants the reward: LastUnlockedLevel becomes 1, mission 1 unlocks and
		// Play shows; 3.5 s later the unlock UI closes.
		Host.Click(Host.Find("Done"));
		Host.Step();
		Assert.Equal(1, LevelUnlocker.LastUnlockedLevel);
		Assert.True(Host.Find("UnlockAnim").activeSelf);
		Assert.False(Host.Find("Mission1").GetComponent<MissionClick>().isLocked);
		Assert.True(Host.Find("Play").activeSelf);
		Host.Run(3.5f);
		Assert.False(Host.Find("UnlockRoot").activeSelf);
	}

	[Fact]
	public void J08_Resolution_HalvesRestoresNativeAndShowsTheSize()
	{
		MySettings.StartScreenWidth = 1280;
		MySettings.StartScreenHeight = 720;
		ChangeResTest half = null;
		changeToNative native = null;
		UILabel shown = null, clamped = null;
		Host.Build(() =>
		{
			half = Obj<ChangeResTest>("Half");
			half.label = Obj<UILabel>("HalfLabel");
			native = Obj<changeToNative>("Native");
			native.label = Obj<UILabel>("NativeLabel");
			shown = Obj<UILabel>("Res");
			shown.gameObject.AddComponent<ShowRes>();
			clamped = Obj<UILabel>("Clamped");
			clamped.gameObject.AddComponent<ClampLabel>();
		});
		Host.Step();
		// The half label starts by showing the start size, and the clamped label takes the screen
		// width of 1280.
		Assert.Equal("1280 X 720", half.label.text);
		Assert.Equal(1280, clamped.width);
		// Two clicks still give "640 X 360", half the start size, not a quarter.
		Host.Click(half.gameObject);
		Host.Click(half.gameObject);
		Host.Step();
		Assert.Equal("640 X 360", shown.text);
		Host.Click(native.gameObject);
		Host.Step();
		Assert.Equal("1280 X 720", shown.text);

		// A SetResolution object applies the multiplier while it exists: 1280 × 0.5 = 640.
		// Destroying it restores 1280. finally resets the static, which GameTest does not.
		MySettings.ResolutionMultiplier = 0.5f;
		try
		{
			var set = Obj<SetResolution>("Set");
			Host.Step();
			Assert.Equal(640, Screen.width);
			Object.Destroy(set.gameObject);
			Host.Step();
			Assert.Equal(1280, Screen.width);
		}
		finally { MySettings.ResolutionMultiplier = 1; }
	}

	[Fact]
	public void J09_QuitAndRate_RateScreenOnlyForAnUnratedGameWithAFinishedMission()
	{
		Scenes.Register();
		// One mission finished in fresh preferences, so the game counts as unrated and quitting
		// leads to the rating scene.
		PlayerPrefs.SetInt("MissionsFinished", 1);
		Host.LoadScene("Menu");
		Host.Step();
		Host.Click(Host.Find("Quit"));
		Assert.True(Host.Find("QuitPanel").activeSelf);
		// No closes the quit panel without opening the stop panel.
		Host.Click(Host.Find("No"));
		Assert.False(Host.Find("QuitPanel").activeSelf);
		Assert.False(Host.Find("StopPanel").activeSelf);
		Host.Click(Host.Find("Quit"));
		// Yes loads RateQuit instead of quitting; a second frame fills its help label.
		Host.Click(Host.Find("Yes"));
		Host.Step();
		Assert.Equal("RateQuit", Scene);
		Assert.False(Application.quitRequested);
		Host.Step();
		Assert.Equal(TextsAndMessages.HelpByRating, Host.Find("HelpLabel").GetComponent<UILabel>().text);

		// The store link depends on Application.platform; on Android RateMe opens
		// googlePlayAdressFree.
		Application.platform = RuntimePlatform.Android;
		Host.Click(Host.Find("RateMe"));
		Assert.Equal(new[] { MySettings.googlePlayAdressFree }, Application.openedUrls);
		// RateMeAndQuit opens a second address and also requests quit.
		Host.Click(Host.Find("RateMeAndQuit"));
		Assert.Equal(2, Application.openedUrls.Count);
		Assert.True(Application.quitRequested);
		// Cleared so the next quit request can be told apart.
		Application.quitRequested = false;

		GameObject menu = null, quitWindow = null;
		// A separate quit-window chain: OpenQuitWindow swaps the menu for the quit window, and
		// Cancel swaps them back.
		Host.Build(() =>
		{
			menu = Obj("MenuWindow");
			quitWindow = Obj("QuitWindow", null, false);
			var show = quitWindow.AddComponent<QuitShowWindow>();
			show.cancelButton = Obj<ButtonQuit>("Cancel", quitWindow);
			show.cancelButton.quitWindow = quitWindow;
			var yes = Obj<QuitYes>("QuitYes", quitWindow);
			EventDelegate.Add(yes.gameObject.AddComponent<UIButton>().onClick, yes.QuitApp);
			Obj<OpenQuitWindow>("OpenQuit", menu).qWindow = show;
			menu.GetComponentInChildren<OpenQuitWindow>().cancelWindow = menu;
		});
		Host.Click(Host.Find("OpenQuit"));
		Assert.False(menu.activeSelf);
		Assert.True(quitWindow.activeSelf);
		Host.Click(Host.Find("Cancel"));
		Assert.True(menu.activeSelf);
		Assert.False(quitWindow.activeSelf);
		Host.Click(Host.Find("OpenQuit"));
		// QuitYes also goes to RateQuit and requests quit.
		Host.Click(Host.Find("QuitYes"));
		Host.Step();
		Assert.Equal("RateQuit", Scene);
		Assert.True(Application.quitRequested);

		// ResetStats sets MissionsFinished to -1 and the rated flag to 0.
		Host.Click(Obj<ResetStats>("Reset").gameObject);
		Assert.Equal(-1, PlayerPrefs.GetInt("MissionsFinished"));
		Assert.Equal(0, PlayerPrefs.GetInt(MySettings.GameRatedName));
	}

	[Fact]
	public void J10_Links_OpenTheirAddressesAndTheStoreByPlatform()
	{
		// Four clicks with no platform set are expected to record only these three addresses, in
		// this order.
		Host.Click(Obj<GoToFacebook>("Facebook").gameObject);
		Host.Click(Obj<GoToTwitter>("Twitter").gameObject);
		Host.Click(Obj<GoToYoutube>("Youtube").gameObject);
		var store = Obj<GoToGooglePlay>("Store").gameObject;
		Host.Click(store);
		Assert.Equal(new[] { MySettings.facebookAdress, MySettings.twitterAdress, MySettings.patreonAdress }, Application.openedUrls);
		// The store button follows the platform: the App Store address on iPhone, then Google Play
		// on Android, appended at indices 3 and 4.
		Application.platform = RuntimePlatform.IPhonePlayer;
		Host.Click(store);
		Application.platform = RuntimePlatform.Android;
		Host.Click(store);
		Assert.Equal(new[] { MySettings.appStoreAdress, MySettings.googlePlayAdress }, Application.openedUrls.GetRange(3, 2));
	}

	[Fact]
	public void J11_Credits_StartByThemselvesScrollAndATapReturns()
	{
		GameObject menu = null, credits = null, stop = null;
		Credits roll = null;
		Host.Build(() =>
		{
			menu = Obj("MainMenuPanel");
			stop = Obj("StopPanel", null, false);
			credits = Obj("CreditsPanel", null, false);
			var button = Obj<CreditsButton>("CreditsButton", menu);
			// Credits start by themselves after 2 s, so 2.2 s of idle time opens the panel and
			// hides the menu.
			button.timeautostart = 2;
			button.stopPanel = stop;
			button.creditsPanel = credits;
			button.mainMenuPanel = menu;
			credits.AddComponent<TapAnyWhere>();
			credits.AddComponent<AudioSource>();
			roll = credits.AddComponent<Credits>();
			roll.stopPanel = stop;
			roll.creditsPanel = credits;
			roll.mainMenuPanel = menu;
			roll.text = Obj("Text", credits);
		});
		Host.Run(2.2f);
		Assert.True(credits.activeSelf);
		Assert.False(menu.activeSelf);
		// One second into the roll, the text has risen above -400 and the audio has faded in past
		// 0.3.
		Host.Run(1);
		Assert.True(roll.text.transform.localPosition.y > -400);
		Assert.True(credits.GetComponent<AudioSource>().volume > 0.3f);
		// Any touch ends the credits and returns to the menu.
		Host.SetTouches(new Touch());
		Host.Step();
		Assert.True(menu.activeSelf);
		Assert.False(credits.activeSelf);

		Scenes.Register();
		// LoadMenuCredits loads Menu with the credits panel open in place of the main window; the
		// two frames cover loading and the scene's start.
		Obj<LoadMenuCredits>("Back");
		Host.Step();
		Host.Step();
		Assert.Equal("Menu", Scene);
		Assert.True(Host.Find("CreditsPanel").activeSelf);
		Assert.False(Host.Find("MainWindow").activeSelf);
	}
}

// The scenes the scripts load by name, built in code as the editor would have saved them: the
// company screen with the consent window, the main menu, the loading screen and a small level.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Maps each scene name used with Host.LoadScene to the method that builds that scene. Program
	/// calls this once, before it loads CompanyScreen.
	/// </summary>
	public static void Register()
	{
		Host.RegisterScene("CompanyScreen", CompanyScreen);
		Host.RegisterScene("Menu", Menu);
		Host.RegisterScene("LoadScreen", LoadScreen);
		Host.RegisterScene("scene0", Scene0);
		Host.RegisterScene("RateQuit", RateQuit);
	}

	/// <summary>
	/// Passing false to SetParent keeps the local pose instead of the world pose, so positions set
	/// later on a child are relative to its parent. An object asked to be inactive is switched off
	/// only after it is parented.
	/// </summary>
	public static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		if (!active) go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Like Obj, but returns the component it adds, so one call can create, parent and configure a
	/// script.
	/// </summary>
	public static T Obj<T>(string name, GameObject parent = null, bool active = true) where T : Component
	{
		return Obj(name, parent, active).AddComponent<T>();
	}

	/// <summary>
	/// Assigns a field by its name through Host.SetField and returns the same target.
	/// </summary>
	static T Set<T>(T target, string field, object value)
	{
		Host.SetField(target, field, value);
		return target;
	}

	public static void CompanyScreen()
	{
		var ui = Obj("UI Root");
		var fader = Obj<UITexture>("Fader", ui);
		fader.color = Color.black;
		var company = Obj<CompanyScreen>("CompanyScreen", ui);
		company.texture_fader = fader;
		company.label = Obj<UILabel>("Loading", ui, false);
		company.Deley = 1;
		company.fakeDeley = 2;
		// With the script disabled, its Update does not run yet. The Loading label and the
		// language window also start hidden, so the policy window is what shows first.
		company.enabled = false;

		company.language = Obj("LanguageWindow", ui, false);
		string[] languages = { "English", "Portuguese", "Spanish" };
		for (int i = 0; i < languages.Length; i++)
		{
			var button = Obj<SelectLanguage>(languages[i], company.language);
			// The value is built from the loop index through the field's own enum type. So English
			// becomes value 0 of that enum, Portuguese 1 and Spanish 2.
			Set(button, "language", Enum.ToObject(Host.FieldType(button, "language"), i));
			Set(button, "reciver", company.gameObject);
		}

		var policy = Obj("PolicyWindow", ui);
		var accept = Obj<PolicyAccept>("Accept", policy);
		Set(accept, "companyScreen", company);
		Set(accept, "root", policy);
		Set(accept, "checkBox", Obj<UIToggle>("Agree", policy));
		// The UIButton is added to the Accept object itself, the same object that carries
		// PolicyAccept.
		Set(accept, "button", accept.gameObject.AddComponent<UIButton>());
		Obj<GoToPrivacyPolicy>("PrivacyPolicy", policy);
		// The quit panel sits under the UI root, not inside the policy window, and starts hidden.
		Obj<PolicyExit>("Exit", policy).quitPanel = Obj("QuitPanel", ui, false);
	}

	public static void Menu()
	{
		var ui = Obj("UI Root");
		// The ambient sound gets a clip array of length 1 whose single element is null.
		Obj<AudioSource>("Music", ui).gameObject.AddComponent<AmbientSound>().Clips = new AudioClip[1];
		var main = Obj("MainWindow", ui);
		// MainMenu is created inactive and switched on as the method's last step. When it wakes,
		// every field and window assigned below is already in place.
		var menu = Obj<MainMenu>("MainMenu", ui, false);
		menu.startButton = Obj("StartButton", main);
		var startLabel = Obj<UILabel>("StartLabel", menu.startButton);
		// The object name and the field name are the same string, so each label can be found in
		// the scene under its field's name.
		foreach (string label in new[] { "label_start", "label_cont", "label_credits", "label_qiut", "label_options",
			"label_misionselect", "label_misionselect1", "label_unlock", "label_start2", "label_back" })
			Set(menu, label, Obj<UILabel>(label, main));

		var missions = Obj("MissionWindow", ui, false);
		var showMissions = Obj<ShowMissionWindow>("MissionSelectButton", main);
		// This button closes the main window and opens the mission window. MainMenu also keeps it
		// as selectMissionButton.
		showMissions.ToClose = new[] { main };
		showMissions.ToOpen = new[] { missions };
		Set(menu, "selectMissionButton", showMissions);
		var select = Obj<MissionSelect>("MissionList", missions);
		select.gameObject.AddComponent<UIScrollView>();
		select.sprite = Obj<UISprite>("MiniScreen", missions);
		select.startButton = Obj("Play", missions);
		select.startButton.AddComponent<LoadSelected>();
		select.unlockButton = Obj("UnlockButton", missions);
		select.unlockButton.AddComponent<UnlockSelected>();
		// Three rows, Mission0 to Mission2. Each row has a name label, a lock sprite and a
		// UIButton on the row object itself.
		for (int i = 0; i < 3; i++)
		{
			var row = Obj<MissionClick>("Mission" + i, select.gameObject);
			row.label = Obj<UILabel>("Name", row.gameObject);
			row.lockSprite = Obj<UISprite>("Lock", row.gameObject);
			row.button = row.gameObject.AddComponent<UIButton>();
		}
		Set(menu, "missionSelect", select);

		// The start button gets the same close-main, open-missions pair, so both buttons lead to
		// the mission window.
		var start = menu.startButton.AddComponent<ShowMissionWindow>();
		start.ToClose = new[] { main };
		start.ToOpen = new[] { missions };

		var options = Obj("OptionsWindow", ui, false);
		var open = Obj<OpenOptions>("Options", main);
		open.window = options;
		var look = Obj<LookSensivityChange>("LookSensivity", options);
		look.lookSensivity = look.gameObject.AddComponent<UISlider>();
		look.lookSensivity.foregroundWidget = Obj<UISprite>("LookSensivityBar", look.gameObject);
		// NGUI's EventDelegate makes the slider's onChange call ChangeSensivity, so moving the bar
		// reaches the script.
		EventDelegate.Add(look.lookSensivity.onChange, look.ChangeSensivity);
		var cancel = Obj<OpButtonCancel>("OptionsOk", options);
		cancel.window = options;

		// One hidden stop panel is shared by four holders: the quit button, the No button, the
		// credits roll and the credits button.
		var stop = Obj("StopPanel", ui, false);
		var quit = Obj<QuitGame>("Quit", main);
		quit.stopPanel = stop;
		quit.quitPanel = Obj("QuitPanel", ui, false);
		Obj<YesButton>("Yes", quit.quitPanel);
		var no = Obj<Nobutton>("No", quit.quitPanel);
		no.stopPanel = stop;
		// No holds the same quit panel object that the quit button holds.
		no.quitPanel = quit.quitPanel;

		// The credits panel starts hidden. Credits and CreditsButton both hold the stop, credits
		// and main window panels.
		var credits = Obj("CreditsPanel", ui, false);
		credits.AddComponent<TapAnyWhere>();
		credits.AddComponent<AudioSource>();
		var roll = credits.AddComponent<Credits>();
		roll.stopPanel = stop;
		roll.creditsPanel = credits;
		roll.mainMenuPanel = main;
		roll.text = Obj("CreditsText", credits);
		var creditsButton = Obj<CreditsButton>("CreditsButton", main);
		creditsButton.stopPanel = stop;
		creditsButton.creditsPanel = credits;
		creditsButton.mainMenuPanel = main;

		Obj<GoToFacebook>("Facebook", main);
		// Built before the menu is switched on, so MainMenu wakes with the unlock window already
		// present.
		LevelUnlockWindow(ui);
		menu.gameObject.SetActive(true);
	}

	// The window that unlocks the selected mission for a rewarded video.
	static void LevelUnlockWindow(GameObject ui)
	{
		// The window hangs under a hidden root, so it shows only once that root is switched on.
		var root = Obj("UnlockRoot", ui, false);
		var window = Obj("UnlockWindow", root);
		var unlocker = Obj<LevelUnlocker>("LevelUnlocker", ui);
		Set(unlocker, "root", root);
		Set(unlocker, "window", window);
		// Each label's object is named like the LevelUnlocker field it fills.
		foreach (string label in new[] { "welcomeLabel", "youCanLabel", "wouldYouLabel", "ErrorLabel1", "ErrorLabel2", "Ifskipped" })
			Set(unlocker, label, Obj<UILabel>(label, window));
		foreach (string go in new[] { "connecting", "skippdeSprite", "successSprite" })
			Set(unlocker, go, Obj(go, window));
		// The entries come in pairs of object name and message: Watch sends WatchLU, Back sends
		// BackLU and Done sends DoneLU, each to the LevelUnlocker's object. The loop steps by two,
		// so the array must have an even length.
		string[] buttons = { "Watch", "WatchLU", "Back", "BackLU", "Done", "DoneLU" };
		for (int i = 0; i < buttons.Length; i += 2)
		{
			var button = Obj<SendMessage>(buttons[i], window);
			Set(button, "reciver", unlocker.gameObject);
			Set(button, "message", buttons[i + 1]);
		}
		// The buttons are found by name only after the loop has created them. Watch also gets a
		// UIButton, while Back and Done are passed as plain objects.
		Set(unlocker, "buttonWatch", Host.Find("Watch").AddComponent<UIButton>());
		Set(unlocker, "buttonBack", Host.Find("Back"));
		Set(unlocker, "buttonDone", Host.Find("Done"));
		// The animation starts inactive under the hidden root. Its label also serves as the
		// unlocker's unlockLabel.
		var anim = Obj<UnlockAnim>("UnlockAnim", root, false);
		anim.root = root;
		anim.label = Obj<UILabel>("unlockLabel", anim.gameObject);
		Set(unlocker, "unlockLabel", anim.label);
		Set(unlocker, "unlockAnim", anim.gameObject);
	}

	// The rate screen that the quit buttons load for an unrated game.
	public static void RateQuit()
	{
		var ui = Obj("UI Root");
		// HelpByRate gets two labels, HelpLabel and StarsLabel. RateMe and RateMeAndQuit each sit
		// on their own object under the same root.
		var help = Obj<HelpByRate>("HelpByRate", ui);
		Set(help, "label", Obj<UILabel>("HelpLabel", ui));
		Set(help, "label1", Obj<UILabel>("StarsLabel", ui));
		Obj<RateMe>("RateMe", ui);
		Obj<RateMeAndQuit>("RateMeAndQuit", ui);
	}

	public static void LoadScreen()
	{
		var ui = Obj("UI Root");
		var load = Obj<LoadScene>("Loading", ui);
		Set(load, "loadingUI", Obj<UISlider>("Progress", ui));
		Set(load, "uITexture", Obj<UITexture>("Screen", ui));
		// Three screen textures; only the first has a name, ScreenLevel0.
		Set(load, "screens", new Texture[] { new Texture { name = "ScreenLevel0" }, new Texture(), new Texture() });
	}

	// The player rig: the body that moves and turns, the chest and head that pitch, the camera
	// with the hit flash and the weapon holster, and the HUD with its touch zones.
	public static Player PlayerRig(Vector3 position)
	{
		// The rig's name and tag are both Player. Program's trigger command looks up an object
		// named Player when no other object is given.
		var rig = Obj("Player");
		rig.tag = "Player";
		rig.transform.position = position;
		rig.AddComponent<CharacterController>();
		var stick = rig.AddComponent<SimpleJoystick>();
		stick.touchZone = new TouchZone { x = 0, x1 = 0.4f, y = 0, y1 = 0.6f };
		var look = rig.AddComponent<TouchLook>();
		var motor = rig.AddComponent<SimpleCharacterMotor>();
		var chest = Obj("Chest", rig);
		var head = Obj("Head", chest);
		// The head sits 1.7 units above the chest and carries the camera parent. Camera, hand,
		// tracer and holster are all below it, so they follow the chest's and head's pose.
		head.transform.localPosition = new Vector3(0, 1.7f, 0);
		var cameraParent = Obj("CameraParent", head);
		var fpsCamera = Obj<Camera>("MainCamera", cameraParent);
		var flash = Obj<MeshRenderer>("HitFlash", fpsCamera.gameObject);
		flash.enabled = false;
		// The flash renderer starts disabled. PlayerWasHitScreen is given the camera parent, not
		// the camera, as the transform to kick.
		flash.gameObject.AddComponent<PlayerWasHitScreen>().TransformToKick = cameraParent.transform;
		// Unity's Camera.main returns the camera tagged MainCamera.
		fpsCamera.tag = "MainCamera";
		var weaponCamera = Obj<Camera>("WeaponCamera", fpsCamera.gameObject);
		var tracer = Obj("HeadTracer", fpsCamera.gameObject);
		var hand = Obj("Hand", fpsCamera.gameObject);
		hand.transform.localPosition = new Vector3(0.3f, -0.3f, 0.5f);
		// The additional trigger starts inactive with its own tag, and Singles keeps it.
		var extra = Obj("AdditionalTrigger", rig, false);
		extra.tag = "PlayersAditionalTriger";

		// Under the weapon camera, the holster gets three weapons: the empty hand with gun type 0,
		// the Luger with 1 and the Mp40 with 3.
		var holster = Obj<WeaponHolster>("Holster", weaponCamera.gameObject);
		Weapon(holster.gameObject, "EmptyHand", Guns.Empty, 0, AmmoType.NoAmmo, "Hand_Ikon", true);
		Weapon(holster.gameObject, "Luger", Guns.luger, 1, AmmoType.ammoParabellum, "Luger_Ikon", false);
		Weapon(holster.gameObject, "Mp40", Guns.Mp40, 3, AmmoType.ammo9mm, "Mp40_Ikon", false);

		// The HUD is a root object, not part of the rig; Scene0 finds it by name.
		var hud = Obj("HUD");
		var singles = rig.AddComponent<Singles>();
		Set(singles, "player", rig.transform);
		Set(singles, "mainCamera", fpsCamera.transform);
		Set(singles, "playerHand", hand.transform);
		Set(singles, "playerHeadTracer", tracer.transform);
		Set(singles, "playersAditionalTriger", extra);

		// Player is added last, after the children and Singles exist. It gets its component bundle
		// and a new PlayerInfo by field name. After each command, Program subscribes to health
		// changes of whatever Player.playerInfo then holds.
		var player = rig.AddComponent<Player>();
		Set(player, "pComponents", new PlayerComponents
		{
			look = look,
			motor = motor,
			hud = hud,
			WeaponCamera = weaponCamera,
			FpsCamera = fpsCamera,
			FpsCameraTrans = fpsCamera.transform,
			playerTrans = rig.transform,
			draggindHand = hand.transform,
			chestTrans = chest.transform,
			headTrans = head.transform
		});
		Set(player, "pInfo", new PlayerInfo());
		return player;
	}

	/// <summary>
	/// The result is declared as Weapon, so WeaponEmpty must be a kind of Weapon. That is also why
	/// Scene0 can fetch the empty hand with GetComponent of Weapon. Gun, gun type, ammo kind and
	/// icon sprite are set by field name.
	/// </summary>
	public static Weapon Weapon(GameObject holster, string name, Guns gun, int gunType, AmmoType ammo, string sprite, bool empty)
	{
		var go = Obj(name, holster);
		go.AddComponent<Animation>();
		var weapon = empty ? go.AddComponent<WeaponEmpty>() : go.AddComponent<Weapon>();
		Set(weapon, "gun", gun);
		Set(weapon, "gunType", gunType);
		Set(weapon, "ammoType", ammo);
		Set(weapon, "spriteName", sprite);
		go.AddComponent<AnimateWeapon>();
		return weapon;
	}

	// The level's menus: the message window, the pause window with the briefing, and the
	// restart, restart-dead and next-mission windows.
	public static Menus LevelMenus(GameObject hud, Player player)
	{
		var ui = Obj("Menus");
		var menus = ui.AddComponent<Menus>();
		// The message window starts hidden. Its OK button is a MessageOK child.
		var message = Obj<MessageWindow>("MessageWindow", ui, false);
		message.Caption = Obj<UILabel>("Caption", message.gameObject);
		message.Text = Obj<UILabel>("Text", message.gameObject);
		message.Buton = Obj<UILabel>("ButtonLabel", message.gameObject);
		message.ButtonClick = Obj<MessageOK>("MessageOk", message.gameObject);
		var restart = Obj("RestartWindow", ui, false);
		var restartDead = Obj("RestartWindowDead", ui, false);
		Set(menus, "restartWindow", restart);
		Set(menus, "restartWindowDead", restartDead);
		var next = Obj("NextMissionWindow", ui, false);
		var finished = next.AddComponent<LevelIsFinished>();
		// Both buttons of the next-mission window are MissionEndMainMenu. Only the second one has
		// openMissionSelect set.
		var mainMenu = Obj<MissionEndMainMenu>("MainMenuButton", next);
		Set(finished, "mainMenu", Obj<UILabel>("MainMenuLabel", mainMenu.gameObject));
		var nextMission = Obj<MissionEndMainMenu>("NextMissionButton", next);
		nextMission.openMissionSelect = true;
		Set(finished, "nextMission", Obj<UILabel>("NextMissionLabel", nextMission.gameObject));
		Set(menus, "nextMissionWindow", next);
		// Restart Mission loads the level again through the loading screen, Main Menu the menu, Exit quits.
		void Label(Component button, string label) { Set(menus, label, Obj<UILabel>(label, button.gameObject)); }
		Label(Obj<LoadSelected>("RestartMission1", restart), "label_restartMission1");
		Label(Obj<MissionEndMainMenu>("MainMenu1", restart), "label_mainMenu1");
		var exit = Obj<QuitYes>("Exit1", restart);
		// Through EventDelegate, Exit1's own UIButton calls QuitApp on click.
		EventDelegate.Add(exit.gameObject.AddComponent<UIButton>().onClick, exit.QuitApp);
		Label(exit, "label_exit1");
		Label(Obj<LoadSelected>("RestartMission2", restartDead), "label_restartMission2");
		Label(Obj<MissionEndMainMenu>("MainMenu2", restartDead), "label_mainMenu2");
		foreach (string label in new[] { "label_continue", "label_options", "label_continue2" })
			Set(menus, label, Obj<UILabel>(label, ui));

		var pause = Obj<ButtonSettings>("PauseButton", hud);
		pause.gameObject.AddComponent<UISprite>();
		// The pause button sends the Settings message to its own object, the object that carries
		// ButtonSettings.
		Set(pause.gameObject.AddComponent<SendMessage>(), "reciver", pause.gameObject);
		Set(pause.GetComponent<SendMessage>(), "message", "Settings");
		Obj<AppEscape>("AppEscape").settingIcon = pause;
		pause.RestartWindow = Obj("PauseWindow", ui, false);
		pause.ResumeButton = Obj("Resume", pause.RestartWindow);
		pause.ContinueButton = Obj("Continue", pause.RestartWindow);
		// Resume and Continue each get MessageOK and a ShowWindow that closes the pause window.
		foreach (GameObject button in new[] { pause.ResumeButton, pause.ContinueButton })
		{
			button.AddComponent<MessageOK>();
			button.AddComponent<ShowWindow>().ToClose = new[] { pause.RestartWindow };
		}
		pause.Buttons = Obj("Buttons", pause.RestartWindow);
		pause.hud = hud;
		// The pause script is handed the player's look and motor components.
		pause.look = player.GetComponent<TouchLook>();
		pause.motor = player.GetComponent<SimpleCharacterMotor>();
		Obj<UILabel>("Message", hud).gameObject.AddComponent<MessageLabel>();
		var health = Obj<UISlider>("PlayerHealth", hud);
		health.foregroundWidget = Obj<UISprite>("PlayerHealthBar", health.gameObject);
		// The health slider has a bar sprite and UpdateHealth on it.
		health.gameObject.AddComponent<UpdateHealth>();
		return menus;
	}

	// The HUD's enemy side: the angry icon, the awareness bar, the sense bars and the health bar
	// of the soldier who was hit.
	public static void EnemyHud(GameObject hud)
	{
		// The enemy health bar and the angry icon are root objects, not HUD children. The icon's
		// renderer starts disabled.
		var health = Obj<EnamyHealth>("HealthBar");
		health.bar = Obj<UISlider>("Bar", health.gameObject);
		var angry = Obj<IconAngry>("AngryIcon");
		angry.Angry = new Texture { name = "Angry" };
		angry.AngryVery = new Texture { name = "AngryVery" };
		Obj<MeshRenderer>("Icon", angry.gameObject).enabled = false;
		var awareness = Obj<UISlider>("Awareness", hud);
		awareness.foregroundWidget = Obj<UISprite>("Overlay", awareness.gameObject);
		// EnamyBeAgresive reports awareness through static calls on ShowAwarnes and HUD, the two
		// types added here.
		awareness.gameObject.AddComponent<ShowAwarnes>();
		var hudScript = hud.AddComponent<HUD>();
		var bars = new SenseProgresBar[2];
		for (int i = 0; i < bars.Length; i++)
		{
			var bar = Obj("SenseBar" + i, hud);
			// Each sense bar's mesh starts with six zeroed vertices and six UVs.
			bar.AddComponent<MeshFilter>().mesh.vertices = new Vector3[6];
			bar.GetComponent<MeshFilter>().mesh.uv = new Vector2[6];
			bars[i] = bar.AddComponent<SenseProgresBar>();
		}
		Set(hudScript, "senseBars", bars);
	}

	/// <summary>
	/// PoseDoll and Characterization both have a field named like each entry, and Doll and Soldier
	/// set one field per entry.
	/// </summary>
	public static readonly string[] Bones = { "Base", "Pelvis", "LThigh", "LCalf", "LFoot", "RThigh", "RCalf", "RFoot", "Spine1",
		"Spine2", "Spine3", "Spine4", "Ribcage", "Neck1", "Neck2", "Head", "LCollarbone", "LUpperarm", "LForearm", "LPalm",
		"RCollarbone", "RUpperarm", "RForearm", "RPalm" };

	// A dead body as its prefab holds it: bones, rigid bodies on the ribcage and head, the four
	// skins, and the uniform to take from it.
	public static PoseDoll Doll(string name, Vector3 position)
	{
		var root = Obj(name);
		root.transform.position = position;
		var doll = root.AddComponent<PoseDoll>();
		foreach (string bone in Bones) Set(doll, bone, Obj(bone, root).transform);
		// Of the bones, only Spine4 and Head get rigid bodies here.
		doll.Spine4.gameObject.AddComponent<Rigidbody>();
		doll.Head.gameObject.AddComponent<Rigidbody>();
		doll.normalSkinn = Obj<SkinnedMeshRenderer>("Skin", root);
		doll.normalSkinnL = Obj<SkinnedMeshRenderer>("SkinL", root);
		doll.nudeSkinn = Obj<SkinnedMeshRenderer>("Nude", root);
		doll.nudeSkinnL = Obj<SkinnedMeshRenderer>("NudeL", root);
		// The doll shares MissionManager.Soldiers.
		Set(doll, "soldiers", MissionManager.Soldiers);
		// The uniform pickup starts disabled.
		Obj<CollectableUniform>("Uniform", root).enabled = false;
		return doll;
	}

	// A soldier with his eye, perception, suspicion, (still disabled) shooter, his bones and
	// dead body, and the gun that he drops as a pickup.
	public static EnamyAI Soldier(string name, Vector3 position, float yaw)
	{
		var go = Obj(name);
		go.transform.position = position;
		// The yaw turns him only about the vertical axis. Scene0 places him at z 10 with yaw 180,
		// so he faces the player at z -10.
		go.transform.eulerAngles = new Vector3(0, yaw, 0);
		go.AddComponent<Animator>();
		go.AddComponent<SoldierAnimator>();
		var head = Obj("Head", go);
		// The head is 1.7 units up and carries the eye that EnamyBeAgresive finds as a child; its
		// parent, this head, becomes that script's head.
		head.transform.localPosition = new Vector3(0, 1.7f, 0);
		Obj<EnamyEye>("Eye", head);
		Obj<SkinnedMeshRenderer>("Body", go);
		var gun = Obj("Gun", go);
		Obj<GunBarrel>("Barrel", gun).transform.localPosition = new Vector3(0, 1.3f, 0.6f);
		// The gun is a kinematic body with a disabled 0.1 by 0.1 by 0.8 box collider. Its weapon
		// and ammo pickups are disabled too, so it is no pickup until those are switched on.
		gun.AddComponent<Rigidbody>().isKinematic = true;
		var gunBox = gun.AddComponent<BoxCollider>();
		gunBox.size = new Vector3(0.1f, 0.1f, 0.8f);
		gunBox.enabled = false;
		var pickup = gun.AddComponent<CollectibleWeapon>();
		pickup.gun = Guns.Mp40;
		pickup.CommName = "Take Mp40";
		pickup.enabled = false;
		var ammo = gun.AddComponent<CollectableAmmo>();
		ammo.ammoType = AmmoType.ammo9mm;
		ammo.enabled = false;
		var characterization = go.AddComponent<Characterization>();
		// Head reuses the head object above, so the eye, healthTrans and the Head bone are one
		// transform. Every other bone gets a new child.
		foreach (string bone in Bones) Set(characterization, bone, bone == "Head" ? head.transform : Obj(bone, go).transform);
		var soldier = go.AddComponent<EnamySoldier>();
		soldier.Weapon = gun;
		// The dead body is first built in the scene at the origin. The soldier keeps what
		// Host.Prefab returns for it.
		soldier.Doll = Host.Prefab(Doll(name + "Body", Vector3.zero).gameObject);
		soldier.uniform = Uniforms.Wermaht;
		Set(soldier, "healthTrans", head.transform);
		var ai = go.AddComponent<EnamyAI>();
		ai.modifiers = new Modifiers();
		go.AddComponent<EnamyShooter>().enabled = false;
		// Added last on purpose: on an active object its Awake runs here, and it must find
		// EnamyAI, the disabled EnamyShooter and the eye. It later switches the shooter on when he
		// turns aggressive.
		go.AddComponent<EnamyBeAgresive>();
		return ai;
	}

	// A small level: the player, his HUD and menus, the mission with its manager, a soldier
	// and a box of ammunition.
	public static void Scene0()
	{
		var player = PlayerRig(new Vector3(0, 0, -10));
		// Found by name, so PlayerRig must have run first.
		var hud = Host.Find("HUD");
		LevelMenus(hud, player);
		EnemyHud(hud);
		Obj<AudioSource>("Audio2D").gameObject.AddComponent<Audio2D>();
		Obj<AudioSource>("Alarm").gameObject.AddComponent<AlarmTrigger>();
		var music = Obj<AmbientSound>("Music");
		music.gameObject.AddComponent<AudioSource>();
		music.gameObject.AddComponent<AudioSource>();
		// The music has two AudioSources and four clip slots, all null.
		music.Clips = new AudioClip[4];
		Obj<IDBools>("IDBools");
		Obj<Audio3D>("Audio3D").ricochetAudio = new AudioClip[1];
		var trails = Obj<BulletTrialManager>("BulletTrails");
		// The trail and mark templates start inactive; the manager gets four slots for each.
		trails.BulletTrial = Obj<BulletTrail>("BulletTrail", null, false).gameObject;
		trails.BulletMark = Obj("BulletMark", null, false);
		trails.Trials = new BulletTrail[4];
		trails.Marks = new GameObject[4];

		var commands = Obj<ActionCommand>("ActionCommand", hud);
		commands.CommLabelsContainer = Obj("Commands", commands.gameObject);
		// Six command labels, Command0 to Command5.
		for (int i = 0; i < 6; i++) Obj<UILabel>("Command" + i, commands.CommLabelsContainer);
		commands.Window = Obj("CommandWindow", commands.gameObject);
		commands.zone = Obj<UITouchZone>("CommandZone", hud);
		commands.look = player.GetComponent<TouchLook>();

		var mission = Obj("Mission");
		var end = Obj("PointerEnd");
		// The mission's end pointer is at z 20, past the soldier at z 10.
		end.transform.position = new Vector3(0, 0, 20);
		var m0 = mission.AddComponent<Mission_0>();
		Set(m0, "pointerEnd", end.transform);
		// All objectives are visible except index 2, and only index 3 starts complete.
		var objectives = new MissionObjective[5];
		// The "no alarm" objective holds until an alarm ends the mission.
		for (int i = 0; i < 5; i++) objectives[i] = new MissionObjective { isVisible = i != 2, isComplete = i == 3, color = Color.white };
		Set(m0, "missionObjectives", objectives);
		var holster = Host.Find("Holster");
		// The starting loadout is the empty hand and the Luger, with slot 1, the Luger, active and
		// 16 Parabellum rounds. The Mp40 is in the holster but in no slot.
		Set(m0, "minfo", new MissionBase.MInfo
		{
			weaponSlots = new[] { holster.transform.Find("EmptyHand").GetComponent<Weapon>(), holster.transform.Find("Luger").GetComponent<Weapon>() },
			ActiveWeapon = 1,
			ammoParabellum = 16,
			checkpoints = new GameObject[0]
		});

		var manager = Obj<MissionManager>("MissionManager");
		Set(manager, "mission", mission);
		// PauseWindow exists only because LevelMenus ran earlier in this method.
		var briefing = Obj("Briefing", Host.Find("PauseWindow"));
		Set(manager, "briefingLabel", Obj<UILabel>("BriefingText", briefing));
		var boxes = new UISprite[5];
		var ticks = new UISprite[5];
		var texts = new UILabel[5];
		// Five boxes, one per objective index, each with a tick and a text label.
		for (int i = 0; i < 5; i++)
		{
			boxes[i] = Obj<UISprite>("Objective" + i, briefing);
			ticks[i] = Obj<UISprite>("Tick", boxes[i].gameObject);
			texts[i] = Obj<UILabel>("ObjectiveText" + i, boxes[i].gameObject);
		}
		Set(manager, "checkBoxSprites", boxes);
		Set(manager, "checkTickSprites", ticks);
		Set(manager, "objectiveLabels", texts);

		// The mission object is handed to the soldier as sendDeathMessageTo.
		Set(Soldier("Soldier", new Vector3(0, 0, 10), 180).GetComponent<EnamySoldier>(), "sendDeathMessageTo", mission);
		var ammo = Obj<CollectableAmmo>("AmmoBox");
		// The box lies at z -3, between the player at z -10 and the soldier. It holds 8 rounds of
		// the Luger's ammunition kind.
		ammo.transform.position = new Vector3(0, 0, -3);
		ammo.ammoType = AmmoType.ammoParabellum;
		ammo.ammo = 8;
	}
}

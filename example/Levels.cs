// The game's levels, built in code as the Unity scenes would hold them: the objects that the scripts
// find by name or tag, and the links that the inspector would set (the scripts' public fields).
using System;
using System.Reflection;
using UnityEngine;

public static class Levels
{
	/// <summary>
	/// Set by the first Register call, so later calls return at once and no level is added twice.
	/// </summary>
	static bool s_bRegistered;

	/// <summary>
	/// Adds the levels "Splash", "MainMenu", "Season1" to "Season5" and "iTweenSamples", each with
	/// the method that builds its objects.
	/// </summary>
	public static void Register()
	{
		if (s_bRegistered) return;
		s_bRegistered = true;
		Engine.AddLevel("Splash", Splash);
		Engine.AddLevel("MainMenu", MainMenu);
		for (int s = 1; s <= 5; s++)
		{
			// The for loop's s is one variable shared by all iterations, so a lambda capturing it
			// would see 6 once the loop ends; the copy gives each level its own season, e.g.
			// "Season3" builds Season(3).
			int iSeason = s;
			Engine.AddLevel("Season" + iSeason, () => Season(iSeason));
		}
		Engine.AddLevel("iTweenSamples", ITweenSamples);
	}

	static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Returns the new component rather than its object; callers reach the object through
	/// gameObject.
	/// </summary>
	static T Add<T>(string name, GameObject parent = null, string tag = "Untagged") where T : Component, new()
	{
		return Obj(name, parent, tag).AddComponent<T>();
	}

	// The script's sprite, text, button and clip fields still empty get new objects named Script.Field
	static T Fill<T>(T script) where T : MonoBehaviour
	{
		// Only public instance fields are looked at. A field the caller set before Fill is kept,
		// so links must be assigned first. Fields of other types (game objects, transforms,
		// scripts) stay null.
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Named by the script's type, so scripts of one type get the same names: all five
			// medals' objects for a field X are each named Medal.X.
			string name = script.GetType().Name + "." + field.Name;
			if (field.GetValue(script) != null) continue;
			// A field of any SpriteRoot type gets a child object holding a component of that
			// field's exact type, e.g. a PackedSprite field gets a PackedSprite.
			if (typeof(SpriteRoot).IsAssignableFrom(field.FieldType))
				field.SetValue(script, Obj(name, script.gameObject).AddComponent(field.FieldType));
			else if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, new AudioClip(name, 1));
		}
		return script;
	}

	/// <summary>
	/// Each panel is a separate object found later by its name. UIPanelManager.BringInImmediate
	/// searches all objects for one with that name and a UIPanel, so the manager keeps no list and
	/// these names must match the ones the scripts bring in.
	/// </summary>
	static UIPanelManager Panels(params string[] names)
	{
		foreach (string name in names)
			Add<UIPanel>(name);
		return Add<UIPanelManager>("PanelManager");
	}

	/// <summary>
	/// The method is given by name only: a tap moves the toggle to its next state and then calls it
	/// on the script, and nothing here checks that such a method exists.
	/// </summary>
	static UIStateToggleBtn Toggle(string name, MonoBehaviour script, string method)
	{
		UIStateToggleBtn toggle = Add<UIStateToggleBtn>(name);
		toggle.scriptWithMethodToInvoke = script;
		toggle.methodToInvoke = method;
		return toggle;
	}

	static void Splash()
	{
		// The splash screen's manager comes with a single panel, PanelGame.
		Add<SplashScreen>("SplashScreen").PanelManager = Panels("PanelGame");
		Add<EventController>("EventController");
		Add<HouseBanner>("HouseAdBannerLoader");
	}

	static void MainMenu()
	{
		UIPanelManager panelManager = Panels("PanelMainMenu", "PanelSeasons", "PanelStory0", "PanelOptionStory", "PopupKidsMode",
			"PanelShop", "PanelLoading", "Loading1");
		Add<PackedSprite>("Loading");
		Add<SpriteText>("message");
		Store store = Add<Store>("Store");
		StoreAndroid storeAndroid = Add<StoreAndroid>("StoreAndroid");
		Language language = Fill(Add<Language>("Language"));

		// The links are set before Fill(menu) so that Fill only fills the sprite and clip fields
		// left empty.
		LoadControllerMenu menu = Add<LoadControllerMenu>("LoadControllerMenu");
		menu.ScriptStoreAndroid = storeAndroid;
		menu.PanelManager = panelManager;
		menu.ListSeason = Add<UIScrollList>("ListSeason");
		menu.SwitchModeButton = Toggle("SwitchModeButton", menu, "SwitchMode");
		menu.ScriptStore = store;
		menu.CheckButtonLanguage = language;
		Fill(menu);

		for (int s = 1; s <= 5; s++)
		{
			for (int m = 1; m <= 10; m++)
			{
				// Named by season and match: season 2, match 3 gives "23", and season 1, match 10
				// gives "20". With m from 1 to 10, the 50 names don't repeat. The ButtonMatch tag
				// lets them be found together.
				SelectMatch button = Add<SelectMatch>((s * 10 + m).ToString(), null, "ButtonMatch");
				button.SeasonID = s;
				button.MatchID = m;
				button.PanelManager = panelManager;
				// Trophy names are concatenated without a separator: season 1, match 10 gives
				// "Trophy110" and its data "S1M10".
				Fill(Add<Trophy>("Trophy" + s + m)).MatchData = "S" + s + "M" + m;
			}
			Medal medal = Fill(Add<Medal>("Medal" + s));
			medal.SeasonID = s;
		}
		for (int i = 1; i <= 6; i++)
			Add<UIBtnChangePanel>("Story" + i);

		foreach (string product in new[] { "season45", "kidsmode", "extrashot", "secondextrashot", "noads", "doublescore" })
		{
			// All six buttons share the one Store and StoreAndroid made above; only ProductID
			// tells them apart.
			BuyButton buy = Fill(Add<BuyButton>("BuyButton." + product));
			buy.ProductID = product;
			buy.Store = store;
			buy.StoreAndroid = storeAndroid;
		}

		ToggleButton toggles = Add<ToggleButton>("ToggleButton");
		toggles.ToggleSoundBtn = Toggle("SoundToggle", toggles, "ToggleSound");
		toggles.ToggleMusicBtn = Toggle("MusicToggle", toggles, "ToggleMusic");

		Fill(Add<RatingMenu>("RatingMenu"));
		Add<RatingPopUp>("RatingPopUp").ShowPopup = true;
		Add<SocialNetworkLogIn>("SocialNetworkLogIn");
		// Skip is found by its tag, so its text and its TranslateSkip sit on that one tagged
		// object.
		GameObject skip = Obj("Skip", null, "Skip");
		skip.AddComponent<SpriteText>();
		skip.AddComponent<TranslateSkip>();
		GameObject camera = Obj("MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AspectUtility>();
		Add<DisableControll>("DisableControll");
		Fill(Add<GlowScript>("GlowScript"));
		// AddComponent returns the AudioSource, and its gameObject leads back to the same object,
		// so the source and MuteController share it.
		Obj("MuteController").AddComponent<AudioSource>().gameObject.AddComponent<MuteController>();
	}

	// What MovePuck reacts to, each object named as its tag; the zones and the goal are triggers
	static readonly string[] FieldTags = { "Goal", "FullGoal", "Players", "AllyPlayer", "Objects", "Objects1", "ScoreZone",
		"StopZone", "StickyZone", "FireZone", "EndZone", "Hole", "HoleCorner", "Wall", "Kicker", "GoalPost", "UpperGoalPost" };
	/// <summary>
	/// Tags listed here get trigger colliders; the rest of FieldTags get solid ones.
	/// </summary>
	static readonly string[] TriggerTags = { "Goal", "FullGoal", "ScoreZone", "StopZone", "StickyZone", "FireZone", "EndZone" };

	/// <summary>
	/// Builds one match under a root object named "Match" plus the number and tagged Match, with
	/// every part parented to it. The spark and the audio controller come from the caller and are
	/// shared by all matches of the season.
	/// </summary>
	static Match BuildMatch(int iMatch, int iSeason, PackedSprite spark, AudioController audio)
	{
		GameObject field = Obj("Match" + iMatch, null, "Match");
		Match match = field.AddComponent<Match>();
		match.MatchID = iMatch;
		match.NumberofShots = 3;
		// The camera sits 20 above the origin, over the puck that starts at (0, 0.5, -6).
		match.MatchCamera = Add<Camera>("MatchCamera", field);
		match.MatchCamera.transform.position = new Vector3(0, 20, 0);
		match.Trail = Add<TrailRenderer>("Trail", field);

		GameObject puck = Obj("Puck", field, "Puck");
		puck.transform.position = new Vector3(0, 0.5f, -6);
		puck.AddComponent<Rigidbody>().drag = 1.5f;
		puck.AddComponent<Collider>();
		puck.AddComponent<AudioSource>();
		MovePuck movePuck = puck.AddComponent<MovePuck>();
		movePuck.Puck = puck.AddComponent<PackedSprite>();
		movePuck.Puck.Animations = new[] { "Puck", "FirePuck" };
		movePuck.Spark = spark;
		movePuck.MatchID = iMatch;
		movePuck.PlayAudio = audio;
		movePuck.particle = Obj("Particle", field);
		movePuck.particleIce = Obj("ParticleIce", field);
		// Runs after the explicit links, so Fill leaves Puck and Spark as given.
		Fill(movePuck);

		TouchInput touch = Add<TouchInput>("TouchInput", field);
		touch.fieldCamera = match.MatchCamera;
		touch.Puck = puck;
		touch.PuckScript = movePuck;
		touch.BackTarget = Obj("BackTarget", field);
		touch.FrontTarget = Obj("FrontTarget", field);
		touch.gamePointer = Obj("GamePointer", field);
		Fill(touch);
		GameObject aim = Obj("Aim", field);
		// In this program NameToLayer adds a name it doesn't know to its list, so "Aim" gets a
		// layer number on its first use rather than -1.
		aim.layer = LayerMask.NameToLayer("Aim");
		aim.AddComponent<Collider>();
		// Set only here because touch is made after movePuck.
		movePuck.TouchInput = touch;

		GoalKeeper keeper = Fill(Add<GoalKeeper>("GoalKeeper", field));
		keeper.LowBatLeft = Obj("LowBatLeft", field, "GK");
		keeper.LowBatRight = Obj("LowBatRight", field, "GK");
		keeper.HighBatLeft = Obj("HighBatLeft", field, "GK");
		keeper.HighBatRight = Obj("HighBatRight", field, "GK");

		Referee referee = Add<Referee>("Referee", field, "Referee");
		// The referee's path runs from (-4, 0.5, 0) to (4, 0.5, 0), and he starts at its first
		// point.
		referee.Path = new[] { Obj("RefereeStart", field).transform, Obj("RefereeEnd", field).transform };
		referee.Path[0].position = new Vector3(-4, 0.5f, 0);
		referee.Path[1].position = new Vector3(4, 0.5f, 0);
		referee.transform.position = referee.Path[0].position;
		referee.Speed = 5;
		referee.gameObject.AddComponent<Collider>();

		// Each of the 17 tags gets an object named and tagged as itself, with a collider that is a
		// trigger only when the tag is in TriggerTags: ScoreZone is a trigger, Wall is not.
		foreach (string tag in FieldTags)
			Obj(tag, field, tag).AddComponent<Collider>().isTrigger = Array.IndexOf(TriggerTags, tag) >= 0;

		match.Puck = puck;
		match.TouchInput = touch.gameObject;
		match.PuckScript = movePuck;
		match.TouchScript = touch;
		match.GKScript = keeper;
		Fill(match);
		// Only the first match of season 1 gets MoveText.
		if (iSeason == 1 && iMatch == 1)
			Fill(field.AddComponent<MoveText>());
		return match;
	}

	static void Season(int iSeason)
	{
		UIPanelManager panelManager = Panels("GamePanel", "MessagePanel", "PanelGameStatus", "PopupDoubleScore", "PopupGame",
			"PopupKidsMode", "PopupExtraShot1", "PopupExtraShot2", "PanelLoad", "Loading", "PanelLoading");
		// Relies on Panels having just made an active object named Loading; GameObject.Find gives
		// null for a missing or inactive one, and this line would then throw.
		GameObject.Find("Loading").AddComponent<PackedSprite>();
		Add<SpriteText>("message");
		Store store = Add<Store>("Store");
		StoreAndroid storeAndroid = Add<StoreAndroid>("StoreAndroid");

		GameObject sound = Obj("AudioController");
		sound.AddComponent<AudioSource>();
		AudioController audio = Fill(sound.AddComponent<AudioController>());
		audio.muteSoundScript = sound.AddComponent<MuteSound>();
		Add<AudioSource>("FirePuckAudio");
		PackedSprite spark = Add<PackedSprite>("Spark");

		// All ten matches of the season live in the one level and share the spark and the audio
		// controller.
		for (int m = 1; m <= 10; m++)
			BuildMatch(m, iSeason, spark, audio);

		// Fill runs before the Hide calls below, which need Pause and Retry to be set.
		GameInfoScript info = Fill(GameObject.Find("GamePanel").AddComponent<GameInfoScript>());
		info.Pause.Hide(true);
		info.Retry.Hide(true);

		GameObject music = Obj("MusicPlayer");
		music.AddComponent<AudioSource>();
		MusicPlayer player = music.AddComponent<MusicPlayer>();
		player.OpeningSong = new AudioClip("OpeningSong", 8);
		player.OpeningOtherMatches = new AudioClip("OpeningOtherMatches", 4);
		player.InGameSong = new AudioClip("InGameSong", 60);
		player.PanelManager = panelManager;

		GameObject banner = Obj("HouseAdBanner");
		banner.AddComponent<Renderer>();

		GameObject controller = Obj("SeasonController");
		controller.AddComponent<AudioSource>();
		SeasonController season = controller.AddComponent<SeasonController>();
		season.ScriptStoreAndroid = storeAndroid;
		season.PanelManager = panelManager;
		season.MessageManager = Fill(Add<Messages>("Messages"));
		season.PlayAudio = audio;
		season.MusicPlayer = player;
		season.ScriptStore = store;
		season.HouseAdBanner = banner.transform;
		Fill(season);

		// For season 3, Type.GetType with the assembly-qualified name "LanguageSeason3,
		// PenguinsRevenge" picks that season's own class. If no such class exists it returns null,
		// and AddComponent throws.
		Fill((MonoBehaviour)Obj("LanguageSeason" + iSeason).AddComponent(Type.GetType("LanguageSeason" + iSeason + ", PenguinsRevenge")));
		PostMessage post = Add<PostMessage>("PostMessage");
		post.InformationMatchComplete = season;
		post.PanelManager = panelManager;
		Fill(post);
		Add<Rating>("Rating");
		SelectMatch next = Add<SelectMatch>("SelectNextSeason");
		// Capped at 5, so the last season's next-season button points back to Season 5, match 1.
		next.SeasonID = Math.Min(iSeason + 1, 5);
		next.MatchID = 1;
		next.PanelManager = panelManager;
		Add<AnimateTrophyGlow>("TrophyGlow");
		GameObject flare = Obj("Flare");
		flare.AddComponent<LensFlare>();
		flare.AddComponent<FlareScript>();
	}

	// iTween's sample scene: one object for each sample, named as its class
	static void ITweenSamples()
	{
		Add<MoveSample>("MoveSample");
		Add<RotateSample>("RotateSample");
		Add<SampleInfo>("SampleInfo");
	}
}

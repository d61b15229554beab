// One test for each thing the game offers a player, driven from the start as a player would.
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests : GameTest
{
	[Fact]
	public void StartShowsSplashThenMainMenuWithBanners()
	{
		Start(("Language", 7));
		// At 5.1 seconds the game panel is already current but the main menu level has not loaded;
		// another 1.5 seconds, 6.6 in all, reaches it, which is why ToMenu waits 7.
		Do("wait 5.1");
		Assert.Equal("PanelGame", Panel);
		// The saved language of 7 must have been rewritten to 0 by now; the -1 default tells a
		// missing key apart from a stored 0.
		Assert.Equal(0, PlayerPrefs.GetInt("Language", -1));
		Assert.True(FlurryAndroid.InSession);
		Do("wait 1.5");
		Assert.Equal("MainMenu", Level);
		Assert.Equal("PanelMainMenu", Panel);
		Assert.True(AdMobAndroid.BannerShown);
		HouseBanner houseAd = Get<HouseBanner>("HouseAdBannerLoader");
		Assert.True(houseAd.IsReady);
		Assert.StartsWith("market://details?id=com.example.", houseAd.HouseAdLink);
		// A new language fetches the list again: the empty line after its last game is never picked
		for (int i = 0; i < 4; i++)
		{
			// Each resend repeats the fetch, so four rounds give the blank last line several
			// chances to be drawn, and IsReady has to hold after every one.
			Do("send Language English", "wait 0.1");
			Assert.True(houseAd.IsReady);
		}
		// Only English is ever chosen here, so the Portuguese list's path must not turn up in any
		// output line.
		Assert.False(Printed("/pt-br/"));
	}

	[Fact]
	public void BackKeyQuitsAndBackgroundEndsTheSession()
	{
		ToMenu();
		// Going to the background closes the analytics session and coming back opens it again; the
		// back key then both quits and closes it.
		Do("pause");
		Assert.False(FlurryAndroid.InSession);
		Do("resume");
		Assert.True(FlurryAndroid.InSession);
		Do("key escape");
		Assert.True(Engine.Quit);
		Assert.False(FlurryAndroid.InSession);
	}

	[Fact]
	public void SeasonsListOpensAtTheProgressAndScrollsAQuarterAtATime()
	{
		// Buttons are named season times ten plus match, as in ToMatch, so progress at season 2,
		// match 3 makes 23 the last open button and 24 the first locked one, with the list opening
		// at 0.25.
		ToMenu(("LastSeason", 2), ("LastMatch", 3), ("S1M1T", 3));
		Do("send LoadControllerMenu LoadStory", "wait 0.5");
		Assert.Equal("PanelSeasons", Panel);
		Assert.Equal(0.25f, Get<UIScrollList>("ListSeason").ScrollPosition);
		Assert.True(Shown("LoadControllerMenu.FrameBall2"));
		Assert.True(Obj("23").active);
		Assert.False(Obj("24").active);
		// A small drag of 0.1 settles on the next quarter, 0.5 to two decimals, and the frame
		// marker moves from season 2 to season 3.
		Do("scroll ListSeason 0.1", "wait 1");
		Assert.Equal(0.5f, Get<UIScrollList>("ListSeason").ScrollPosition, 2);
		Assert.True(Shown("LoadControllerMenu.FrameBall3"));
		Assert.False(Shown("LoadControllerMenu.FrameBall2"));
		// The saved S1M1T of 3 shows as animation 4, while match 23, with no trophy saved, shows
		// 1.
		Assert.Equal(4, Get<Trophy>("Trophy11").TrophySprite.CurAnimIndex);
		Assert.Equal(1, Get<Trophy>("Trophy23").TrophySprite.CurAnimIndex);
		Assert.Equal(0, Get<Medal>("Medal1").MedalSprite.CurAnimIndex);
		// Only season 3's medal still offers its purchase here.
		Assert.True(!Get<Medal>("Medal3").BuySeason.IsHidden() && Get<Medal>("Medal2").BuySeason.IsHidden());
	}

	[Fact]
	public void StoryStartsANewGameThenOffersTheStories()
	{
		ToMenu();
		// With no progress saved, the first SetStory writes season 1, match 1 and opens the
		// seasons list; the second, with that progress now saved, opens the story options instead.
		Do("send LoadControllerMenu SetStory", "wait 0.5");
		Assert.Equal("PanelSeasons", Panel);
		Assert.Equal(1, PlayerPrefs.GetInt("LastSeason"));
		Assert.Equal(1, PlayerPrefs.GetInt("LastMatch"));
		Do("send LoadControllerMenu SetStory", "wait 0.5");
		Assert.Equal("PanelOptionStory", Panel);
		Do("send LoadControllerMenu CheckStory");
		Assert.True(Shown("Story1"));
		Assert.False(Shown("Story2"));
	}

	[Fact]
	public void UnlockedMatchButtonLoadsThatMatch()
	{
		ToMenu();
		// Button 12 is still locked and so inactive, so its send only prints a notice; 11 then
		// loads the first match.
		Do("send LoadControllerMenu SetStory", "send 12 Selection", "send 11 Selection", "wait 1.5");
		Assert.True(Printed("no active object 12"));
		Assert.Equal("Season1", Level);
		Assert.True(Obj("Match1").active);
		Assert.False(Obj("Match2").active);
		Assert.Equal("GamePanel", Panel);
		// A fresh match starts with 3 shots.
		Assert.Equal("3", Shots);
	}

	[Fact]
	public void ResetStartsTheMenuFromTheBeginning()
	{
		ToMenu(("LastSeason", 2), ("LastMatch", 5), ("S1M4", 900), ("S1", 900));
		// Reset zeroes the progress, match and season score keys, so the next SetStory starts over
		// at season 1 with 12 locked.
		Do("send LoadControllerMenu Reset");
		Assert.Equal(0, PlayerPrefs.GetInt("LastSeason"));
		Assert.Equal(0, PlayerPrefs.GetInt("S1M4"));
		Assert.Equal(0, PlayerPrefs.GetInt("S1"));
		Do("send LoadControllerMenu SetStory", "wait 0.5");
		Assert.Equal("PanelSeasons", Panel);
		Assert.Equal(1, PlayerPrefs.GetInt("LastSeason"));
		Assert.False(Obj("12").active);
	}

	[Fact]
	public void LanguageSwitchesTextsFlagsAndSkip()
	{
		ToMenu();
		Assert.True(Shown("Language.UsaAtivate") && !Shown("Language.BrasilAtivate"));
		Do("send Language Portuguese");
		Assert.Equal("Carregando", Text("Language.Loading"));
		Assert.Equal("Proximo", Text("Skip"));
		Assert.True(Shown("Language.BrasilAtivate") && !Shown("Language.UsaAtivate"));
		Do("send Language English");
		Assert.Equal("Loading", Text("Language.Loading"));
		Assert.Equal("Next", Text("Skip"));
		// Each season level has its own language object, and choosing Portuguese there saves
		// Language as 1.
		Do("send LoadControllerMenu SetStory", "send 11 Selection", "wait 1", "send LanguageSeason1 Portuguese");
		Assert.Equal("Carregando", Text("LanguageSeason1.Loading"));
		Assert.Equal(1, PlayerPrefs.GetInt("Language"));
	}

	[Fact]
	public void TogglesMuteEffectsAndStopMusic()
	{
		ToMenu();
		// One tap saves IsSoundOn as 1 and leaves the menu's mute source unmuted, yet the match's
		// audio source comes up muted.
		Do("tap SoundToggle");
		Assert.Equal(1, PlayerPrefs.GetInt("IsSoundOn"));
		Assert.False(Get<AudioSource>("MuteController").mute);
		Do("send LoadControllerMenu SetStory", "send 11 Selection", "wait 1");
		Assert.True(Get<AudioSource>("AudioController").mute);
		AudioSource music = Get<AudioSource>("MusicPlayer");
		Assert.Equal("OpeningSong", music.clip.name);
		// Eight seconds in, the opening song has given way to the looping in-game song.
		Do("wait 8");
		Assert.Equal("InGameSong", music.clip.name);
		Assert.True(music.isPlaying && music.loop);
		// No message is sent, so the player must be reading the pref while it plays: within a
		// tenth of a second the music stops.
		PlayerPrefs.SetInt("IsMusicOn", 1);
		Do("wait 0.1");
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void KidsModeSwitchOffersThePurchaseOrSwitches()
	{
		ToMenu();
		// With KidsMode at its cleared 0 the switch only offers the purchase popup; values 1 and 2
		// are the two states the toggle flips between, shown as states 0 and 1.
		Do("tap SwitchModeButton");
		Assert.Equal("PopupKidsMode", Panel);
		Do("send LoadControllerMenu DismissPanel");
		Assert.Equal("PanelMainMenu", Panel);
		PlayerPrefs.SetInt(Config.KidsMode, 1);
		Do("wait 0.1");
		Assert.Equal(0, Get<UIStateToggleBtn>("SwitchModeButton").StateNum);
		Do("tap SwitchModeButton");
		Assert.Equal(2, PlayerPrefs.GetInt(Config.KidsMode));
		Assert.Equal(1, Get<UIStateToggleBtn>("SwitchModeButton").StateNum);
		Do("tap SwitchModeButton");
		Assert.Equal(1, PlayerPrefs.GetInt(Config.KidsMode));
	}

	[Fact]
	public void PurchaseAnswersUnpaidAndASuccessUnlocks()
	{
		ToMenu();
		// The billing check runs first, but nothing has succeeded, so the purchase ends on the
		// loading panel with the failure text, and dismissing it leads to the shop.
		Do("send StoreAndroid BillingCheck", "send BuyButton.noads Purchase");
		Assert.Equal("PanelLoading", Panel);
		Assert.Equal("Purchase Failed", Text("message"));
		Do("send StoreAndroid DismissPanel");
		Assert.Equal("PanelShop", Panel);
		Assert.Equal(0, PlayerPrefs.GetInt(Config.NoAds));
		// The base class nulls this event, so the call only works because the store script
		// subscribes again at start; with no subscriber it would throw a NullReferenceException.
		IABAndroidManager.purchaseSucceededEvent(Config.NoAds);
		Do("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt(Config.NoAds));
		Assert.False(AdMobAndroid.BannerShown);
		Assert.False(Obj("BuyButton.noads").active);
		// After the success the buy button is deactivated while its unlocked sprite is shown.
		Assert.False(Get<BuyButton>("BuyButton.noads").Unlocked.IsHidden());
		PlayerPrefs.SetInt("com.bratevex.fox.secrets", 1);
		// CheckBuy reads the secrets product's pref and shows that menu entry once it is 1.
		Do("send LoadControllerMenu CheckBuy");
		Assert.True(Shown("LoadControllerMenu.Secrets"));
	}

	[Fact]
	public void RatingAndSocialLinksOpenAndLog()
	{
		ToMenu();
		Do("send RatingMenu OpenLink", "send RatingMenu LogMoreGames", "send SocialNetworkLogIn LogMeInTwitter");
		Assert.True(Printed("OpenURL " + Config.RatingIDAndroid));
		Assert.True(Printed("OpenURL " + Config.MoreGamesAndroid));
		Assert.True(Printed("OpenURL http://www.twitter.com/bratevex"));
		// The last three analytics events must be exactly these three, in the order the three
		// links were sent.
		Assert.Equal(new[] { "ratingShop", "moreGames", "twitterOptions" }, FlurryAndroid.Events.Skip(FlurryAndroid.Events.Count - 3));
		Assert.Contains("window \"Rate!\"", GUI.Drawn);
		// Clicking the window's button opens the store page, and the window is no longer drawn
		// afterwards.
		Do("click Rate", "wait 0.1");
		Assert.True(Printed("OpenURL http://itunes.apple.com/"));
		Assert.Empty(GUI.Drawn);
	}

	[Fact]
	public void MatchStartsAndADragShootsThePuck()
	{
		ToMatch(1, 1);
		Assert.True(Obj("TouchInput").active);
		// The clock reads 0:01 once the 1.5 second wait in ToMatch is over.
		Assert.Equal("0:01", Text("Match.TimeNumber"));
		Assert.True(Obj("MoveText.TutorialText").active);
		Assert.True(Obj("HighBatLeft").active && !Obj("LowBatLeft").active);
		Do("wait 1");
		// One second later the bats have switched sides.
		Assert.True(Obj("LowBatRight").active && !Obj("HighBatLeft").active);
		Vector3 refereeAt = Obj("Referee").transform.position;
		// The default 60 pixel drag goes from y 120 to 60 and gives the puck more than 11 along z,
		// uses one of the 3 shots and sets the referee moving.
		Shoot();
		Assert.True(Velocity.z > 11);
		Assert.Equal("2", Shots);
		Assert.NotEqual(refereeAt.x, Obj("Referee").transform.position.x);
		Do("wait 5");
		Assert.Equal(0, Velocity.magnitude);
		// A 6 pixel drag is too short to count, so the puck stays put and no shot is used; 20
		// pixels is a soft shot between 1 and 6 that uses the next one.
		Shoot(6);
		Assert.Equal(0, Velocity.magnitude);
		Assert.Equal("2", Shots);
		Shoot(20);
		Assert.InRange(Velocity.magnitude, 1, 6);
		Assert.Equal("1", Shots);
	}

	[Fact]
	public void FieldEffectsChangeThePucksRun()
	{
		ToMatch(1, 1);
		Shoot();
		// An ally gives back the shot that was just used, 2 back to 3, while the opposing players
		// take one away again and show a spark.
		Do("enter AllyPlayer");
		Assert.Equal("3", Shots);
		Do("enter Players");
		Assert.Equal("2", Shots);
		Assert.True(Shown("Spark"));
		float speed = Velocity.magnitude;
		Do("enter StopZone");
		// The stop zone keeps between a tenth and three tenths of the speed the puck had.
		Assert.InRange(Velocity.magnitude, 0.1f * speed, 0.3f * speed);
		Do("enter Kicker");
		Assert.Equal(15, Velocity.z, 0);
		Do("enter Referee");
		// The positions are compared as text, so the check goes by Vector3's rounded string rather
		// than by exact floats.
		Assert.Equal(new Vector3(0, 0.5f, -6).ToString(), Obj("Puck").transform.position.ToString());
		Assert.Equal(0, Velocity.magnitude);
		Do("enter FireZone", "wait 0.1");
		Assert.Equal("FirePuck", Get<PackedSprite>("Puck").CurAnimName);
		// In the fire zone the puck turns to the fire sprite and the players become triggers, so
		// it passes through them.
		Assert.True(Obj("Players").collider.isTrigger);
		Do("enter Hole");
		Assert.False(Obj("Puck").active);
		Assert.Equal("game over!", Text("Messages.MessageInfo"));
	}

	[Fact]
	public void GoalCountsTheScoreAwardsATrophyAndAdvances()
	{
		ToMatch(1, 1);
		Shoot();
		// Touching the post first adds 40: this goal scores 840, against 800 for a goal with no
		// post in ScoreIsSharedAfterSigningIn.
		Do("enter GoalPost", "enter Goal");
		Assert.Equal("goal!", Text("Messages.MessageInfo"));
		Assert.Equal("MessagePanel", Panel);
		// The goal message holds for about 2 seconds; then the status panel counts the time bonus
		// before the final score appears some 6 seconds later.
		Do("wait 2.1");
		Assert.Equal("PanelGameStatus", Panel);
		Assert.Equal("time bonus: 500", Text("SeasonController.ScoreLabel"));
		Do("wait 6");
		Assert.Equal("final score", Text("SeasonController.ScoreLabel"));
		Assert.Equal("840", Text("SeasonController.Score"));
		Assert.True(Shown("SeasonController.HighScoreSprite"));
		Assert.Equal(2, Get<SeasonController>("SeasonController").TrophySprite.CurAnimIndex);
		Assert.Equal(3, PlayerPrefs.GetInt("S1M1T"));
		Assert.Equal(840, PlayerPrefs.GetInt("S1M1"));
		// Scoring saves the trophy and score and moves LastMatch on to 2, and NextStage loads the
		// second match, which also saves Match as 2.
		Assert.Equal(2, PlayerPrefs.GetInt("LastMatch"));
		Assert.True(Shown("GameInfoScript.NextStage"));
		Do("send SeasonController NextStage", "wait 1.5");
		Assert.True(Obj("Match2").active && !Obj("Match1").active);
		Assert.Equal("GamePanel", Panel);
		Assert.Equal(2, PlayerPrefs.GetInt("Match"));
	}

	[Fact]
	public void ThirdGameOverOffersKidsModeThenRetries()
	{
		ToMatch(1, 1);
		for (int i = 1; i <= 3; i++)
		{
			Do("enter EndZone", "wait 0.1");
			Assert.Equal("game over!", Text("Messages.MessageInfo"));
			Do("exit EndZone", "wait 2.5");
			// The first two game overs return to play; the third brings the kids mode offer
			// instead.
			Assert.Equal(i < 3 ? "GamePanel" : "PopupKidsMode", Panel);
		}
		Do("send SeasonController DismissPanel");
		Assert.Equal("GamePanel", Panel);
		// After the offer is dismissed, the saved GameOver count reads 1.
		Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
	}

	[Fact]
	public void ThirdGameOverWithKidsModeBoughtRetries()
	{
		// With kids mode bought as 2 no offer comes, and play resumes after all three game overs.
		ToMatch(1, 1, (Config.KidsMode, 2));
		for (int i = 1; i <= 3; i++)
			Do("enter EndZone", "wait 0.1", "exit EndZone", "wait 2.5");
		Assert.Equal("GamePanel", Panel);
	}

	[Fact]
	public void PauseStopsTheMatchAndTheMenuButtonGoesBack()
	{
		ToMatch(1, 1);
		Assert.True(Shown("GameInfoScript.Pause"));
		Do("send SeasonController Pause");
		// Pausing sets the time scale to 0, so the referee keeps its x through a one-second wait,
		// and touch input is switched off until the second Pause.
		Assert.Equal(0, Time.timeScale);
		Assert.False(Shown("GameInfoScript.Pause"));
		Assert.False(Obj("TouchInput").active);
		Vector3 refereeAt = Obj("Referee").transform.position;
		Do("wait 1");
		Assert.Equal(refereeAt.x, Obj("Referee").transform.position.x);
		Do("send SeasonController Pause", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Obj("TouchInput").active);
		Shoot();
		// A retry after a shot restores the full 3 shots, and this music message loads the menu
		// back at the seasons list.
		Do("send SeasonController RetryInGame", "wait 1.5");
		Assert.Equal("3", Shots);
		Do("send MusicPlayer MuteOnLoadingGameStatus", "wait 0.5");
		Assert.Equal("MainMenu", Level);
		Assert.Equal("PanelSeasons", Panel);
	}

	[Fact]
	public void DoubleScoreAndHouseAdPopupsComeAndGo()
	{
		ToMatch(1, 1);
		// These counters are set once the match is running; with them the first goal brings the
		// house ad popup, showing the loader's texture, and after a retry the next goal brings the
		// double score popup.
		PlayerPrefs.SetInt("CountDoubleScore", 4);
		PlayerPrefs.SetInt("CountPopUpGame", 1);
		Do("wait 40", "enter Goal", "wait 10");
		Assert.Equal("PopupGame", Panel);
		Assert.Equal(Get<HouseBanner>("HouseAdBannerLoader").AdTexture, Get<Renderer>("HouseAdBanner").material.mainTexture);
		Do("send SeasonController OpenAd");
		Assert.True(Printed("OpenURL market://details?id=com.example."));
		Do("send SeasonController DismissPanelDoubleScore");
		Assert.Equal("PanelGameStatus", Panel);
		Assert.True(AdMobAndroid.BannerShown);
		Do("send SeasonController RetryGameStatus", "wait 40", "enter Goal", "wait 10");
		Assert.Equal("PopupDoubleScore", Panel);
	}

	[Fact]
	public void ScoreIsSharedAfterSigningIn()
	{
		ToMatch(1, 1);
		Shoot();
		Do("enter Goal", "wait 8", "send PostMessage LoginMessageFacebook");
		Assert.Equal("Pat", Text("PostMessage.UserFacebook"));
		// The score text is built into the post, so the 800 here is the same text the post prints.
		Assert.StartsWith("I just scored 800 on Match 1 Season 1", Text("PostMessage.MensagemFacebook"));
		Do("send PostMessage PostMessageFacebook");
		Assert.True(Printed("[Facebook] post: I just scored 800"));
		Do("send PostMessage LoginMessageTwitter");
		Assert.Equal("patpenguin", Text("PostMessage.UserTwitter"));
		Do("send PostMessage LogoutMessageTwitter");
		// Signing out leaves a single space, not an empty text.
		Assert.Equal(" ", Text("PostMessage.UserTwitter"));
		Assert.False(TwitterBinding.LoggedIn);
		Do("send PostMessage CheckLoginFacebook");
		Assert.True(Printed("OpenURL http://www.facebook.com/BratevexGameStudios"));
	}

	[Fact]
	public void ITweenSamplesMoveTurnAndLink()
	{
		Start();
		// The waits add up to 1.12, 1.42, 2.22 and 2.42 seconds after the level loads, which is
		// when the mover and turner are checked at each end of their runs.
		Do("level iTweenSamples", "wait 1.12");
		GameObject mover = Obj("MoveSample"), turner = Obj("RotateSample");
		Assert.Equal(2, mover.transform.position.x, 1);
		Do("wait 0.3");
		Assert.Equal(90, turner.transform.eulerAngles.x, 0);
		Do("wait 0.8");
		Assert.Equal(0, mover.transform.position.x, 1);
		Do("wait 0.2");
		Assert.Equal(0, turner.transform.eulerAngles.x, 0);
		Assert.Contains(GUI.Drawn, control => control.StartsWith("label \"iTween can spin"));
		Do("click http://itween.pixelplacement.com");
		Assert.True(Printed("OpenURL http://itween.pixelplacement.com"));
	}

	[Fact]
	public void EffectsGlowFlareSpinAndSetUpTheirObjects()
	{
		ToMenu();
		// An exact float comparison, so the camera must hold 0.66666f itself and not a computed
		// two thirds.
		Assert.Equal(0.66666f, Get<Camera>("MainCamera").aspect);
		Assert.False(Obj("DisableControll").active);
		Assert.Equal(50, Obj("DisableControll").transform.position.z);
		bool bGlowShown = false, bGlowHidden = false;
		// 200 samples a tenth of a second apart cover 20 seconds, and in that time the glow must
		// first show and then hide.
		for (int i = 0; i < 200; i++)
		{
			Do("wait 0.1");
			bGlowShown |= Shown("GlowScript.Glow");
			bGlowHidden |= bGlowShown && !Shown("GlowScript.Glow");
		}
		Assert.True(bGlowShown && bGlowHidden);
		Do("send LoadControllerMenu SetStory", "send 11 Selection", "wait 1");
		float fBrightest = 0;
		// Twelve seconds of samples must include a flare brightness above 0.99.
		for (int i = 0; i < 120; i++)
		{
			Do("wait 0.1");
			fBrightest = Mathf.Max(fBrightest, Get<LensFlare>("Flare").brightness);
		}
		Assert.True(fBrightest > 0.99f);
		Assert.True(Printed("flare off123"));
		Do("enter Goal", "wait 3");
		// After the goal the trophy glow has turned away from zero.
		Assert.True(Obj("TrophyGlow").transform.eulerAngles.z > 0);
	}
}

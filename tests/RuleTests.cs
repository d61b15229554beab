// The rules the jobs rest on: score, trophies, progress, locks, game over, shop and popups, languages.
using UnityEngine;
using Xunit;

public class RuleTests : GameTest
{
	/// <summary>
	/// Twelve seconds covers the goal message and the score count with room to spare, so the score
	/// and prefs are final when the caller checks them.
	/// </summary>
	static void Goal(float fSecondsFirst = 0)
	{
		if (fSecondsFirst > 0) Do("wait " + fSecondsFirst);
		Do("enter Goal", "wait 12");
	}

	[Theory]
	[InlineData(0, 0, "1080", "2")]
	[InlineData(1, 0, "1280", "2")]
	[InlineData(0, 1, "880", "-")]
	public void ScoreAddsTimeShotsPostsAndStars(int iDoubleScore, int iKidsMode, string score, string shots)
	{
		// With DoubleScore the score is 200 higher, 1280 against 1080; kids mode gives 200 less,
		// 880, and shows its shots as "-".
		ToMatch(1, 1, (Config.DoubleScore, iDoubleScore), (Config.KidsMode, iKidsMode));
		Shoot();
		// Neither the score zone nor the upper post changes the shot count.
		Do("enter ScoreZone", "enter UpperGoalPost");
		Assert.Equal(shots, Shots);
		Goal();
		Assert.Equal(score, Text("SeasonController.Score"));
		Assert.Equal(score, PlayerPrefs.GetInt("S1M1").ToString());
	}

	[Theory]
	[InlineData(32, 0, 1)]
	[InlineData(24, 1, 2)]
	[InlineData(16, 2, 3)]
	public void TrophyFollowsTheMatchLimits(float fWait, int iAnimation, int iTrophy)
	{
		ToMatch(1, 1);
		Goal(fWait);
		Assert.Equal(iAnimation, Get<SeasonController>("SeasonController").TrophySprite.CurAnimIndex);
		Assert.Equal(iTrophy, PlayerPrefs.GetInt("S1M1T"));
	}

	[Fact]
	public void SeasonTotalKeepsTheSumOfBestScores()
	{
		// The slow goal scores 400, so the season total becomes 300 + 400 = 700; the fast retry
		// scores 900, giving 300 + 900 = 1200.
		ToMatch(1, 3, ("S1", 300), ("S1M2", 300));
		Goal(40);
		Assert.Equal(400, PlayerPrefs.GetInt("S1M3"));
		Assert.Equal(700, PlayerPrefs.GetInt("S1"));
		Do("send SeasonController RetryGameStatus", "wait 1.5");
		Goal();
		Assert.Equal(900, PlayerPrefs.GetInt("S1M3"));
		Assert.Equal(1200, PlayerPrefs.GetInt("S1"));
		Do("send SeasonController RetryGameStatus", "wait 1.5");
		// A slower third goal neither lowers S1M3 nor the total, while the trophy kept is 3.
		Goal(40);
		Assert.Equal(1200, PlayerPrefs.GetInt("S1"));
		Assert.Equal(3, PlayerPrefs.GetInt("S1M3T"));
	}

	[Theory]
	[InlineData(1, 0, 2, 1, 2)]
	[InlineData(2, 0, 3, 0, 3)]
	[InlineData(2, 1, 3, 1, 3)]
	[InlineData(5, 1, 6, 0, 0)]
	public void LastMatchOfASeasonOpensTheNext(int iSeason, int iSeason45, int iLastSeason, int iLastMatch, int iMenuPanel)
	{
		// Finishing match 10 moves LastSeason on, but past season 2 the first match opens only
		// with Season45 bought; after season 5 LastSeason becomes 6 with no match and panel 0.
		ToMatch(iSeason, 10, (Config.Season45, iSeason45));
		Goal();
		Assert.Equal(iLastSeason, PlayerPrefs.GetInt("LastSeason"));
		Assert.Equal(iLastMatch, PlayerPrefs.GetInt("LastMatch"));
		Assert.Equal(iMenuPanel, PlayerPrefs.GetInt("MenuFirstPanel"));
		Assert.True(Shown("GameInfoScript.NextSeason") || iSeason == 5);
	}

	[Theory]
	[InlineData(3, 0, 0, "30", "31")]
	[InlineData(3, 0, 1, "31", "32")]
	[InlineData(6, 0, 0, "60", null)]
	public void MatchButtonsUnlockUpToTheProgress(int iLastSeason, int iLastMatch, int iSeason45, string lastOpen, string firstLocked)
	{
		// Without Season45, season 3 stays at button 30 and 31 is locked; buying it opens 31; at
		// season 6 only 60 is checked.
		ToMenu(("LastSeason", iLastSeason), ("LastMatch", iLastMatch), (Config.Season45, iSeason45));
		Assert.True(Obj(lastOpen).active);
		Assert.True(firstLocked == null || !Obj(firstLocked).active);
	}

	[Fact]
	public void GameOverComesWhenShotsRunOutOnlyAtRest()
	{
		ToMatch(1, 1);
		for (int i = 0; i < 3; i++)
		{
			Assert.NotEqual("game over!", Text("Messages.MessageInfo"));
			Shoot();
			// Each shot is given 5 seconds to come to rest, and game over has to wait for the
			// third one to stop.
			Do("enter EndZone", "exit EndZone", "wait 5");
		}
		Assert.Equal("game over!", Text("Messages.MessageInfo"));
		Assert.Contains("Game Over Shots", FlurryAndroid.Events);
	}

	[Fact]
	public void KidsModeNeverRunsOutOfShots()
	{
		ToMatch(1, 1, (Config.KidsMode, 1));
		for (int i = 0; i < 4; i++)
			Do("drag 160 120 160 60", "wait 5");
		Assert.Equal("GamePanel", Panel);
		Assert.DoesNotContain("Game Over Shots", FlurryAndroid.Events);
	}

	[Fact]
	public void CornerHoleSinksThePuck()
	{
		ToMatch(1, 1);
		Shoot();
		Do("enter HoleCorner");
		Assert.False(Obj("Puck").active);
		Assert.Equal("game over!", Text("Messages.MessageInfo"));
		Do("wait 2.5");
		// The puck comes back 2.5 seconds after the hole, and play resumes.
		Assert.True(Obj("Puck").active);
		Assert.Equal("GamePanel", Panel);
	}

	[Theory]
	[InlineData("net off", "Not connected,\nTry again later!")]
	[InlineData("wait 0", "In app purchase disabled.")]
	[InlineData("send StoreAndroid BillingCheck", "Purchase Failed")]
	public void ShopSaysWhyAPurchaseDidNotGoThrough(string before, string message)
	{
		ToMenu();
		// "wait 0" changes nothing, so without a billing check the store reports purchases as
		// disabled.
		Do(before, "send LoadControllerMenu BuyKidsMode");
		Assert.Equal(message, Text("message"));
		Do("send StoreAndroid DismissPanel");
		Assert.Equal("PanelSeasons", Panel);
		// The first dismiss clears the message and goes back to the seasons list; a second one
		// stays there.
		Assert.Equal("", Text("message"));
		Do("send StoreAndroid DismissPanel");
		Assert.Equal("PanelSeasons", Panel);
	}

	[Fact]
	public void PurchaseFromAMatchGoesBackToTheMatch()
	{
		ToMatch(1, 1, (Config.ExtraShot2, 1));
		// The second extra shot gives 4 shots, and after a failed purchase the match is reloaded
		// with all 4.
		Assert.Equal("4", Shots);
		Shoot();
		Do("send SeasonController BuyExtraShot1", "send StoreAndroid DismissPanel", "wait 1.5");
		Assert.Equal("GamePanel", Panel);
		Assert.Equal("4", Shots);
	}

	[Theory]
	[InlineData(0, 0, "PopupKidsMode")]
	[InlineData(1, 0, "PopupExtraShot1")]
	[InlineData(1, 1, "PopupExtraShot2")]
	public void ThirdGameOverOffersWhatIsNotBought(int iKidsMode, int iExtraShot1, string popup)
	{
		ToMatch(1, 1, (Config.KidsMode, iKidsMode), (Config.ExtraShot1, iExtraShot1));
		for (int i = 0; i < 3; i++)
			Do("enter Hole", "exit Hole", "wait 2.5");
		// The third game over offers the first thing not yet bought: kids mode, then the first
		// extra shot, then the second.
		Assert.Equal(popup, Panel);
	}

	[Theory]
	[InlineData(0, "Loading ...")]
	[InlineData(1, "Carregando")]
	public void SavedLanguageSetsMenuFlagsAndSeasonFiveTexts(int iLanguage, string loading)
	{
		ToMatch(5, 1, ("Language", iLanguage));
		Assert.Equal(loading, Text("LanguageSeason5.Loading"));
		Do("enter Goal", "wait 12", "send PostMessage LoginMessageFacebook");
		Assert.StartsWith(iLanguage == 1 ? "Marquei 900 na Partida 1 Temporada 5" : "I just scored 900 on Match 1 Season 5", Text("PostMessage.MensagemFacebook"));
		Do("send MusicPlayer MuteOnLoadingPause", "wait 0.5");
		Assert.Equal(iLanguage == 1, Shown("Language.BrasilAtivate"));
		Assert.Equal(iLanguage == 0, Shown("Language.UsaAtivate"));
	}

	[Theory]
	[InlineData(0, "MainMenu", 4)]
	[InlineData(1, "Season3", 3)]
	public void NextSeasonFromAMatchNeedsSeason45(int iSeason45, string level, int iMenuPanel)
	{
		ToMatch(2, 10, (Config.Season45, iSeason45));
		Do("send SelectNextSeason SelectiononGame", "wait 0.5");
		Assert.Equal(level, Level);
		Assert.Equal(iMenuPanel, PlayerPrefs.GetInt("MenuFirstPanel"));
	}

	[Fact]
	public void HouseAdWaitsForTheNetwork()
	{
		Start();
		Do("net off", "wait 7");
		Assert.False(Get<HouseBanner>("HouseAdBannerLoader").IsReady);
		Do("net on", "send Language English", "wait 0.1");
		Assert.True(Get<HouseBanner>("HouseAdBannerLoader").IsReady);
	}

	[Fact]
	public void StickyZoneSlowsThePuckWhileItIsInside()
	{
		ToMatch(1, 1);
		Shoot();
		float fFree = Velocity.magnitude;
		Do("wait 0.2");
		// fLoss is the drop over 0.2 seconds with no zone; inside the sticky zone the extra drop
		// over the same time must be larger than it.
		float fLoss = fFree - Velocity.magnitude;
		Do("enter StickyZone", "wait 0.2");
		float fSticky = Velocity.magnitude;
		Assert.True(fFree - fLoss - fSticky > fLoss);
		Do("exit StickyZone", "wait 0.2");
		// Once outside, the puck keeps more than 70 percent of the speed it had inside.
		Assert.True(Velocity.magnitude / fSticky > 0.7f);
	}

	[Fact]
	public void SignInAfterComingBackToASeasonIsAnsweredOnce()
	{
		ToMatch(1, 1);
		// Coming back to the season and loading match 11 again must still show the top banner only
		// once, and the Facebook sign-in is answered.
		Do("send MusicPlayer MuteOnLoadingPause", "wait 0.5", "send 11 Selection", "wait 1.5", "send PostMessage LoginMessageFacebook");
		Assert.Single(Engine.Output, line => line == "[AdWhirl] banner at 0,0");
		Assert.Equal("Pat", Text("PostMessage.UserFacebook"));
	}
}

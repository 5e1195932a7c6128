/*
 * Tests for the game's services, driven through the simulated engine: each test feeds command
 * strings to Run, then checks log counts from Logged and static fields on Utils and GCMManager.
 * Push callbacks arrive as "send SELLATOPlugins" or "send EventHandler" messages, and ads, Play
 * Games and sharing are reached through menu taps or TestScreen "gui" buttons. Utils and
 * GCMManager hold their state in statics that outlive one test, so the constructor resets it
 * before each test runs.
 */
using System.IO;
using System.Linq;
using GCMiOS;
using UnityEngine;
using Xunit;

public class ServiceTests : GameTest
{
	/// <summary>
	/// xUnit creates a new instance for every test, so clearing the statics here keeps tokens,
	/// sender ids and message text from one test out of the next test's assertions.
	/// </summary>
	public ServiceTests()
	{
		Utils.initialized = false;
		Utils.senderIds = null;
		Utils.serverToken = Utils.serverEmail = null;
		GCMManager._text = GCMManager.email = string.Empty;
	}

	[Fact]
	public void TheTotalScoreIsReportedAndItsBandUnlocked()
	{
		// One stored total drives both the leaderboard report and the achievement band. The theory
		// below maps 20000 to achievement 4, so 20001 is expected to give achievement 5.
		PlayerPrefs.SetFloat("ScoreTotalLevel", 20001f);
		Run("wait 0.02", "tap Leaderboard");
		Assert.Equal(1, Logged("Play Games leaderboard LEADERBOARD_ID_PLACEHOLDER: 20001"));
		Run("tap Achievements");
		Assert.Equal(1, Logged("Play Games achievements: ACHIEVEMENT_5_ID_PLACEHOLDER"));
	}

	[Theory]
	[InlineData(1000f, "")]
	[InlineData(5000f, "ACHIEVEMENT_1_ID_PLACEHOLDER")]
	[InlineData(10000f, "ACHIEVEMENT_2_ID_PLACEHOLDER")]
	[InlineData(10001f, "ACHIEVEMENT_3_ID_PLACEHOLDER")]
	[InlineData(20000f, "ACHIEVEMENT_4_ID_PLACEHOLDER")]
	public void EachScoreBandUnlocksOnlyItsAchievement(float total, string achievement)
	{
		PlayerPrefs.SetFloat("ScoreTotalLevel", total);
		Run("wait 0.02");
		Run("tap Achievements");
		// For the 1000 row the expected text stops right after the prefix, with no id following
		// it.
		Assert.Contains("Play Games achievements: " + achievement, Engine.log);
	}

	[Fact]
	public void BannerInMenuAndTheLevelsInterstitialShowsOnceLoaded()
	{
		Run("wait 0.02");
		Assert.Equal(1, Logged("Ads: show banner"));
		Level();
		Assert.Equal(1, Logged("Ads: create interstitial ADMOB_AD_UNIT_ID_PLACEHOLDER"));
		Run("collide Player Dead", "wait 1.6");
		Assert.Equal(1, Logged("Ads: show interstitial"));
		// After the interstitial has shown, a second direct failure in the same level still leaves
		// one show logged, so the ad is displayed only once per level.
		GameControler.instanceControler.LevelFailed();
		Run("wait 1.6");
		Assert.Equal(1, Logged("Ads: show interstitial"));
	}

	[Fact]
	public void TestScreenButtonsReachPushAdsPlayGamesAndSharing()
	{
		Run("load TestScreen", "wait 0.2");
		Assert.Equal(1, Logged("internet ok"));
		Assert.Equal(1, Logged("GCM IsRegistered True"));
		// Loading TestScreen has already initialized push, so clearing these flags lets the test
		// prove that the Init and Register buttons set them again.
		Utils.initialized = false;
		Utils.senderIds = null;
		Run("gui Init", "gui Register");
		Assert.True(Utils.initialized);
		Assert.Equal(new[] { "GCM_SENDER_ID_PLACEHOLDER" }, Utils.senderIds);
		Run("send SELLATOPlugins OnRegistered tok9", "send SELLATOPlugins OnMessage {\"k\": 1}");
		// One OnRegistered call yields two matching log entries but only one server registration.
		Assert.Equal(2, Logged("Registered!!! tok9"));
		Assert.Equal(1, Logged("GCM RegisterOnSever tok9"));
		Assert.Equal(2, Logged("Message!!!Message: "));
		Run("gui Show banner", "gui Show full banner", "gui Login Play", "wait 0.2", "gui add 10 score", "gui Show lead");
		Assert.Equal(1, Logged("Ads: show banner"));
		Assert.Equal(1, Logged("Ads: show interstitial"));
		Assert.Equal(2, Logged("Play Games signed in"));
		Assert.Equal(1, Logged("Play Games leaderboard LEADERBOARD_ID_PLACEHOLDER: 10"));
	}

	[Fact]
	public void AFailedPingEndsTheSignInInNoConnection()
	{
		// The variable is read as the ping target, so the connectivity check fails. After the long
		// wait, sign-in has logged no connection twice and signed in once.
		System.Environment.SetEnvironmentVariable("UNITY_PING_ADDRESS", "255.255.255.255");
		Run("load TestScreen", "wait 0.1", "gui Login Play", "wait 5.2");
		Assert.Equal(2, Logged("no connection"));
		Assert.Equal(1, Logged("Play Games signed in"));
		// Sender ids stay null, so push registration is never reached without a connection.
		Assert.Null(Utils.senderIds);
	}

	[Fact]
	public void PushCallbacksRegisterTheTokenOnceAndKeepTheMessage()
	{
		Run("send SELLATOPlugins OnGetAccount me@example.com", "send SELLATOPlugins OnRegistered tok1");
		Assert.Equal("tok1", Utils.serverToken);
		Assert.Equal("me@example.com", Utils.serverEmail);
		// Clearing the token and resending the same one leaves it null, so an already-registered
		// token is not stored again.
		Utils.serverToken = null;
		Run("send SELLATOPlugins OnRegistered tok1");
		Assert.Null(Utils.serverToken);
		Run("send SELLATOPlugins OnMessage {\"title\": \"Hi\", \"n\": 2}");
		// Newlines are normalized so the check passes on every platform. A JSON object is
		// flattened into one key=value line per field.
		Assert.Equal("Message: \ntitle=Hi\nn=2\n", GCMManager._text.Replace(System.Environment.NewLine, "\n"));
		string message = GCMManager._text;
		Run("send SELLATOPlugins OnMessage [1, 2]", "send SELLATOPlugins OnDeleteMessages 3", "send SELLATOPlugins OnRegisterOnSever tok1");
		// A non-object payload, a delete notice and a server-registration callback all leave the
		// message text unchanged.
		Assert.Equal(message, GCMManager._text);
		Assert.Equal(1, Logged("DeleteMessages!!! 3"));
		Assert.Equal("Sample Studio", Utils.toast);
		Run("send SELLATOPlugins OnError SERVICE_NOT_AVAILABLE");
		Assert.Equal("SERVICE_NOT_AVAILABLE", GCMManager._text);
		Assert.Equal(0, Logged("Error: System"));
	}

	[Fact]
	public void PushAndShareManagersStayOneAcrossScenes()
	{
		GCMManager first = GCMManager.Instance;
		ShareManager share = ShareManager.Instance;
		Run("tap Play", "wait 0.1", "tap Back", "wait 0.1");
		Assert.Same(first, GCMManager.Instance);
		Assert.Same(share, ShareManager.Instance);
		Assert.Equal(1, Count("GCMManager"));
		Assert.Equal(1, Count("ShareManager"));
		Run("send SELLATOPlugins OnUnregistered tok2");
		Assert.Equal(1, Logged("Unregistered!!! tok2"));
		Assert.Equal("tok2", GCMManager._text);
		// After the reset, a fresh scene builds both managers itself. The asserts inside the
		// lambda run when "load Push" loads that scene.
		Engine.Reset();
		Engine.AddScene("Push", () =>
		{
			new GameObject("GCMManager").AddComponent<GCMManager>();
			new GameObject("ShareManager").AddComponent<ShareManager>();
			Assert.NotNull(GCMManager.Instance);
			Assert.NotNull(ShareManager.Instance);
		});
		Run("load Push", "send EventHandler GCMOnUnregistered tok3", "send EventHandler ShareText");
		Assert.Equal("tok3", GCMManager._text);
		Assert.Equal(1, Logged("AndroidShare.ShareIntent"));
	}

	[Fact]
	public void ShareWritesAScreenshotAndCallsTheAndroidShare()
	{
		string path = Application.persistentDataPath + "/screenshot.png";
		// Deleting the file first means ReadAllBytes can only succeed if Share writes it during
		// this test.
		File.Delete(path);
		Run("load TestScreen", "gui Share");
		byte[] png = File.ReadAllBytes(path);
		// Only the leading four bytes are compared, so this checks the file's header rather than
		// its image content.
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, png.Take(4));
		Assert.Equal(1, Logged("AndroidJavaClass com.sellato.share.AndroidShare.ShareIntent(Share picture, " + path + ")"));
		Run("send EventHandler ShareText", "send EventHandler ShareMail");
		Assert.Equal(1, Logged("AndroidShare.ShareIntent(Share text)"));
		Assert.Equal(1, Logged("AndroidShare.ShareIntent(http://share.example/, player@example.com, Subject, Body)"));
	}
}

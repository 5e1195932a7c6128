/*
 * Plays the platform level through the menu and checks the HUD, pause, the level end dialogs,
 * saved scores and stars, movement, jumping, shooting, damage, pickups, the door, the countdown
 * clock and the intro. Most tests enter with Level, which waits out the 3.1 second countdown
 * unless false is passed. They then set statics such as PlayerControl.life or GameControler flags
 * directly to force a state. Results are read back through PlayerPrefs keys and UILabel texts.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void HudShowsButtonsAfterThreeSecondsScoreCoinsStarsAndHearts()
	{
		// The countdown is not waited out here. Buttons and stars stay hidden 2.8 seconds after
		// Level returns and are shown by 3.0 seconds.
		Level(false);
		Run("wait 2.8");
		Assert.False(Active("BackButton") || Active("Star11") || Active("Star22"));
		Run("wait 0.2");
		Assert.True(Active("BackButton") && Active("JumpButton") && Active("Heart3"));
		// The score label counts up: with scoresTotal 50 it reads 40 after 0.1 seconds and 50 a
		// frame later. The coin count shows at once, two stars show for ruongVang 2, and one heart
		// shows for life 1.
		GameControler.instanceControler.scoresTotal = 50f;
		GameControler.instanceControler.coinsItem = 2f;
		PlayerControl.ruongVang = 2;
		PlayerControl.life = 1;
		Run("wait 0.1");
		Assert.Equal("40", Obj("ScoresLabel").GetComponent<UILabel>().text);
		Run("wait 0.02");
		Assert.Equal("50", Obj("ScoresLabel").GetComponent<UILabel>().text);
		Assert.Equal("2", Obj("CoinsLabel").GetComponent<UILabel>().text);
		Assert.True(Active("Star11") && Active("Star22") && !Active("Star33"));
		Assert.True(Active("Heart1") && !Active("Heart2") && !Active("Heart3"));
	}

	[Fact]
	public void PauseAndEscapeStopTimeAndResumeBringsButtonsBack()
	{
		Level();
		// Pause and Resume taps set timeScale to 0 and 1 and hide then show BackButton, and Escape
		// toggles the same pause. With offButton false, Resume leaves BackButton hidden. Direct
		// PauseGame and ResumeGame calls set timeScale the same way as the taps.
		Run("tap Pause");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Active("BackButton"));
		Run("tap Resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Active("BackButton"));
		Run("key escape");
		Assert.Equal(0f, Time.timeScale);
		Run("key escape");
		Assert.Equal(1f, Time.timeScale);
		GameControler.offButton = false;
		Run("tap Pause", "tap Resume");
		Assert.False(Active("BackButton"));
		PauseGameScripts pause = Obj("PauseScripts").GetComponent<PauseGameScripts>();
		pause.PauseGame();
		Assert.Equal(0f, Time.timeScale);
		pause.ResumeGame();
		Assert.Equal(1f, Time.timeScale);
		pause.PauseGame();
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void LevelFailedShowsTheDialogHidesThePlayerAndShowsTheAdLater()
	{
		// A collision with Dead fails the level, disables the Pause collider and hides the player.
		// The interstitial log line is written once, between 1.4 and 1.6 seconds later.
		Level();
		Run("collide Player Dead");
		Assert.True(Active("LevelFailedDialog"));
		Assert.False(Obj("Pause").GetComponent<Collider>().enabled);
		Assert.False(Active("Player"));
		Run("wait 1.4");
		Assert.Equal(0, Logged("Ads: show interstitial"));
		Run("wait 0.2");
		Assert.Equal(1, Logged("Ads: show interstitial"));
	}

	[Fact]
	public void LevelCompletedSavesStarsAndBestScore()
	{
		// Two chests plus the flag give two stars and a final score of 300. The score is saved
		// under ScoresPlay2 and ScoreTotalLevel, the star count 2 under StarLevel2 and StarWorld,
		// and the MadLevel keys record star 2 and completion but not star 3.
		Level();
		Run("trigger Player Chest1", "trigger Player Chest2", "collide Player Flag");
		Assert.True(Active("LevelCompletedDialog") && !Active("Player"));
		Assert.True(Active("Star1") && Active("Star2") && !Active("Star3"));
		Assert.Equal("300", Obj("FinalScores").GetComponent<UILabel>().text);
		Assert.Equal(300f, PlayerPrefs.GetFloat("ScoresPlay2"));
		Assert.Equal(300f, PlayerPrefs.GetFloat("ScoreTotalLevel"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("StarLevel2"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("StarWorld"));
		Assert.Equal(1, PlayerPrefs.GetInt("MadLevel_Level1_star_2"));
		Assert.Equal(0, PlayerPrefs.GetInt("MadLevel_Level1_star_3"));
		Assert.Equal(1, PlayerPrefs.GetInt("MadLevel_Level1_completed"));
	}

	[Fact]
	public void AWorseResultKeepsTheSavedBestAndTotal()
	{
		// These values are stored before the level starts. A one-star run keeps the best of 1000
		// and the three stars, and StarWorld stays at its default 0.
		PlayerPrefs.SetFloat("ScoresPlay2", 1000f);
		PlayerPrefs.SetFloat("ScoreTotalLevel", 1000f);
		PlayerPrefs.SetFloat("StarLevel2", 3f);
		Level();
		Run("trigger Player Chest1", "collide Player Flag");
		Assert.True(Active("Star1") && !Active("Star2"));
		Assert.Equal(1000f, PlayerPrefs.GetFloat("ScoresPlay2"));
		Assert.Equal(1000f, PlayerPrefs.GetFloat("ScoreTotalLevel"));
		Assert.Equal(3f, PlayerPrefs.GetFloat("StarLevel2"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("StarWorld"));
	}

	[Fact]
	public void ReplayReloadsTheLevelWithFullLivesAndNoChests()
	{
		Level();
		// With one life, dying after a chest and tapping Replay reloads the level between 1.4 and
		// 1.6 seconds later. Life goes back to 3, chests to 0, and the player is active again.
		PlayerControl.life = 1;
		Run("trigger Player Chest1", "collide Player Dead", "tap Replay", "wait 1.4");
		Assert.True(Active("LevelFailedDialog"));
		Run("wait 0.2");
		Assert.False(Active("LevelFailedDialog"));
		Assert.True(Active("Player"));
		Assert.Equal(3, PlayerControl.life);
		Assert.Equal(0, PlayerControl.ruongVang);
	}

	[Fact]
	public void NextLoadsTheNextLevelAndMenuGoesToLevelSelect()
	{
		Level();
		// Next loads Runner within one frame and stores 3 under Seasson. From Runner, Menu goes to
		// LevelSelect between 1.4 and 1.6 seconds later, clears checkClock and resets life from 0
		// to 3.
		Run("collide Player Flag", "tap Next", "wait 0.02");
		Assert.Equal("Runner", Application.loadedLevelName);
		Assert.Equal(3, PlayerPrefs.GetInt("Seasson"));
		PlayerControl.life = 0;
		Run("collide Player Flag", "tap Menu", "wait 1.4");
		Assert.Equal("Runner", Application.loadedLevelName);
		Run("wait 0.2");
		Assert.Equal("LevelSelect", Application.loadedLevelName);
		Assert.False(GameControler.checkClock);
		Assert.Equal(3, PlayerControl.life);
	}

	[Fact]
	public void PlayerMovesByKeysAndButtonsAndFacesItsDirection()
	{
		// Holding right for one second ends near x 5. BackButton for 0.4 seconds returns to 3 and
		// RightButton for 0.4 seconds to 5; both match 5 units per second.
		Level();
		Run("hold right", "wait 1", "unhold right");
		Assert.Equal(5f, Obj("Player").transform.position.x, 1);
		Run("press BackButton", "wait 0.4");
		// Speed is 1 while a button is held and 0 after release. Facing left sets facingRight
		// false and scale x to -1.
		Assert.Equal(1f, Obj("Player").GetComponent<Animator>().GetFloat("Speed"));
		Run("release BackButton", "wait 0.02");
		Assert.Equal(0f, Obj("Player").GetComponent<Animator>().GetFloat("Speed"));
		Assert.Equal(3f, Obj("Player").transform.position.x, 1);
		Assert.False(Obj("Player").GetComponent<PlayerControl>().facingRight);
		Assert.Equal(-1f, Obj("Player").transform.localScale.x);
		Run("press RightButton", "wait 0.4", "release RightButton");
		Assert.Equal(5f, Obj("Player").transform.position.x, 1);
		Assert.True(Obj("Player").GetComponent<PlayerControl>().facingRight);
	}

	[Fact]
	public void TheWallRayStopsTheButtonWalkOnlyWhileAirborne()
	{
		Level();
		// From x 11.5, one second on RightButton stops between 11.6 and 12. From x 9, with the
		// Wall moved to 10.5, the player passes x 10.5.
		Put("Player", 11.5f, 0f);
		Run("press RightButton", "wait 1", "release RightButton");
		Assert.InRange(Obj("Player").transform.position.x, 11.6f, 12f);
		Put("Player", 9f, 0f);
		Obj("Wall").transform.position = new Vector3(10.5f, 0f, 0f);
		Run("press RightButton", "wait 0.4", "release RightButton");
		Assert.True(Obj("Player").transform.position.x > 10.5f);
	}

	[Fact]
	public void JumpOnTheGroundThenDoubleJumpWithSmoke()
	{
		Level();
		// The first tap jumps with vertical speed 14 and makes no smoke. At x 11 a tap makes one
		// Smoke clone, and the next tap adds none.
		Run("tap JumpButton");
		Assert.Equal(14f, Obj("Player").rigidbody2D.velocity.y, 3);
		Assert.Equal(0, Count("Smoke(Clone)"));
		Put("Player", 11f, 0f);
		Run("wait 0.02", "tap JumpButton");
		Assert.Equal(1, Count("Smoke(Clone)"));
		Run("tap JumpButton");
		Assert.Equal(1, Count("Smoke(Clone)"));
	}

	[Fact]
	public void ShootingMakesBulletsThatExplodeOrPassAndExpire()
	{
		Level();
		// Space fires two bullets: one at (20, 5) and one at (-20, 0). After facing left with
		// BackButton the directions swap. Each pair is gone within 1.6 seconds.
		Run("key space");
		Assert.Equal(2, Count("Bullet(Clone)"));
		Assert.Contains(Engine.objects, go => go.name == "Bullet(Clone)" && go.rigidbody2D.velocity.x == 20f && go.rigidbody2D.velocity.y == 5f);
		Assert.Contains(Engine.objects, go => go.name == "Bullet(Clone)" && go.rigidbody2D.velocity.x == -20f && go.rigidbody2D.velocity.y == 0f);
		Run("wait 1.6");
		Assert.Equal(0, Count("Bullet(Clone)"));
		Run("press BackButton", "wait 0.1", "release BackButton", "key space");
		Assert.Contains(Engine.objects, go => go.name == "Bullet(Clone)" && go.rigidbody2D.velocity.x == -20f && go.rigidbody2D.velocity.y == 5f);
		Assert.Contains(Engine.objects, go => go.name == "Bullet(Clone)" && go.rigidbody2D.velocity.x == 20f && go.rigidbody2D.velocity.y == 0f);
		Run("wait 1.6");
		// Two quick ShotButton taps make one bullet. Chest1 leaves it flying, Fire destroys it
		// with one Explosion clone, and a new shot works 0.25 seconds later.
		Run("tap ShotButton", "tap ShotButton");
		Assert.Equal(1, Count("Bullet(Clone)"));
		Run("trigger Bullet(Clone) Chest1");
		Assert.Equal(1, Count("Bullet(Clone)"));
		Run("trigger Bullet(Clone) Fire");
		Assert.Equal(0, Count("Bullet(Clone)"));
		Assert.Equal(1, Count("Explosion(Clone)"));
		Run("wait 0.25", "tap ShotButton");
		Assert.Equal(1, Count("Bullet(Clone)"));
	}

	[Fact]
	public void DamageLowersHealthAndLivesAndDeathFailsTheLevel()
	{
		Level();
		// Fire costs one life, from 3 to 2, and sets the health bar to 0.9. Enemy, ThungLan, Boss
		// and bulletBoss contacts then take valueProcess down to 0.5995 without another life, and
		// the bulletBoss object is removed.
		Run("trigger Player Fire", "wait 0.02");
		Assert.Equal(2, PlayerControl.life);
		Assert.Equal(0.9f, Obj("HealthBar").GetComponent<UISlider>().value, 3);
		Run("trigger Player Enemy", "collide Player ThungLan", "stay Player Boss", "trigger Player " + Thing("bulletBoss").name);
		Assert.Equal(0.5995, HandleProgressBarPlayer.valueProcess, 0.0001);
		Assert.Equal(2, PlayerControl.life);
		Assert.Equal(0, Count("bulletBoss"));
		// At a health value of 0.05 a Fire hit triggers Die once, and LevelFailedDialog appears
		// between 1.9 and 2.1 seconds later.
		HandleProgressBarPlayer.valueProcess = 0.05f;
		Run("trigger Player Fire", "wait 1.9");
		Assert.Single(Obj("Player").GetComponent<Animator>().triggers, "Die");
		Assert.False(Active("LevelFailedDialog"));
		Run("wait 0.2");
		Assert.True(Active("LevelFailedDialog"));
	}

	[Fact]
	public void PickUpsGiveLifeTimeChestsAndCheckpoint()
	{
		// Heart raises life from 2 to 3 and adds 50 score. SandTimer adds 60 to the clock. Chest1
		// adds 200 (50 to 250), counts one chest, spawns one Label150 and one RuongEffect clone
		// (their product is 1 only if each count is 1) and removes the chest. CheckInit saves 6 as
		// InitX2.
		Level();
		PlayerControl.life = 2;
		Run("collide Player Heart");
		Assert.Equal(3, PlayerControl.life);
		Assert.Equal(50f, Score);
		float time = TimerClock.clock.myTimer;
		Run("collide Player SandTimer");
		Assert.Equal(time + 60f, TimerClock.clock.myTimer);
		Run("trigger Player Chest1");
		Assert.Equal(1, PlayerControl.ruongVang);
		Assert.Equal(250f, Score);
		Assert.Equal(1, Count("Label150(Clone)") * Count("RuongEffect(Clone)"));
		Assert.Null(Obj("Chest1"));
		Run("collide Player CheckInit");
		Assert.Equal(6f, PlayerPrefs.GetFloat("InitX2"));
	}

	[Fact]
	public void HeartCapsLivesAtThree()
	{
		// At three lives Heart leaves life at 3.
		Level();
		Run("collide Player Heart");
		Assert.Equal(3, PlayerControl.life);
	}

	[Fact]
	public void DoorWithoutThreeChestsShowsTheCastleNoticeAndWithThreeCompletes()
	{
		// Without chests, Door shows CastleNotice between 1.9 and 2.1 seconds later and hides it
		// within five more. With three chests, Fireworks shows at once, and the completed dialog
		// with Star3 shows about two seconds later.
		Level();
		Run("trigger Player Door", "wait 1.9");
		Assert.False(Active("CastleNotice"));
		Run("wait 0.2");
		Assert.True(Active("CastleNotice"));
		Run("wait 5");
		Assert.False(Active("CastleNotice"));
		Run("trigger Player Chest1", "trigger Player Chest2", "trigger Player Chest3", "trigger Player Door");
		Assert.True(Active("Fireworks"));
		Run("wait 1.9");
		Assert.False(Active("LevelCompletedDialog"));
		Run("wait 0.2");
		Assert.True(Active("LevelCompletedDialog") && Active("Star3"));
	}

	[Fact]
	public void TimerCountsWholeSecondsTurnsRedAndFailsTheLevelAtZero()
	{
		// Before the countdown ends, the player has speed 0 and a kinematic body. Skip after three
		// seconds gives speed 5 and sets CountDownTimer.flag.
		Level(false);
		Assert.Equal(0f, Obj("Player").GetComponent<PlayerControl>().speed);
		Assert.True(Obj("Player").rigidbody2D.isKinematic);
		Run("wait 3", "tap Skip");
		Assert.Equal(5f, Obj("Player").GetComponent<PlayerControl>().speed);
		Assert.True(CountDownTimer.flag);
		// The label shows whole seconds rounded down. 10.5 − 0.1 = 10.4 shows "10" in white, and
		// 0.5 seconds later 9.9 shows "9" in red.
		TimerClock.clock.myTimer = 10.5f;
		Run("wait 0.1");
		Assert.Equal("10", Obj("TimerClock").GetComponent<UILabel>().text);
		Assert.Equal(Color.white, Obj("TimerClock").GetComponent<UILabel>().color);
		Run("wait 0.5");
		Assert.Equal("9", Obj("TimerClock").GetComponent<UILabel>().text);
		Assert.Equal(Color.red, Obj("TimerClock").GetComponent<UILabel>().color);
		// While checkClock is true the clock does not run, so the label stays "9" for a second.
		GameControler.checkClock = true;
		Run("wait 1");
		Assert.Equal("9", Obj("TimerClock").GetComponent<UILabel>().text);
		GameControler.checkClock = false;
		// The remaining 9.9 seconds run out between 9.8 and 10.0 seconds, failing the level with
		// "0" shown. After 1.6 more seconds ShowAdmob is no longer invoking.
		Run("wait 9.8");
		Assert.False(Active("LevelFailedDialog"));
		Run("wait 0.2");
		Assert.True(Active("LevelFailedDialog"));
		Assert.Equal("0", Obj("TimerClock").GetComponent<UILabel>().text);
		Run("wait 1.6");
		Assert.False(GameControler.instanceControler.IsInvoking("ShowAdmob"));
	}

	[Fact]
	public void LoadingBarFillsThenTheIntroPlaysStoryTwoAndHidesOnce()
	{
		// The loading bar reads about 0.16 at 0.1 seconds in. By 0.52 seconds the intro and Skip
		// show, the bar is hidden and the timer text is empty.
		Level(false);
		Assert.Equal(0.16, Obj("LoadingBar").GetComponent<UISlider>().value, 0.01);
		Assert.False(Active("IntroUI"));
		Run("wait 0.42");
		Assert.True(Active("IntroUI") && Active("Intro") && Active("Skip"));
		Assert.False(Active("LoadingBar"));
		Assert.False(Active("Story2"));
		Assert.Equal("", Obj("TimerClock").GetComponent<UILabel>().text);
		// Story2 shows within 3.1 seconds, and Intro and Skip hide after three more, saving Story
		// as 1. After a Replay the intro stays hidden.
		Run("wait 3.1");
		Assert.True(Active("Story2"));
		Run("wait 3");
		Assert.False(Active("Intro") || Active("Skip"));
		Assert.Equal(1, PlayerPrefs.GetInt("Story"));
		Run("collide Player Dead", "tap Replay", "wait 2.2");
		Assert.True(Active("IntroUI"));
		Assert.False(Active("Intro") || Active("Skip"));
	}

	[Fact]
	public void SkipHidesTheIntroAtOnce()
	{
		// Skip tapped half a second in hides Intro and Skip at once and saves Story as 1.
		Level(false);
		Run("wait 0.5", "tap Skip");
		Assert.False(Active("Intro") || Active("Skip"));
		Assert.Equal(1, PlayerPrefs.GetInt("Story"));
	}
}

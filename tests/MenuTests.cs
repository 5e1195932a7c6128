/*
 * Starts at MenuScreen and checks the menu buttons, the music and sound toggles, menu and level
 * music, and the level select screen. Lines logged through Debug.Log show the leaderboard, store
 * and sound calls.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MenuButtonsShowLeaderboardOpenStoreAndPlay()
	{
		// Leaderboard and Market each write one log line. After Play the scene changes only on the
		// next frame.
		Run("wait 0.1", "tap Leaderboard", "tap Market");
		Assert.Equal(1, Logged("Play Games leaderboard LEADERBOARD_ID_PLACEHOLDER"));
		Assert.Equal(1, Logged("OpenURL https://play.google.com/store/apps/details?id=com.example.app"));
		Run("tap Play");
		Assert.Equal("MenuScreen", Application.loadedLevelName);
		Run("wait 0.02");
		Assert.Equal("LevelSelect", Application.loadedLevelName);
	}

	[Fact]
	public void TogglesOpenInTheirSavedStateAndSaveEachClick()
	{
		// The toggles read the saved flags when MenuScreen is reloaded. Each MusicToggle tap flips
		// the saved music flag and sets turnOffWin to its opposite.
		MyUtils.setMusic(true);
		MyUtils.setSound(true);
		Run("load MenuScreen", "wait 0.1");
		Assert.True(Obj("MusicToggle").GetComponent<UIToggle>().value);
		Assert.True(Obj("SoundToggle").GetComponent<UIToggle>().value);
		GameControler.turnOffWin = false;
		Run("tap MusicToggle");
		Assert.False(MyUtils.getMusic());
		Assert.True(GameControler.turnOffWin);
		Run("tap MusicToggle");
		Assert.True(MyUtils.getMusic());
		Assert.False(GameControler.turnOffWin);
		Run("tap SoundToggle");
		Assert.False(MyUtils.getSound());
	}

	[Fact]
	public void MusicMuteFollowsTheFlagAndMenuMusicLivesAcrossScenes()
	{
		// Mute follows each toggle within a frame. The same menu music object survives LevelSelect
		// and back, stops in the level and plays again after Menu.
		AudioSource menuMusic = Obj("ScriptsMenu").GetComponent<AudioSource>();
		Run("wait 0.1");
		Assert.True(menuMusic.isPlaying);
		Assert.False(menuMusic.mute);
		Run("tap MusicToggle", "wait 0.02");
		Assert.True(menuMusic.mute);
		Run("tap MusicToggle", "wait 0.02");
		Assert.False(menuMusic.mute);
		Run("tap Play", "wait 0.1", "tap Back", "wait 0.1");
		Assert.Equal(1, Count("ScriptsMenu"));
		Assert.Same(menuMusic, Obj("ScriptsMenu").GetComponent<AudioSource>());
		Level(false);
		Assert.False(menuMusic.isPlaying);
		Run("wait 3.1", "collide Player Dead", "tap Menu");
		Assert.True(menuMusic.isPlaying);
	}

	[Fact]
	public void LevelMusicPlaysUnlessStoppedAndEffectsFollowTheSoundFlag()
	{
		Level();
		AudioSource levelMusic = Obj("ScriptManager").GetComponent<AudioSource>();
		Assert.True(levelMusic.isPlaying);
		// checkMusicPlayGame stops the level music within a frame. The first jump logs the clip
		// once, and the jump after setSound(true) logs no more.
		GameControler.checkMusicPlayGame = true;
		Run("wait 0.02");
		Assert.False(levelMusic.isPlaying);
		Run("tap JumpButton");
		Assert.Equal(1, Logged("PlayClipAtPoint jump"));
		MyUtils.setSound(true);
		Run("tap JumpButton");
		Assert.Equal(1, Logged("PlayClipAtPoint jump"));
	}

	[Fact]
	public void LevelSelectShowsTheSavedTotalAndGoesBack()
	{
		// The saved total of 750 appears on the label tagged ScoresLevel. Back returns to
		// MenuScreen within a frame.
		PlayerPrefs.SetFloat("ScoreTotalLevel", 750f);
		Run("tap Play", "wait 0.1");
		Assert.Equal("750", GameObject.FindGameObjectWithTag("ScoresLevel").GetComponent<UILabel>().text);
		Run("tap Back", "wait 0.02");
		Assert.Equal("MenuScreen", Application.loadedLevelName);
	}
}

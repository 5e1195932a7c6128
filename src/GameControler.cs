/*
 * Runs a level's flow and HUD: Awake finds dialogs, stars, hearts and controls by name. Each frame
 * then updates the collected-star icons, a counting score label, the coin count and the hearts,
 * and toggles pause on Escape. LevelCompleted and LevelFailed show the result dialogs and schedule
 * an interstitial ad. Completion also records stars in the level profile and best scores and stars
 * in PlayerPrefs. Replay, next-level and menu handlers reset the static player state in
 * PlayerControl. Pausing sets Time.timeScale to 0, which also halts the scaled-time Invoke delays
 * used here.
 */
using UnityEngine;

public class GameControler : MonoBehaviour
{
	private GameObject levelFailed;

	private GameObject levelCompleted;

	private GameObject player;

	private GameObject pauseDialog;

	private GameObject timer;

	private GameObject pauseDisable;

	private GameObject star1;

	private GameObject star2;

	private GameObject star3;

	private GameObject star11;

	private GameObject star22;

	private GameObject star33;

	private GameObject heart1;

	private GameObject heart2;

	private GameObject heart3;

	private GameObject backButton;

	private GameObject forwardButton;

	private GameObject shootButton;

	private GameObject jumpButton;

	public static bool flag = true;

	public static bool offButton = true;

	public static bool turnOffWin = true;

	public float coinsItem;

	public float starCount;

	public float minusStar;

	public float minusScoreTotal;

	public float level;

	public float bulletItem;

	public float scoresTotal;

	private PauseGameScripts pause;

	private PlayerControl playerControl;

	private ControlTouch touch;

	private PlayingMusic destroyMusic;

	private DelayTurnOnMusic turnOnOffMusic;

	public static bool buttonPressed;

	public static bool unLockLevel;

	public static bool saveFlag;

	public static bool checkMusicPlayGame;

	private bool completed;

	public static bool checkClock;

	private UILabel finalScores;

	private UILabel ScoresLabel;

	private UILabel coinsLabel;

	private UILabel bulletLabel;

	private UILabel lifeLabel;

	private ScrollScript scroll;

	public static GameControler instanceControler;

	public bool isPaused;

	public bool checkScene;

	public int savePos;

	public int scoreT;

	/// <summary>
	/// Registers the static instance and resolves objects by name. GameObject.Find sees only active
	/// objects, so the dialogs and stars must be active here; Start hides them afterward. Controls
	/// stay hidden for the first three seconds.
	/// </summary>
	private void Awake()
	{
		GameControler.instanceControler = this;
		this.level = Application.loadedLevel;
		this.FindObjectGUI();
		this.FindLabel();
		this.FindGameObject();
		this.destroyMusic.audio.Stop();
		this.SetFalseButton();
		base.Invoke("SetTrueButton", 3f);
	}

	private void Start()
	{
		this.SetFalseGameObject();
		// These bars are static, so they keep their last values across scene loads unless reset
		// here.
		HandleProgressBarPlayer.valueProcess = 1f;
		ProgressBarBoss.valueProcess = 1f;
		GoogleMobileAdsDemoScriptCustom.InstanceAdmob.RequestInterstitial();
	}

	private void SetFalseGameObject()
	{
		this.star1.SetActive(false);
		this.star2.SetActive(false);
		this.star3.SetActive(false);
		this.star11.SetActive(false);
		this.star22.SetActive(false);
		this.star33.SetActive(false);
		this.levelFailed.SetActive(false);
		this.levelCompleted.SetActive(false);
	}

	private void FindLabel()
	{
		this.ScoresLabel = GameObject.Find("ScoresLabel").GetComponent<UILabel>();
		this.coinsLabel = GameObject.Find("CoinsLabel").GetComponent<UILabel>();
		this.finalScores = GameObject.Find("FinalScores").GetComponent<UILabel>();
	}

	private void FindObjectGUI()
	{
		this.levelFailed = GameObject.Find("LevelFailedDialog");
		this.levelCompleted = GameObject.Find("LevelCompletedDialog");
		this.pauseDialog = GameObject.Find("PauseDialog");
		this.pauseDisable = GameObject.Find("Pause");
		this.star1 = GameObject.Find("Star1");
		this.star2 = GameObject.Find("Star2");
		this.star3 = GameObject.Find("Star3");
		this.star11 = GameObject.Find("Star11");
		this.star22 = GameObject.Find("Star22");
		this.star33 = GameObject.Find("Star33");
		this.heart1 = GameObject.Find("Heart1");
		this.heart2 = GameObject.Find("Heart2");
		this.heart3 = GameObject.Find("Heart3");
		this.backButton = GameObject.Find("BackButton");
		this.forwardButton = GameObject.Find("ForwardButton");
		this.shootButton = GameObject.Find("ShotButton");
		this.jumpButton = GameObject.Find("JumpButton");
		this.player = GameObject.Find("Player");
	}

	private void FindGameObject()
	{
		this.turnOnOffMusic = GameObject.Find("ScriptManager").GetComponent<DelayTurnOnMusic>();
		this.destroyMusic = GameObject.Find("ScriptsMenu").GetComponent<PlayingMusic>();
		this.playerControl = GameObject.Find("Player").GetComponent<PlayerControl>();
	}

	private void Update()
	{
		this.ShowRuongVang();
		this.ShowScores();
		this.LifeUI();
		this.EscapeHandle();
	}

	private void ShowScores()
	{
		// The label must hold an integer. It counts toward scoresTotal in steps of 10, one step
		// per frame, showing scoreT before it grows. With label 0 and total 30, frames show 0, 10,
		// 20, 30, then stop.
		if (int.Parse(this.ScoresLabel.text) < this.scoresTotal)
		{
			this.ScoresLabel.text = this.scoreT.ToString();
			this.scoreT += 10;
		}
		this.coinsLabel.text = string.Empty + this.coinsItem;
	}

	private void FixedUpdate()
	{
	}

	/// <summary>
	/// Also called by BossControler when the ending starts, and by pause and completion.
	/// </summary>
	public void SetFalseButton()
	{
		this.backButton.SetActive(false);
		this.forwardButton.SetActive(false);
		this.shootButton.SetActive(false);
		this.jumpButton.SetActive(false);
	}

	public void SetTrueButton()
	{
		this.backButton.SetActive(true);
		this.forwardButton.SetActive(true);
		this.shootButton.SetActive(true);
		this.jumpButton.SetActive(true);
	}

	private void PlayerFall()
	{
		// Hides the player once it drops below y = -10.
		if (PlayerControl.instancePlayer.transform.position.y < -10f)
		{
			PlayerControl.instancePlayer.gameObject.SetActive(false);
		}
	}

	private void LifeUI()
	{
		// Each heart shows when life is at least its number: life 2 shows hearts 1 and 2 and hides
		// heart 3.
		if (PlayerControl.life < 3)
		{
			this.heart3.SetActive(false);
		}
		else
		{
			this.heart3.SetActive(true);
		}
		if (PlayerControl.life < 2)
		{
			this.heart2.SetActive(false);
		}
		else
		{
			this.heart2.SetActive(true);
		}
		if (PlayerControl.life < 1)
		{
			this.heart1.SetActive(false);
		}
		else
		{
			this.heart1.SetActive(true);
		}
	}

	private void ShowAdmob()
	{
		GoogleMobileAdsDemoScriptCustom.InstanceAdmob.ShowInterstitial();
	}

	private void DelayShowAdmob()
	{
		base.Invoke("ShowAdmob", 1.5f);
	}

	private void SetStars()
	{
		// A count of 0 leaves the stars as they are; any count of 3 or more shows all three.
		if (PlayerControl.ruongVang == 1)
		{
			this.star1.SetActive(true);
			this.star2.SetActive(false);
			this.star3.SetActive(false);
		}
		if (PlayerControl.ruongVang == 2)
		{
			this.star1.SetActive(true);
			this.star2.SetActive(true);
			this.star3.SetActive(false);
		}
		if (PlayerControl.ruongVang >= 3)
		{
			this.star1.SetActive(true);
			this.star2.SetActive(true);
			this.star3.SetActive(true);
		}
	}

	private void ShowRuongVang()
	{
		// This only turns icons on, so icons stay visible even if the count later drops, until
		// Start hides them on the next load.
		if (PlayerControl.ruongVang == 1)
		{
			this.star11.SetActive(true);
		}
		if (PlayerControl.ruongVang == 2)
		{
			this.star11.SetActive(true);
			this.star22.SetActive(true);
		}
		if (PlayerControl.ruongVang == 3)
		{
			this.star11.SetActive(true);
			this.star22.SetActive(true);
			this.star33.SetActive(true);
		}
	}

	private void EscapeHandle()
	{
		// The static flag alternates pause and resume on each Escape press and keeps its value
		// across scene loads.
		if (GameControler.flag && Input.GetKeyDown("escape"))
		{
			this.ButtonPause();
			GameControler.flag = false;
		}
		else if (!GameControler.flag && Input.GetKeyDown("escape"))
		{
			this.ButtonResume();
			GameControler.flag = true;
		}
	}

	public void ButtonPause()
	{
		this.PauseGame();
		this.SetFalseButton();
	}

	public void ButtonResume()
	{
		this.ResumeGame();
		// offButton is false after the boss ending, which keeps the controls hidden on resume.
		if (GameControler.offButton)
		{
			this.SetTrueButton();
		}
	}

	private void DelayEasyTouch()
	{
		EasyTouch.SetEnabled(true);
	}

	public void LevelFailed()
	{
		// The ad appears 1.5 s after the dialog.
		base.Invoke("ShowAdmob", 1.5f);
		this.levelFailed.SetActive(true);
		this.pauseDisable.collider.enabled = false;
		this.player.SetActive(false);
	}

	public void LevelCompleted()
	{
		GameControler.checkClock = true;
		this.SetFalseButton();
		base.Invoke("ShowAdmob", 1.5f);
		// SetStars must come before LoadStarLevel, which reads the star objects' active state to
		// set starCount. GetStarSeason then uses that count.
		this.SetStars();
		this.pauseDisable.collider.enabled = false;
		this.levelCompleted.SetActive(true);
		this.levelFailed.SetActive(false);
		this.player.SetActive(false);
		base.Invoke("DelayActivePlayer", 1.5f);
		this.LoadStarLevel();
		this.finalScores.text = string.Empty + this.scoresTotal;
		this.GetStarSeason();
		this.GetcoinsItemLevel();
	}

	/// <summary>
	/// Runs 1.5 s after completion and sets the player inactive again.
	/// </summary>
	private void DelayActivePlayer()
	{
		this.player.SetActive(false);
	}

	public void GetcoinsItemLevel()
	{
		// Saves a best score per level and adds only the improvement to the running total.
		// Previous best 300 and new score 450 stores 450 and adds 150; a lower score changes
		// nothing.
		this.minusScoreTotal = this.scoresTotal - PlayerPrefs.GetFloat("ScoresPlay" + this.level);
		if (this.minusScoreTotal > 0f)
		{
			PlayerPrefs.SetFloat("ScoresPlay" + this.level, this.scoresTotal);
			PlayerPrefs.SetFloat("ScoreTotalLevel", PlayerPrefs.GetFloat("ScoreTotalLevel") + this.minusScoreTotal);
		}
	}

	private void GetStarSeason()
	{
		// Same scheme for stars: a best of 1 and a new count of 3 stores 3 and adds 2 to
		// StarWorld.
		this.minusStar = this.starCount - PlayerPrefs.GetFloat("StarLevel" + this.level);
		if (this.minusStar > 0f)
		{
			PlayerPrefs.SetFloat("StarLevel" + this.level, this.starCount);
			PlayerPrefs.SetFloat("StarWorld", PlayerPrefs.GetFloat("StarWorld") + this.minusStar);
		}
	}

	public void DelayMusic()
	{
		this.destroyMusic.audio.Play();
	}

	private void DelaySoundWin()
	{
		SoundEffectsHelper.Instance.SoundWin();
	}

	public void ButtonReplay()
	{
		GameControler.saveFlag = true;
		this.coinsItem = 0f;
		// Resuming before the Invoke matters, since a zero timeScale would keep the delayed reload
		// from ever firing.
		this.ResumeGame();
		base.Invoke("DelayLoadLevel", 1.5f);
		PlayerControl.ruongVang = 0;
		PlayerControl.life = 3;
		GameControler.checkClock = false;
		GameControler.offButton = true;
	}

	private void DelayLoadLevel()
	{
		// Reloads the scene that is currently loaded, by index.
		Application.LoadLevel(Application.loadedLevel);
	}

	public void ButtonNextLevel()
	{
		PlayerControl.life = 3;
		this.coinsItem = 0f;
		MadLevelManager.MadLevel.LoadNext();
		GameControler.checkMusicPlayGame = false;
		// Stores the index after the current scene as the saved progress.
		PlayerPrefs.SetInt("Seasson", Application.loadedLevel + 1);
		PlayerControl.ruongVang = 0;
		GameControler.checkClock = false;
	}

	public void AddScore()
	{
		this.coinsItem += 1f;
	}

	public void ButtonMenu()
	{
		this.coinsItem = 0f;
		GameControler.checkMusicPlayGame = false;
		this.destroyMusic.audio.Play();
		// Stops the in-level track only if it is playing; the menu music was started just above.
		if (this.turnOnOffMusic.audio.isPlaying)
		{
			this.turnOnOffMusic.audio.Stop();
		}
		base.Invoke("DelayMenu", 1.5f);
		// As with replay, restores timeScale so DelayMenu can fire.
		this.ResumeGame();
		this.checkScene = true;
		PlayerControl.ruongVang = 0;
		PlayerControl.life = 3;
		GameControler.checkClock = false;
		GameControler.offButton = true;
	}

	private void DelayMenu()
	{
		Application.LoadLevel("LevelSelect");
	}

	private void LoadStarLevel()
	{
		// With no star active, none of the branches match and starCount keeps its previous value.
		if (this.star1.active && !this.star2.active && !this.star3.active)
		{
			this.LoadStar1();
			this.starCount = 1f;
		}
		else if (this.star1.active && this.star2.active && !this.star3.active)
		{
			this.LoadStar2();
			this.starCount = 2f;
		}
		else if (this.star1.active && this.star2.active && this.star3.active)
		{
			this.LoadStar3();
			this.starCount = 3f;
		}
	}

	private void LoadStar1()
	{
		this.EarnStar("star_1");
		this.MarkLevelCompleted();
	}

	private void LoadStar2()
	{
		this.EarnStar("star_1");
		this.EarnStar("star_2");
		this.MarkLevelCompleted();
	}

	private void LoadStar3()
	{
		this.EarnStar("star_1");
		this.EarnStar("star_2");
		this.EarnStar("star_3");
		this.MarkLevelCompleted();
	}

	private void EarnStar(string name)
	{
		// Sets a named boolean for the current level in the level profile, one per earned star.
		MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, name, true);
	}

	private void MarkLevelCompleted()
	{
		MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);
		this.completed = true;
	}

	public void PauseGame()
	{
		// The isPaused guard makes repeated pause calls do nothing; ResumeGame mirrors it.
		if (!this.isPaused)
		{
			Time.timeScale = 0f;
			this.isPaused = true;
		}
	}

	public void ResumeGame()
	{
		if (this.isPaused)
		{
			Time.timeScale = 1f;
			this.isPaused = false;
		}
	}
}

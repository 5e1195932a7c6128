/*
 * Wraps the Play Games plugin for sign-in, leaderboard scores, achievement unlocks and their
 * built-in screens. Start activates the plugin as Social.Active before signing in, and the other
 * methods report through that platform. Every report ignores its success result.
 */
using UnityEngine;

// Using the Plugin
using GooglePlayGames;

public class GooglePlayService : MonoBehaviour {

	// Use this for initialization
	public string leaderBoard = "LEADERBOARD_ID_PLACEHOLDER";

	public string cap1 = "ACHIEVEMENT_1_ID_PLACEHOLDER";
	public string cap2 = "ACHIEVEMENT_2_ID_PLACEHOLDER";
	public string cap3 = "ACHIEVEMENT_3_ID_PLACEHOLDER";
	public string cap4 = "ACHIEVEMENT_4_ID_PLACEHOLDER";
	public string cap5 = "ACHIEVEMENT_5_ID_PLACEHOLDER";

	void Start () 
	{
		PlayGamesPlatform.Activate();
		this.loginGoogle();

	}

	public void loginGoogle()
	{
	
		Social.localUser.Authenticate ((bool success) => {
		}); 

	}
	
	#region Leaderboard 
	public void addScoreLeaderBoard(long score)
	{
		Social.ReportScore(score, leaderBoard, (bool success) => {
		});   
		
	} 
	#endregion
	
	
	#region Achievement

	public void unlockAchievements(string cap)
	{
		// A progress value of 100 reports the achievement as fully complete.
		Social.ReportProgress(cap, 100,(bool success) => {
		}); 
	} 
	#endregion
	
	
	#region UI

	/// <summary>
	/// The cast only works while PlayGamesPlatform is the active social platform, as set by
	/// Activate in Start.
	/// </summary>
	public void showLeaderBoardUI()
	{
        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderBoard);
	}
	
	public void ShowAchievementsUI()
	{
		Social.ShowAchievementsUI();
	} 
	#endregion
}

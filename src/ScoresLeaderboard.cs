/*
 * Every frame it reads the saved total score, posts it to the Google Play leaderboard and unlocks
 * the achievement for its score band.
 */
using UnityEngine;

public class ScoresLeaderboard : MonoBehaviour {
	
	private GooglePlayService GooglePlay;
	
	
	private float tempScores;
	
	//instance Leaderboard
	public static  ScoresLeaderboard leaderboardInstance;
	
	void Start () {
		
		GooglePlay = GameObject.Find("GooglePlayServices").GetComponent<GooglePlayService>();
		
		leaderboardInstance = this;
	}
	
	void Update () {
		ShowBestScores();
		
	}
	
	public void ButtonShowLeadboard()
	{
		GooglePlay.showLeaderBoardUI();
	}
	
	//score total
	public void ShowBestScores()
	{
		tempScores = PlayerPrefs.GetFloat("ScoreTotalLevel");
		// The cast drops the fraction: 1234.9 is posted as 1234.
		var scores = (long)tempScores;
		
		GooglePlay.addScoreLeaderBoard(scores);
		
		Unlock_Achievements();
	}
	
	//Un lock Achievements
	private void Unlock_Achievements()
	{
		
		float tempScores = PlayerPrefs.GetFloat("ScoreTotalLevel");
		
		// Only the current band unlocks: for example 7500 unlocks cap2 alone, and any score of
		// 1000 or less unlocks nothing.
		if(tempScores > 1000 && tempScores <= 5000)
		{
			GooglePlay.unlockAchievements(GooglePlay.cap1);
		}
		if(tempScores > 5000 && tempScores <= 10000)
		{
			GooglePlay.unlockAchievements(GooglePlay.cap2);
		}
		if(tempScores > 10000 && tempScores <= 15000)
		{
			GooglePlay.unlockAchievements(GooglePlay.cap3);
		}
		if(tempScores > 15000 && tempScores <= 20000)
		{
			GooglePlay.unlockAchievements(GooglePlay.cap4);
		}
		if(tempScores > 20000 )
		{
			GooglePlay.unlockAchievements(GooglePlay.cap5);
		}
		
	}
}

// Stand-in for Google Play Games, a sign-in service: signing in always succeeds, the best score of
// each leaderboard and the unlocked achievements are kept in memory, and the UI calls log them.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		private bool authenticated;

		private readonly Dictionary<string, long> scores = new Dictionary<string, long>();

		private readonly HashSet<string> achievements = new HashSet<string>();

		public static void Activate()
		{
			if (!(Social.Active is PlayGamesPlatform))
			{
				Social.Active = new PlayGamesPlatform();
			}
		}

		public ILocalUser localUser => this;

		public void Authenticate(Action<bool> callback)
		{
			// Sign-in always succeeds at once here and calls back true; Google Play Games goes
			// through the device's sign-in and can fail.
			this.authenticated = true;
			Debug.Log("Play Games signed in");
			callback(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (this.authenticated && (!this.scores.TryGetValue(board, out long best) || score > best))
			{
				this.scores[board] = score;
			}
			callback(this.authenticated);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (this.authenticated && progress >= 100.0)
			{
				this.achievements.Add(achievementID);
			}
			callback(this.authenticated);
		}

		public void ShowLeaderboardUI(string board)
		{
			Debug.Log("Play Games leaderboard " + board + ": " + (this.scores.TryGetValue(board, out long best) ? best.ToString() : "no score"));
		}

		public void ShowAchievementsUI()
		{
			Debug.Log("Play Games achievements: " + string.Join(", ", this.achievements));
		}
	}
}

namespace GooglePlayGames.OurUtils
{
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}

	public class TurnBasedMatch
	{
	}
}

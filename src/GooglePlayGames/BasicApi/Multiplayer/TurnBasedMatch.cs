using GooglePlayGames.OurUtils;

namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Represents a multiplayer turn-based match.
    /// </summary>
    /// <param name="match">The match that this refers to.</param>
    /// <param name="shouldAutoLaunch">If set to <c>true</c> should automatically launch the match withouth displaying the match list.</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}

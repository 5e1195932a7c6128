using System;

namespace GooglePlayGames.BasicApi
{
    using GooglePlayGames.BasicApi.Multiplayer;
    using System;
	using GooglePlayGames.OurUtils;

	/// <summary>
	/// Delegate used to encrypt the data in a snapshot.
	/// </summary>
	/// <param name="data">Original snapshot data.</param>
	public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);

    /// <summary>
    /// Represents an invitation received.
    /// </summary>
    /// <param name="invitation">The invitation received.</param>
    /// <param name="shouldAutoAccept">If set to <c>true</c> this invitation should be automatically accepted.</param>
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}

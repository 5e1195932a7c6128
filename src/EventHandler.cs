using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The one dispatcher of the game, kept across scene loads. Each call dispatches the event that
/// GCM, GCMManager and ShareManager listen for.
/// </summary>
public class EventHandler : EventDispatcher
{
	private static EventHandler instance;

	public static EventHandler Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject handler = new GameObject("EventHandler");
				instance = handler.AddComponent<EventHandler>();
				DontDestroyOnLoad(handler);
			}
			return instance;
		}
	}

	public void GCMOnError(string errorId)
	{
		this.dispatchEvent("OnError", errorId);
	}

	/// <summary>
	/// A payload that was not a JSON object arrives as null and is not dispatched.
	/// </summary>
	public void GCMOnMessage(Dictionary<string, object> message)
	{
		if (message != null)
		{
			this.dispatchEvent("OnMessage", message);
		}
	}

	public void GCMOnRegistered(string registrationId)
	{
		this.dispatchEvent("OnRegistered", registrationId);
	}

	public void GCMOnUnregistered(string registrationId)
	{
		this.dispatchEvent("OnUnregistered", registrationId);
	}

	public void GCMOnDeleteMessages(int total)
	{
		this.dispatchEvent("OnDeleteMessages", total);
	}

	public void GCMOnGetAccount(string account)
	{
		this.dispatchEvent("OnGetAccount", account);
	}

	public void GCMOnRegisterOnSever(string registrationId)
	{
		this.dispatchEvent("OnRegisterOnSever", registrationId);
	}

	public void GCMInit()
	{
		this.dispatchEvent("GCMInit", null);
	}

	public void GCMRegister(string[] ids)
	{
		this.dispatchEvent("GCMRegister", ids);
	}

	public void ShareText()
	{
		this.dispatchEvent("android_share_text", null);
	}

	public void SharePicture()
	{
		this.dispatchEvent("android_share_picture", null);
	}

	public void ShareMail()
	{
		this.dispatchEvent("android_share_mail", null);
	}
}

// Stand-in for the device's push plug-in (GCMiOS.Utils) and the push server it registers tokens
// with: each call is logged and what it was given is kept. The device's answers come back as
// messages to the "SELLATOPlugins" object, sent by the host.
using UnityEngine;

namespace GCMiOS
{
	public static class Utils
	{
		public static bool initialized;

		public static string[] senderIds;

		public static string serverToken, serverEmail, toast;

		public static void Initialize()
		{
			initialized = true;
			Debug.Log("GCM Initialize");
		}

		public static void Register(string[] ids)
		{
			senderIds = ids;
			Debug.Log("GCM Register " + string.Join(",", ids));
		}

		public static bool IsRegistered()
		{
			Debug.Log("GCM IsRegistered " + (senderIds != null));
			return senderIds != null;
		}

		public static void RegisterOnSever(string token, string email)
		{
			serverToken = token;
			serverEmail = email;
			Debug.Log("GCM RegisterOnSever " + token + " " + email);
		}

		public static void ShowToast(string text)
		{
			toast = text;
			Debug.Log("GCM ShowToast " + text);
		}
	}
}

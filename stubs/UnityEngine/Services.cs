// Stand-in for Unity's services to scripts: PlayerPrefs (in memory), Input (fed by the host), Time,
// Debug, Screen, GUI buttons, Application (playing an Android device), the Java side, Ping, Social,
// coroutine waits and attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		private static T Get<T>(string key, T defaultValue) => prefs.TryGetValue(key, out object v) && v is T t ? t : defaultValue;

		public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue);

		public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);

		public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);

		public static void SetFloat(string key, float value) => prefs[key] = value;

		public static void SetInt(string key, int value) => prefs[key] = value;

		public static void SetString(string key, string value) => prefs[key] = value;
	}

	public enum KeyCode
	{
		Space,
		Escape,
		LeftArrow,
		RightArrow,
		UpArrow
	}

	public static class Input
	{
		internal static readonly HashSet<string> held = new HashSet<string>();

		internal static readonly HashSet<string> down = new HashSet<string>();

		private static string Name(KeyCode key) => key.ToString().Replace("Arrow", string.Empty).ToLowerInvariant();

		public static bool GetKey(KeyCode key) => held.Contains(Name(key)) || down.Contains(Name(key));

		public static bool GetKeyDown(string name) => down.Contains(name);

		public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));

		/// <summary>Horizontal: right or d held gives 1, left or a gives -1, with no smoothing.</summary>
		public static float GetAxis(string axisName)
		{
			bool Any(params string[] keys) => keys.Any(k => held.Contains(k) || down.Contains(k));
			return axisName == "Horizontal" ? (Any("right", "d") ? 1f : 0f) - (Any("left", "a") ? 1f : 0f) : 0f;
		}
	}

	public static class Time
	{
		public static float deltaTime;

		public static float time;

		public static float timeScale = 1f;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.log.Add(message?.ToString());
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Log("Error: " + message);
		}

		public static void DrawRay(Vector3 start, Vector3 dir)
		{
		}

		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}
	}

	public static class Screen
	{
		public static int width => 1280;

		public static int height => 720;
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public readonly GUIStyle button = new GUIStyle();
	}

	public static class GUI
	{
		public static readonly GUISkin skin = new GUISkin();

		/// <summary>True once, in the frame in which the host clicks the button with this text.</summary>
		public static bool Button(Rect position, string text)
		{
			if (Engine.guiClick != text)
			{
				return false;
			}
			Engine.guiClick = null;
			return true;
		}
	}

	public enum RuntimePlatform
	{
		Android = 11
	}

	public static class Application
	{
		public static int loadedLevel => Engine.loadedLevel;

		public static string loadedLevelName => Engine.SceneName(Engine.loadedLevel);

		public static RuntimePlatform platform => RuntimePlatform.Android;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) => Engine.pendingLevel = index;

		public static void LoadLevel(string name) => LoadLevel(Engine.SceneIndex(name));

		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);

		public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "unity-persistent")).FullName;
	}

	/// <summary>The device's Java side: a static call is logged with its arguments.</summary>
	public class AndroidJavaClass : IDisposable
	{
		private readonly string className;

		public AndroidJavaClass(string className)
		{
			this.className = className;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Debug.Log("AndroidJavaClass " + this.className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public void Dispose()
		{
		}
	}

	/// <summary>A real ping, sent in the background. The environment variable UNITY_PING_ADDRESS, when
	/// set, replaces the address the code names.</summary>
	public class Ping
	{
		private readonly Task<bool> reply;

		public readonly string ip;

		public Ping(string address)
		{
			this.ip = Environment.GetEnvironmentVariable("UNITY_PING_ADDRESS") ?? address;
			this.reply = Task.Run(async () =>
			{
				using System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
				return (await ping.SendPingAsync(this.ip, 1000)).Status == System.Net.NetworkInformation.IPStatus.Success;
			});
		}

		/// <summary>Waits for the answer, at most the ping's one-second timeout, so that a busy machine
		/// gives the same answer as an idle one. A request that failed is not done, as on a device.</summary>
		public bool isDone => Task.WhenAny(this.reply).Wait(1000) && this.reply.IsCompletedSuccessfully && this.reply.Result;
	}

	public static class Social
	{
		public static ISocialPlatform Active { get; set; }

		public static ILocalUser localUser => Active.localUser;

		public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);

		public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame
	{
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public class HideInInspector : Attribute
	{
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }

		void ReportScore(long score, string board, Action<bool> callback);

		void ReportProgress(string achievementID, double progress, Action<bool> callback);

		void ShowAchievementsUI();
	}
}

// Stand-in for Mad Level Manager, the level and profile plug-in: the current level is the loaded
// scene, the next one follows in build order, and the profile keeps its values in PlayerPrefs.
using UnityEngine;

namespace MadLevelManager
{
	public static class MadLevel
	{
		public static string currentLevelName => Application.loadedLevelName;

		public static void LoadNext()
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}

	public static class MadLevelProfile
	{
		public static void SetLevelBoolean(string levelName, string property, bool value)
		{
			PlayerPrefs.SetInt("MadLevel_" + levelName + "_" + property, value ? 1 : 0);
		}

		public static void SetCompleted(string levelName, bool completed)
		{
			SetLevelBoolean(levelName, "completed", completed);
		}
	}
}

// Stand-in for PlayerPrefsPlus, the plug-in that adds booleans to PlayerPrefs.
using UnityEngine;

public class PlayerPrefsPlus
{
	public static bool GetBool(string key)
	{
		return PlayerPrefs.GetInt(key) == 1;
	}

	public static void SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}
}

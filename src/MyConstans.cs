/*
 * Static key strings naming the stored sound and music preferences.
 */
using UnityEngine;

public class MyConstans : MonoBehaviour {
	
	public static string MyFileData = "MyFileData";
	public static string KEY_SOUND = "KEY_SOUND";
	public static string KEY_MUSIC = "KEY_MUSIC123";
	
}

/*
 * Static accessors that read and write the music and sound booleans through PlayerPrefsPlus, using
 * the keys held in MyConstans.
 */
using UnityEngine;

public class MyUtils : MonoBehaviour {
	
	
	public static bool getMusic() {
		return PlayerPrefsPlus.GetBool(MyConstans.KEY_MUSIC);
	}
	
	public static void setMusic(bool mMusic){
		PlayerPrefsPlus.SetBool (MyConstans.KEY_MUSIC, mMusic);
	}
	
	public static bool getSound() {
		return PlayerPrefsPlus.GetBool (MyConstans.KEY_SOUND);
	}
	
	public static void setSound(bool mSound){
		PlayerPrefsPlus.SetBool (MyConstans.KEY_SOUND, mSound);
	}
	
	
}

/*
 * Binds a toggle to the stored music setting. Start loads the setting into the toggle, and each
 * ButtonMusicOnOff call saves the toggle's value back and sets GameControler.turnOffWin to the
 * opposite of that value.
 */
using UnityEngine;

public class DialogMusicToogleClick : MonoBehaviour {

	// Use this for initialization
	
	private UIToggle toggleMusic;
	private bool isMusicOff;
	void Start () {

		toggleMusic = GetComponent<UIToggle>();
		toggleMusic.value = MyUtils.getMusic();
		isMusicOff = MyUtils.getMusic ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ButtonMusicOnOff()
	{
		isMusicOff = toggleMusic.value;
		if(isMusicOff)
		{
			GameControler.turnOffWin = false;
		}
		else if(!isMusicOff)
		{
			GameControler.turnOffWin = true;
		}
		MyUtils.setMusic(isMusicOff);
		Debug.Log ("Music click" + isMusicOff);
	}




}

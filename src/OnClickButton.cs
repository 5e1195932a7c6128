/*
 * Maps a UI button's press state onto the player's move-left or move-right flag, chosen by
 * nameButton.
 */
using UnityEngine;

public class OnClickButton : MonoBehaviour {
	
	//name button
	public string nameButton;
	
	private PlayerControllerStates _PlayerState;
	private PlayerControl _Player;
	
	void Start () {
		_PlayerState = GameObject.Find("Player").GetComponent<PlayerControllerStates>();
		_Player = GameObject.Find("Player").GetComponent<PlayerControl>();
	}
	
	void Update () {
			
	}
	
	void OnPress(bool Press)
	{
		// The flag copies Press, so it stays set only while the button is held; any other name
		// changes nothing.
		if(nameButton == "Right")
	    _PlayerState.isMoveRight = Press;
		
		if(nameButton == "Left")
	    _PlayerState.isMoveLeft = Press;
		
	}
	public void OnClickRight()
	{
	}
}

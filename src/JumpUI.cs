using UnityEngine;

public class JumpUI : MonoBehaviour {


	private bool mHover;
	private bool buttonDown;
	// Touch Gesture
	private  int index;
	// Use this for initialization
	void Start () {

	}
	private bool clicked = true;
	// Update is called once per frame
	void Update () {


	}
	
	void FixedUpdate()
	{ 
	}


	/// <summary>
	/// NGUI press callback: true on press, false on release.
	/// </summary>
	void OnPress(bool isDown)
	{
		if(isDown)
		{
			buttonDown = true;

			Debug.Log("IsDown" + isDown);

		}
		if(!isDown)
		{
			buttonDown = false;
			Debug.Log("IsDown" + isDown);
		}
	}


	void On_TouchStart(Gesture gesture)
	{
		Debug.Log("Start");


		// A touch start with more than one finger does not jump.
		if(gesture.touchCount == 1)
		{
			PlayerControl.instancePlayer.JumpPlayer();
		}
	}
}

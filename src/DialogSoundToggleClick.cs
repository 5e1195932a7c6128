using UnityEngine;

public class DialogSoundToggleClick : MonoBehaviour {

	// Use this for initialization
	private bool isSoundOff = false;
	private UIToggle toggleSound;
	void Start () {
		toggleSound = GetComponent<UIToggle>();
		// Loads the saved setting so the toggle shows its stored state.
		toggleSound.value = MyUtils.getSound();
		isSoundOff = MyUtils.getSound ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MyClick()
	{
		// Saves the toggle's current value directly through MyUtils.setSound.
		isSoundOff = toggleSound.value;
		MyUtils.setSound(isSoundOff);
		Debug.Log ("Sound click" + isSoundOff);
	}
}

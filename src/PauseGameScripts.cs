using UnityEngine;

public class PauseGameScripts : MonoBehaviour {
	public bool isPaused;
	public Vector3 pos;
	public GameObject obsObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void PauseGame() {
		if (isPaused == false) {
			// A zero timeScale stops deltaTime-driven updates; the isPaused check makes repeat
			// calls do nothing.
			Time.timeScale = 0;
			isPaused = true;		
		}
	}
    public void ResumeGame() {
		if (isPaused == true) {
			Time.timeScale = 1;
			isPaused = false;
		
		}
	}
}

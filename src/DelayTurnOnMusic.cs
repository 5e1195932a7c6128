using UnityEngine;

public class DelayTurnOnMusic : MonoBehaviour {

	// Use this for initialization

	void Awake()
	{

		audio.Stop ();


	}
	void Start () {



	}
	
	// Update is called once per frame
	void Update () {

		// Whenever nothing is playing, music is queued to start after 3 s. The Stop below runs
		// later in the same frame, so checkMusicPlayGame takes priority.
		if (!audio.isPlaying) {
			audio.PlayDelayed(3);	
		}
		if (GameControler.checkMusicPlayGame) {
			audio.Stop ();
		}
	}
}

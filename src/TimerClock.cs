/*
 * Shows the level countdown in a label. It ticks only while GameControler.checkClock is false and
 * the alpha overlay is inactive or fully transparent. The label turns red below 10, and
 * LevelFailed is called once the timer goes negative.
 */
using UnityEngine;

public class TimerClock : MonoBehaviour {
	
	UILabel timerClock;
	public static	TimerClock clock;
	void Start () {

		timerClock = GameObject.Find ("TimerClock").GetComponent<UILabel> ();
		clock = this;
	}
	public GameObject alpha;
	public float myTimer = 4f;
	
	void Update () {
		
		if (myTimer > 0 && !GameControler.checkClock) {
			if(alpha.GetComponent<TweenAlpha>().value == 0f || !alpha.activeSelf)
			{
				myTimer -= Time.deltaTime;
				int minute = Mathf.FloorToInt (myTimer);
				string countDown = string.Format ("{0}", minute);
				timerClock.text = countDown;
			}
		
		}
		
		// Flooring a value such as 0.5 already gives 0, but this also writes 0 on frames when
		// ticking is paused.
		if (myTimer < 1) {
			timerClock.text = "0";
		}
		
		if (myTimer < 10) {
			
			timerClock.color = Color.red;
		}
		if (myTimer < 0) {
			GameControler.instanceControler.LevelFailed();
			// Clamping to 0 makes the next frame's myTimer < 0 check false, so LevelFailed is
			// called once until myTimer is raised again.
			myTimer = 0;
		}
		
		
		
		
	}
}

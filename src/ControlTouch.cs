/*
 * Receives touch-start gestures and branches on a one-finger touch count.
 */
using UnityEngine;

public class ControlTouch: MonoBehaviour {
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	public void On_TouchStart(Gesture gesture)
	{
		 if(gesture.touchCount == 1)
		 {
		 }
	}
	 
	
}

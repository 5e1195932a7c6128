/*
 * Logs long-tap gestures; only the start message checks that the gesture picked this object.
 */
using UnityEngine;

public class LongTapPlayer : MonoBehaviour {
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void On_LongTapStart(Gesture gesture)
	{
		if(gesture.pickObject == gameObject)
		{
			Debug.Log("Long Tap Start");			
		}
	}
	
	void On_LongTapTap(Gesture gesture)
	{
		Debug.Log("Long Tap ");
	}
	
	void On_LongTapEnd(Gesture gesture)
	{
		Debug.Log("Long Tap End");
	}
}

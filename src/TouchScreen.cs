using UnityEngine;

public class TouchScreen : MonoBehaviour {
	private Players player;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player")
			.GetComponent<Players>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// OnMouseDown needs a Collider on this object. Unity also raises it for touches.
	/// </summary>
	void OnMouseDown() {
		Debug.Log("Touch");
		player.UpdateJumpHandler ();
	}
}

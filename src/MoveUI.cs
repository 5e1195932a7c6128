using UnityEngine;

public class MoveUI : MonoBehaviour {


	private bool mHover;
	private PlayerControl player;
	public float direct = 1;
	// Use this for initialization
	void Start () {

		player = GameObject.Find ("Player")
			.GetComponent<PlayerControl> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Applied every physics step while held. direct is passed as the movement direction.
	/// </summary>
	void FixedUpdate()
	{ 
		if(mHover)
		{
			player.UpdateMovementHandlerUI(direct);
		}
	}
	
	/// <summary>
	/// NGUI sends true on press and false on release.
	/// </summary>
	void OnPress(bool isOver)
	{
		mHover = isOver;
		PlayerControllerStates.Instance.isIdle = !isOver;
	}
}

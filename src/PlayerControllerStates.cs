/*
 * Holds the player's input flags in a static instance set in Awake, so other components can read
 * them from Start on. Start clears all jump and move flags and marks the player idle.
 */
using UnityEngine;

public class PlayerControllerStates : MonoBehaviour {
	
	public bool isMoveLeft;
	public bool isMoveRight;
	public bool isJump;
	public bool dbJump;
	public bool isIdle;
	
	public bool isCollisionLeft;
	public bool isCollisionRight;
	
	public static PlayerControllerStates Instance;
	
	void Awake () {
		Instance = this;
		
	}
	
	void Start () {
		ResetMove();
	}
	
	
	
	void Update () {
		
	}
	
	void MoveKey()
	{
		// Each flag follows whether its arrow key is held at that moment, so releasing a key
		// clears it.
		if(Input.GetKey(KeyCode.RightArrow))
		{
			isMoveRight = true;
		}
		else
		{
			isMoveRight = false;
		}
		if(Input.GetKey(KeyCode.LeftArrow))
		{
			isMoveLeft = true;
		}
		else
		{
			isMoveLeft = false;
		}
		if(Input.GetKey(KeyCode.UpArrow))
		{
			isJump = true;
		}
		else
		{
			isJump = false;
		}
		
	}
	void MoveButton()
	{
	
	}
	
	public void ResetMove()
	{
		isMoveLeft = isMoveRight = isJump = dbJump = false;
		isIdle = true;
	}
}

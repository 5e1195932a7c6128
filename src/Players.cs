/*
 * Auto-running player: every physics step it moves right at movementSpeed, linecasts to
 * groundCheck on the Ground layer to set the static isGrounded, derives a Run or Jump state and
 * mirrors it into the Jumping animator bool. Space jumps only when grounded and in the Run state.
 * Dropping below y = -5 or touching Water fails the level, and a Flag completes it.
 */
using UnityEngine;


public class Players : MonoBehaviour {
	
	public float movementSpeed;
	public float jumpPower = 300;
	
	private bool dblJump = true;
	public float jumpPower1;
	
	public Transform groundCheck;
	
	public Animator playerAnimator;
	
	public Rigidbody2D playerBody2D;
	
	public static bool  isGrounded = false;
	
	public int jumpcount;
	
	/// <summary>
	/// LateUpdate refills jumpcount to this value while grounded.
	/// </summary>
	private int maxjumpcount = 1;
	
	enum CharacterStates
	{
		//enum state
		Run,
		Jump
	};
		
	CharacterStates currentCharacterState;
	
	public int	score;
	
	private GameControler gameControler;
	
	void Awake () {
		playerAnimator =  GetComponent<Animator>();
		playerBody2D = GetComponent<Rigidbody2D>();	
		
		gameControler = GameObject.Find("GameControler").GetComponent<GameControler>();
		
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Space))
		{
			Debug.Log("jump button");
			UpdateJumpHandler();
		}
		
		if(transform.position.y < -5)
		{
			// This runs on every frame the player stays below -5, not just once.
			gameControler.LevelFailed();
		}
	
	}
	
	
	void LateUpdate()
	{
		if(isGrounded)
		{
			jumpcount = maxjumpcount;
		}
		
	}
	void FixedUpdate()
	{
		UpdateMovementHandler();
		
		UpdateLandHandler();
		
		
		UpdateEnumStatesHandler();
		
		UpdateAnimationHandler();
		
		
		
	}
	
	void UpdateEnumStatesHandler()
	{
		if(isGrounded)
		{
			currentCharacterState = CharacterStates.Run;
		}
		else if(!isGrounded)
		{
			currentCharacterState = CharacterStates.Jump;
		}
	}
	
	void UpdateAnimationHandler()
	{
		switch (currentCharacterState)
		{
			case CharacterStates.Run:
				playerAnimator.SetBool("Jumping",false);				
			break;
			case CharacterStates.Jump:
				playerAnimator.SetBool("Jumping",true);			
			
			break;
		}
		
	}
	
	void UpdateLandHandler()
	{	
		// Any Ground-layer collider between the body and groundCheck counts as ground.
		isGrounded = Physics2D.Linecast(transform.position, groundCheck.position, 1 << LayerMask.NameToLayer("Ground"));
		
	}
	
	void UpdateMovementHandler()
	{
		// Movement ignores input; Time.deltaTime inside FixedUpdate returns the fixed step.
		transform.position += transform.right * movementSpeed *Time.deltaTime;
	}
	
	void DelaySoundJump()
	{
		SoundEffectsHelper.Instance.SoundJump();
	
	}
	
	public void UpdateJumpHandler()
	{
		playerAnimator.SetTrigger("Jump");

		if(isGrounded)
		{
			JumpNormal();
		} 
		else if(jumpcount > 0 && !isGrounded)
		{

		}

	}
	
	
	void JumpNormal()
	{
		//player jump int the ground 
		if(currentCharacterState == CharacterStates.Run)
		{
			jumpcount --;
			
			playerBody2D.AddForce(transform.up * jumpPower);
			
		}
		
	}
	
	void JumpAir()
	{
		//monster jump , pllayer fall on the monster
		
		jumpcount --;
		
		// Uses 40% of jumpPower1. Example: 500 gives a force of 200.
		playerBody2D.AddForce(transform.up * jumpPower1 * .4f);
	}
	
	void OnCollisionEnter2D(Collision2D coll) {
		
		if(coll.gameObject.tag == "Obs")
		{
			Debug.Log("Dead");
		}
	}
	void OnTriggerEnter2D(Collider2D other) {
		
		if(other.tag == "Water")
		{
			SoundEffectsHelper.Instance.SoundWater();
			
			Debug.Log("Dead");
		
			  // The level fails first, then a bubble effect spawns where the player entered the
			  // water.
			  gameControler.LevelFailed() ;	
			
			//bubble effect
			SpecialEffect.Instance.WaterEffect(transform.position);
		}
		if(other.gameObject.tag == "Flag")
		{
			gameControler.LevelCompleted();		
		}
		
	}
}

/*
 * Controls the player character: movement from the keyboard axis and from UI flags, single and
 * double jumps, bullets, ground detection and reactions to tagged objects. Update moves the player
 * and fires on space, while FixedUpdate refreshes the static grounded flag that the jump methods
 * and RaycastPlayer read. Damage lowers the shared HandleProgressBarPlayer.valueProcess and
 * flashes a hit material that HitMat later restores. When that value reaches zero the Die
 * animation plays and the level fails two seconds later. Pickups add score, life, time or chests,
 * and checkpoints store a start position for each level in PlayerPrefs.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {

	
	
	public float speed;
	public float jumpPower;
	
	
	/// <summary>
	/// Static, so every script reads the same flag, and it reflects a single player.
	/// </summary>
	public static  bool grounded = false;
	public Transform groundCheck;
	private bool  jumped = false;
	private bool doubleJump = false;
	private bool enableSheild = false;
	private bool save = false;
	/// <summary>
	/// Static, so the count is kept across scene loads; Heart pickups cap it at 3.
	/// </summary>
	public static int life = 3;
	private bool checkSound = false;
	private GameControler gameControler;
	/// <summary>
	/// Static count of collected chests; the Door needs 3 or more to start the win sequence.
	/// </summary>
	public static int ruongVang = 0;
	public GameObject caslte ;
	public GameObject firework; 
	/// <summary>
	/// Appended to the PlayerPrefs keys so that each level keeps its own checkpoint.
	/// </summary>
	private int saveLevel;


	private CameraFollow camera;
	private RaycastPlayer ray;
	
	//rocket
	public Rigidbody2D rocket;
	public GameObject bullet;
	[HideInInspector]
	public Animator anim;
	
	// change sprite when monster hit
	public Material mat;
	public Material deauflt;
	private SpriteRenderer sprite;
	
	public LayerMask layerMask;
	
	private UILabel labelCastle;
	public bool facingRight = true;
	private string axisName = "Horizontal";	
    public float speedB = 20f;  
    
    //instance player
    public static PlayerControl instancePlayer; 
	private float groundedRadius = .2f;
	
	
	public bool clampCamera = false;

	void Start () 
	{
		sprite = GetComponent<SpriteRenderer>();
		
		anim = GetComponent<Animator>();
		
		ray = GetComponent<RaycastPlayer>();
		
		camera = GameObject.Find("Main Camera").GetComponent<CameraFollow>();
		
		gameControler = GameObject.Find("GameControler").GetComponent<GameControler>();
		
		instancePlayer = this;
		
		saveLevel = Application.loadedLevel;
		
		// This turns off contacts between layers 8 and 12 for every object in the scene, not just
		// this player.
		Physics2D.IgnoreLayerCollision(8,12);
	}
	
	void Update () {
		
		
		if(Input.GetKeyDown("space"))
		{
			
			ShotBullet();

		}
		
		
		// Keyboard axis movement runs every frame on top of any UI movement, but an idle keyboard
		// leaves the walk of a held MoveUI button (which clears isIdle) as it is.
		float h = Input.GetAxis("Horizontal");
		if(h != 0 || PlayerControllerStates.Instance.isIdle)
			UpdateMovementHandlerUI(h);
		UpdateMove();
		
		//check effect blood effect, once: the level fails when the queued DelayLevelFail runs
		if(HandleProgressBarPlayer.valueProcess <= 0 && !IsInvoking("DelayLevelFail"))
		{
			anim.SetTrigger("Die");
			
			Invoke("DelayLevelFail",2);
			speed = 0;
			
			gameControler.SetFalseButton();
		}
		
	}
	
	void DelayLevelFail()
	{
			gameControler.LevelFailed();
	}
	
	void FixedUpdate()
	{
		// OverlapCircle returns null when nothing on layerMask lies within groundedRadius of
		// groundCheck, which clears grounded.
		grounded = Physics2D.OverlapCircle(groundCheck.position, groundedRadius, layerMask) != null;		
		anim.SetBool("Ground",grounded);
	}
	void UpdateMove()
	{
	
		
		// Each held flag moves the player one step unless RaycastPlayer reports a body hit. With
		// both held, the position nets zero while the facing flips left and then back to right.
		if(PlayerControllerStates.Instance.isMoveLeft && !ray.hitBody)
		{
			UpdateMovementHandlerUI(-1);
			ray.hitBody = false;
		}
		if(PlayerControllerStates.Instance.isMoveRight && !ray.hitBody)
		{
			UpdateMovementHandlerUI(1);
			ray.hitBody = false;
			
		}
		
	
	}
	
	public void PlayerAnimDead()
	{
		anim.SetTrigger("Dead");
	}
	
	
	//*******************SHOT BULLET *************************
	public void ShotBullet()
	{
		SoundEffectsHelper.Instance.SoundPlayerAttack();
		
		if(facingRight)
		{
			// The speedB X and the 5 Y components give an upward arc. Example with speedB 20: (20,
			// 5) facing right, or (-20, 5) with a 180-degree rotation facing left.
			Rigidbody2D bulletInstance = Instantiate(rocket,bullet.transform.position,Quaternion.Euler(new Vector3(0, 0, 0))) as Rigidbody2D;
			bulletInstance.velocity = new Vector2(speedB,5);
		}
		else
		{
			Rigidbody2D bulletInstance = Instantiate(rocket,bullet.transform.position,Quaternion.Euler(new Vector3(0, 0, 180))) as Rigidbody2D;
			bulletInstance.velocity = new Vector2(-speedB,5);
		}
	
	}

	public void GetPosInit()
	{
		
	}
	
	public void SetPosInit()
	{
		// A level with no saved checkpoint reads the GetFloat default of 0, which puts the player
		// at (0, 0).
		transform.position = new Vector2(PlayerPrefs.GetFloat("InitX" + saveLevel), PlayerPrefs.GetFloat("InitY" + saveLevel));
		
	}
	
	
	
	//new life player
	public void FallMonster()
	{
		// After 0.1 s every collider becomes a trigger, so the player falls through the level;
		// UnFallMonster undoes this at once and uses gravity 5.
		Invoke("DelayIsTrigger",.1f);	
		
		rigidbody2D.gravityScale = 2;
	}
	
	public void UnFallMonster()
	{
		DelayIsTriggerFalse();
		
		rigidbody2D.gravityScale = 5;
	}
	
	void DelayIsTrigger()
	{
		Collider2D[] col = GetComponents<Collider2D>(); 
		
		foreach(Collider2D c2d in col)
		{
			c2d.isTrigger = true;
		}
	}
	
	void DelayIsTriggerFalse()
	{
		Collider2D[] col = GetComponents<Collider2D>(); 
		
		foreach(Collider2D c2d in col)
		{
			c2d.isTrigger = false;
		}
	}
	
	
	//////Movement  UI Control
	public void UpdateMovementHandlerUI(float direct)
	{
		//set Animation for UI
		anim.SetFloat("Speed",Mathf.Abs(direct));
		
		//asign movement with UI
		transform.position +=   transform.right * direct * speed * Time.deltaTime;
		
		//flip face
		if(direct > 0 && !facingRight)
		{
			// Flip only changes scale and leaves transform.right alone, so the sign of direct
			// alone sets the direction of travel. Example: speed 5 and direct 1 at 60 frames per
			// second moves about 0.083 units per frame. A direct of 0 keeps the current facing.
			Flip();
		}
		else if(direct < 0 && facingRight)
		{
			 Flip();
		}
	}
	
	private void Flip()
    {
        // Negating the X scale mirrors the sprite and everything under this transform.
        facingRight = !facingRight;
        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;
    }

	//jump
	public void JumpHandlerUI()
	{
		// Clearing grounded at once stops a second call from jumping again before the next
		// FixedUpdate.
		if(grounded)
		{
			rigidbody2D.AddForce(Vector2.up * jumpPower);
			
			grounded = false;
		}
		
	}
	
	
	
	//////////*******animator trigger**************////////////////
	public void setTriggerThrow()
	{
		
	}

	
	public void JumpPlayer()
	{
		
		//Sound
		SoundEffectsHelper.Instance.SoundJump();
		
		//jump 1
		if(grounded)
		{
			// The first jump arms doubleJump, and one airborne call can use it. Zeroing the
			// vertical velocity before each force makes the jump height independent of the current
			// fall speed.
			anim.SetBool("Ground",false);
			rigidbody2D.velocity = new Vector2 (rigidbody2D.velocity.x,0);
			
			rigidbody2D.AddForce(new Vector2(0,jumpPower));
			doubleJump = true;
		}
		else if(doubleJump)
		{
			anim.SetBool("Ground",false);
			SpecialEffect.Instance.DoubleEffect(transform.position);
			doubleJump = false;
			rigidbody2D.velocity = new Vector2 (rigidbody2D.velocity.x,0);
			
			rigidbody2D.AddForce(new Vector2(0,jumpPower));
		}
	
	}
	
	
	//monster attack player
	private void HitMat()
	{
		// Puts back the normal material after a hit flash.
		sprite.material = deauflt;
	}
	void OnTriggerStay2D(Collider2D coll) {
	
		// OnTriggerStay2D runs on every physics step of overlap. At the default 50 steps per
		// second, Fire drains about 0.025 of the bar and 50 lives each second.
		if(coll.gameObject.tag == "Fire")
		{
			sprite.material = mat;
			Invoke("HitMat",.005f);
			
			life--;
			HandleProgressBarPlayer.valueProcess-= .0005f;
		}
		
		if(coll.gameObject.tag == "Boss")
		{
			sprite.material = mat;
			Invoke("HitMat",.2f);
			HandleProgressBarPlayer.valueProcess-= .0005f;
		}
	}
	
	void OnCollisionEnter2D(Collision2D coll) {
	
		if(coll.gameObject.tag == "ThungLan")
		{
			sprite.material = mat;
			Invoke("HitMat",.2f);
			// Each contact with ThungLan removes 0.1 of the bar.
			HandleProgressBarPlayer.valueProcess-= .1f;
			
			SoundEffectsHelper.Instance.SoundHurt();
		}
		if(coll.gameObject.tag == "Fire")
		{
		
		}
		
		if(coll.gameObject.tag == "Flag")
		{
			gameControler.LevelCompleted();
			Invoke("DelayMove",.3f);
		}
	
		if(coll.gameObject.tag == "Heart")
		{
			Debug.Log("Heart");
			life ++;
			GameControler.instanceControler.scoresTotal += 50;
			
			// Hearts add score even at full life, but life never goes above 3.
			if(life > 3)
			{
				life = 3;
			}
			SoundEffectsHelper.Instance.SoundEarFur();
			
			Destroy(coll.gameObject);
		}
		if(coll.gameObject.tag == "SandTimer")
		{
			
			Debug.Log("Heart");
			SoundEffectsHelper.Instance.SoundEarFur();
			GameControler.instanceControler.scoresTotal += 50;
			// Each SandTimer adds 60 to the level timer.
			TimerClock.clock.myTimer += 60;
			
			
			Destroy(coll.gameObject);
			
		}
		
		if(coll.gameObject.tag == "Dead")
		{
			Debug.Log("Heart");
			// Touching Dead fails the level, hides the player and stops the camera from following.
			gameControler.LevelFailed();
			gameObject.SetActive(false);
			
			camera.enabled = false;
		}
		
		if(coll.gameObject.tag == "CheckInit")
		{
			Debug.Log("CheckInit");
			
			// Stores the checkpoint's position, which SetPosInit later reads back.
			PlayerPrefs.SetFloat("InitX" + saveLevel, coll.transform.position.x);
			PlayerPrefs.SetFloat("InitY" + saveLevel, coll.transform.position.y);			
			
		}
		
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag == "bulletBoss")
		{
			HandleProgressBarPlayer.valueProcess -= .1f;
			Destroy(other.gameObject);
			sprite.material = mat;
			Invoke("HitMat",.2f);
		}
		if(other.gameObject.tag == "Fire")
		{
			sprite.material = mat;
			Invoke("HitMat",.2f);
			life--;
			HandleProgressBarPlayer.valueProcess-= .1f;
		}	
		if(other.gameObject.tag == "Monster")
		{
			SoundEffectsHelper.Instance.SoundHurt();
			sprite.material = mat;
			Invoke("HitMat",.2f);
			HandleProgressBarPlayer.valueProcess-= .1f;
		}		
	
		if(other.gameObject.tag == "Boss")
		{
			SoundEffectsHelper.Instance.SoundHurt();
			sprite.material = mat;
			Invoke("HitMat",.2f);
			HandleProgressBarPlayer.valueProcess-= .1f;
		}
		
		if(other.gameObject.tag == "RuongVang")
		{
			ruongVang ++;
			SoundEffectsHelper.Instance.SoundEarFur();
			SpecialEffect.Instance.LabelEffect150(new Vector3(transform.position.x + .3f, transform.position.y + 1.8f,transform.position.z));
			GameControler.instanceControler.scoresTotal += 150;
			SpecialEffect.Instance.RuongEffect(other.transform.position);
			Destroy(other.gameObject);
			
		}
		
		if(other.gameObject.tag == "Door")
		{
			// With fewer than 3 chests, the castle label resets its alpha to 1, appears after 2 s
			// and hides after 7 s.
			if(ruongVang < 3)
			{
				//hien Dialog thông báo chưa mở hết 3 ruong vang
				Invoke("DelayLabel",2f);
				caslte.GetComponent<TweenAlpha>().value = 1;
				Invoke("DelayLabelOff",7f);
				
			}
			else
			{
				// Fireworks play with sound now and again at 1 s and 2 s, and the level completes
				// at 2 s.
				firework.SetActive(true);
				
				SoundEffectsHelper.Instance.SoundFileWork();
				Invoke("DelaySound",1f);
				
				Invoke("DelaySound",2f);
				
				
				
				Invoke("DelayWin",2f);
				
				
			}		
		}
		
		
		
		
	}
	void DelaySound()
	{
		SoundEffectsHelper.Instance.SoundFileWork();
	}
	
	void DelayLabel()
	{
		caslte.SetActive(true);
	}
	
	void DelayLabelOff()
	{
		caslte.SetActive(false);
	}
	
	void DelayWin()
	{
			gameControler.LevelCompleted();
			
	}
	
}

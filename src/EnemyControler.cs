/*
 * Drives an enemy's reactions to the player and to bullets. Each frame it casts a row of short
 * upward rays from the top of its box collider to set hitHead, and it runs the same check again at
 * the moment the player collides. A head hit damages or kills the enemy and adds score. Any other
 * player contact costs the player a life and briefly turns this collider into a trigger. Bullets
 * arriving by collision or by trigger take a death path chosen by typeMonster. Death plays the Die
 * trigger, stops movement and deactivates the object after a delay.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class EnemyControler : MonoBehaviour
{
	/// <summary>
	/// Only colliders on these layers can set hitHead.
	/// </summary>
	public LayerMask collisionMask;

	
	/// <summary>
	/// Must be at least 2, because the ray spacing divides by collisionDivisionsX - 1.
	/// </summary>
	int collisionDivisionsX = 6;
	float skin = .005f;
	
	private BoxCollider2D collider;
	/// <summary>
	/// Size and center are cached once in Start, so later changes to the collider are not seen by
	/// the ray checks.
	/// </summary>
	private Vector3 s, c;
	
	public bool hitHead, hitBody;
	
	private Ray2D ray;
	private RaycastHit2D hit;
	private Animator anim;
	public bool countHP = true;
	private float x,y;
	private PlayerControl player;
	private Enemy enemy;
	
	//destroy monster
	public  int type = 1;//1 : monster below => x:1 , 2: monster up => x :1-> 2.8
	public int typeMonster = 1;
	public  bool checkDead = false;	
	/// <summary>
	/// Flip negates this value; Update maps -1 to posRayX 2.8 and 1 to 2.
	/// </summary>
	private float directRaycast = -1;
	public bool callDead = true;
	
	//player die
	private float posXDead,posyDead;
	private float posRayX = 2.8f,
	widthRayX = 1.7f;
	/// <summary>
	/// Each enemy overwrites this in Start, so with several enemies it holds whichever one started
	/// last.
	/// </summary>
	public static EnemyControler  instance = null;
	void Start ()
	{
		anim = GetComponent<Animator>();
		
		collider = GetComponent<BoxCollider2D>();
		s = collider.size;
		c = collider.center;
	
		player = GameObject.Find("Player").GetComponent<PlayerControl>();
		
		enemy = GetComponent<Enemy>();
		instance = this;
	
	}
	
	void Update ()
	{
	
		CheckRaycastY();
		
		if(directRaycast == -1)
		{
			posRayX = 2.8f;
			
		}
		if(directRaycast == 1)
		{
			posRayX = 2f;
		}
		
	}
	void CheckRaycastY()
	{		
		
		Vector2 p = transform.position;
			
		hitHead = false;

		for (int i = 0; i < collisionDivisionsX; i++)
		{			
			if(type == 1)
			{
				// Example with p.x = 0, c.x = 0, s.x = 1: the step is 0.4, giving x = -1, -0.6,
				// -0.2, 0.2, 0.6, 1, so the rays span twice the collider width.
				x = p.x + c.x - s.x  + s.x * 2 /(collisionDivisionsX - 1) * i; //chia đều trục X ra
				y = p.y + c.y + s.y/10;
			}
			if(type == 2)
			{
				
				// Example with s.x = 1: the first ray starts near -0.357 and the step is about
				// 0.154, ending near 0.41, a narrower band offset to the right. Any type other
				// than 1 or 2 keeps the previous x and y.
				x = p.x + c.x - s.x/2.8f +  s.x / 1.3f /(collisionDivisionsX - 1) * i; //chia đều trục X ra
				y = p.y + c.y + s.y/4;
			}
			ray = new Ray2D(new Vector2(x,y), new Vector2(0,1));
				
			Debug.DrawRay(ray.origin,ray.direction);
				
			// Each ray is 1 unit long, and the first hit ends the loop.
			hit = Physics2D.Raycast(ray.origin,ray.direction, 1, collisionMask);				
					
			if (hit) {
				hitHead = true;
				break;
			}
			
		}
	}
	
	void OnCollisionEnter2D(Collision2D coll){	
		// Any collision while HP is below 2 clears countHP.
		if(enemy.HP < 2)
		{
			countHP = false;
		}
		
		if(coll.gameObject.tag.Equals("Player"))
		{
			// Rechecking at contact time makes hitHead match the current positions rather than
			// those of the last Update.
			CheckRaycastY();
			if(hitHead){
				HitHeadEnemies();
				GameControler.instanceControler.scoresTotal += 10;
				
			}
			if(!hitHead){
				
				//save pos die player
				posXDead = coll.gameObject.transform.position.x;
				posyDead = coll.gameObject.transform.position.y;
				// Once HP reaches 1, callDead is cleared below, and later non-head contacts no
				// longer cost the player a life.
				if(callDead)
				{
					// Turning this collider into a trigger lets the player pass through;
					// DelayTrigger restores it 0.3 s later.
					gameObject.collider2D.isTrigger = true;
				
					Invoke("DelayTrigger",.3f);
					
					NewLifePlayer();
					PlayerControl.life -- ;
					
					// At zero lives the level fails and the player object is deactivated.
					if(PlayerControl.life <= 0)
					{
						GameControler.instanceControler.LevelFailed();
						coll.gameObject.SetActive(false);
					}
					
				}
				
			}
			if(enemy.HP == 1)
			{
				callDead = false;
			}
			
		}
		if(coll.gameObject.tag.Equals("Bullet"))
		{
			GameControler.instanceControler.scoresTotal += 10;
			if( typeMonster == 1)
			{
				enemy.speed = 0;
				// Kinematic keeps physics from pushing the body while the Die animation plays.
				rigidbody2D.isKinematic = true;
				checkDead = true;	
				KillMonster();
				
			}
			if(typeMonster == 2)
			{
				anim.SetTrigger("Die");	
				
				Invoke("DelayDestroy",2f);
				
				// Disabling every collider stops further hits, and gravity 0 keeps the body from
				// dropping once nothing supports it.
				Collider2D[] col = GetComponents<Collider2D>();
				
				foreach(Collider2D c2d in col)
				{
					c2d.enabled = false;
				}
				
				rigidbody2D.gravityScale  = 0;
				
				Destroy(coll.gameObject);
				
				SpecialEffect.Instance.BulletEffect(transform.position);
			}
			
			if(enemy.HP >= 2 && callDead)
			{
				
			}
			if(enemy.HP >= 2 && callDead)
			{
			}
			if(enemy.HP == 1)
			{
				callDead = false;
			}
			
			
			
			
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll)
	{
	
		if(coll.gameObject.tag == "HitCheck")
		{
			// HitCheck objects turn the enemy around.
			Flip();
		}
		
		if(coll.gameObject.tag.Equals("Bullet"))
		{
			GameControler.instanceControler.scoresTotal += 10;
			if(typeMonster == 1)
			{
				enemy.speed = 0;
				rigidbody2D.isKinematic = true;
				checkDead = true;	
				KillMonster();
				
			}
			if(typeMonster == 2)
			{
				anim.SetTrigger("Die");	
				
				Invoke("DelayDestroy",2f);
				
				Collider2D[] col = GetComponents<Collider2D>();
				
				foreach(Collider2D c2d in col)
				{
					c2d.enabled = false;
				}
				
				rigidbody2D.gravityScale  = 0;
				
				Destroy(coll.gameObject);
				
				SpecialEffect.Instance.BulletEffect(transform.position);
			}
			
			if(enemy.HP >= 2 && callDead)
			{
				
			}
			
			if(enemy.HP == 1)
			{
				callDead = false;
			}
			
			
			
			
		}
		
	}
	
	/// <summary>
	/// Type 1 takes damage through KillMonster. Type 2 dies at once and stops LineCastMonster's
	/// shooting.
	/// </summary>
	void HitHeadEnemies()
	{
		if(typeMonster == 1)
		{
			rigidbody2D.isKinematic = true;
		
			KillMonster();	
			posRayX = 3.5f ;
			widthRayX =2;
		}
		if(typeMonster == 2)
		{
			anim.SetTrigger("Die");	

			Invoke("DelayDestroy",2f);
			LineCastMonster.linecastInstance.checkShoot = false;
			
			Collider2D[] col = GetComponents<Collider2D>();
			
			foreach(Collider2D c2d in col)
			{
				c2d.enabled = false;
			}
			
			rigidbody2D.gravityScale  = 0;
		}
		
	
	}
	
	void HitBodyEnemies()
	{
		
	}
	/// <summary>
	/// Negating both the X scale and directRaycast keeps the sprite's facing and the ray direction
	/// in step.
	/// </summary>
	public void Flip()
	{
		Vector3 theScale = transform.localScale;
			
		directRaycast = -directRaycast;
		
		theScale.x *= -1;

		transform.localScale = theScale;
	}
	
	/// <summary>
	/// Ends the pass-through window opened in OnCollisionEnter2D.
	/// </summary>
	void DelayTrigger()
	{
		gameObject.collider2D.isTrigger = false;
	}
	
	void DelayDestroy()
	{
		gameObject.SetActive(false);
	}
	
	void NewLifePlayer()
	{
		
	}
	
	private void NewLifePlayerOver()
	{
		// Drops the player through colliders and puts them back at the position saved at the last
		// non-head contact.
		PlayerControl.instancePlayer.FallMonster();	
		PlayerControl.instancePlayer.transform.position = new Vector2(posXDead,posyDead);
	}
	
	/// <summary>
	/// Each call removes one HP. Example: HP 2 drops to 1 and the enemy stays. The next call drops
	/// it to 0, so it falls and is deactivated 2 s later.
	/// </summary>
	public void KillMonster()
	{
		anim.SetTrigger("Die");
		
		SoundEffectsHelper.Instance.SoundMonster();
	
		enemy.speed = 0;
		
		enemy.HP -- ;
		
		if(enemy.HP <= 0)
		{
			FallMonster();	
			Invoke("DelayDestroy",2f);
			// Clearing kinematic lets the gravity of 2 set in FallMonster actually pull the body
			// down.
			rigidbody2D.isKinematic = false;
			
		}
	}
	
	
	void FallMonster()
	{
		// All colliders become triggers 0.1 s later, so the falling body drops through the ground.
		Invoke("DelayIsTrigger",.1f);	
		rigidbody2D.gravityScale = 2;
	}
	void DelayIsTrigger()
	{
		Collider2D[] col = GetComponents<Collider2D>(); 
		
		foreach(Collider2D c2d in col)
		{
			c2d.isTrigger = true;
		}
	}
	/// <summary>
	/// Reverses DelayIsTrigger by making every collider solid again.
	/// </summary>
	void DelayFalseTrigger()
	{
		Collider2D[] col = GetComponents<Collider2D>(); 
		
		foreach(Collider2D c2d in col)
		{
			c2d.isTrigger = false;
		}
	}
	
	
	
}

/*
 * Enemy behaviour built on two rays cast every frame from its position against collisionMask. An
 * upward ray of length distanceY turns the enemy toward the player and sets dirRay. A horizontal
 * ray of length distanceX along dirRay toggles the Attack animation. On Bullet hits, typeMonster 1
 * falls and turns into a trigger at zero HP. Type 2 scores 20 per hit and is destroyed two seconds
 * after dying.
 */
using System;
using UnityEngine;

public class Raycast : MonoBehaviour
{
	public LayerMask collisionMask;

	private Ray2D ray;

	private RaycastHit2D hitX;

	private RaycastHit2D hitY;

	private Animator anim;

	public int distanceX;

	public int dirRay;

	public int distanceY;

	private PlayerControl player;

	/// <summary>
	/// Static, so every enemy shares it; it is set true on any upward hit and nothing here sets it
	/// back to false.
	/// </summary>
	public static bool checkRay;

	public bool type;

	public float speed;

	private SpriteRenderer sprite;

	public Material mat;

	public Material deauflt;

	public int typeMonster;

	public float HP = 2f;

	/// <summary>
	/// Holds the most recently started enemy, so CheckRay's call always targets that one, whichever
	/// enemy the player approached.
	/// </summary>
	public static Raycast instance = null;

	private void Start()
	{
		this.player = GameObject.Find("Player").GetComponent<PlayerControl>();
		this.anim = base.GetComponent<Animator>();
		Raycast.instance = this;
		this.sprite = base.GetComponent<SpriteRenderer>();
	}

	private void Update()
	{
		this.CheckRaycastX();
		this.CheckRaycastY();
	}

	private void FixedUpate()
	{
	}

	public void CheckRaycastX()
	{
		this.ray = new Ray2D(base.transform.position, new Vector2(this.dirRay, 0f));
		Debug.DrawRay(this.ray.origin, this.ray.direction * this.distanceX);
		this.hitX = Physics2D.Raycast(this.ray.origin, this.ray.direction, this.distanceX, this.collisionMask);
		// The hit result converts to true only when a collider within the mask was found.
		if (this.hitX)
		{
			this.anim.SetBool("Attack", true);
		}
		else
		{
			this.anim.SetBool("Attack", false);
		}
	}

	public void CheckRaycastY()
	{
		this.ray = new Ray2D(base.transform.position, new Vector2(0f, 1f));
		Debug.DrawRay(this.ray.origin, this.ray.direction * this.distanceY);
		this.hitY = Physics2D.Raycast(this.ray.origin, this.ray.direction, this.distanceY, this.collisionMask);
		if (this.hitY)
		{
			Raycast.checkRay = true;
			if (Raycast.checkRay && this.player.transform.position.x < base.transform.position.x)
			{
				base.transform.localScale = new Vector2(-1f, 1f);
				this.dirRay = -1;
				// With type set, the scale is inverted again right away, so these enemies end with
				// the opposite facing while dirRay still points at the player.
				if (base.transform.localScale.x == -1f && this.type)
				{
					base.transform.localScale = new Vector2(1f, 1f);
					this.dirRay = -1;
				}
			}
			if (Raycast.checkRay && this.player.transform.position.x > base.transform.position.x)
			{
				base.transform.localScale = new Vector2(1f, 1f);
				this.dirRay = 1;
				if (base.transform.localScale.x == 1f && this.type)
				{
					base.transform.localScale = new Vector2(-1f, 1f);
					this.dirRay = 1;
				}
			}
		}
	}

	private void HitMat()
	{
		this.sprite.material = this.deauflt;
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag.Equals("Bullet"))
		{
			this.sprite.material = this.mat;
			base.Invoke("HitMat", 0.2f);
			this.HP -= 1f;
			// Type 1 reacts only at zero HP. Type 2 scores on each hit, including the fatal one;
			// after that its disabled colliders take no more hits.
			if (this.typeMonster == 1 && this.HP <= 0f)
			{
				this.anim.SetTrigger("Dead");
				base.rigidbody2D.gravityScale = 1f;
				base.collider2D.isTrigger = true;
			}
			if (this.typeMonster == 2)
			{
				SpecialEffect.Instance.LabelEffect20(new Vector3(base.transform.position.x + 0.3f, base.transform.position.y + 1.8f, base.transform.position.z));
				GameControler.instanceControler.scoresTotal += 20f;
				SoundEffectsHelper.Instance.SoundMonster();
				if (this.HP <= 0f)
				{
					this.anim.SetTrigger("Dead");
					// An empty mask stops both rays from hitting anything, so Attack stays off
					// during the death animation.
					this.collisionMask = 0;
					base.Invoke("DelayDestroy", 2f);
					base.rigidbody2D.gravityScale = 0f;
					Collider2D[] col = base.GetComponents<Collider2D>();
					foreach (Collider2D c2d in col)
					{
						c2d.enabled = false;
					}
				}
			}
		}
	}

	private void DelayDestroy()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public void Flip()
	{
		Vector3 localScale = base.transform.localScale;
		localScale.x *= -1f;
		base.transform.localScale = localScale;
	}
}

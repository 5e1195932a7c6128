/*
 * Handles the boss's facing, hit feedback and death sequence. Each Bullet hit flashes a hit
 * material for 0.2 s and lowers the shared ProgressBarBoss value. When that value reaches zero,
 * death starts: colliders and facing updates stop, the end object appears after 2 s. After 7 s the
 * ending is set up, with both characters repositioned, the UI and controls hidden and the clock
 * zeroed.
 */
using System;
using UnityEngine;

public class BossControler : MonoBehaviour
{
	private PlayerControl player;

	private SpriteRenderer sprite;

	public Material mat;

	public Material deauflt;

	private Animator anim;

	public GameObject theend;

	public GameObject rainbow;

	public GameObject UIRoot;

	public GameObject introEnd;

	public float HP = 2f;

	private bool checkScale = true;

	private void Start()
	{
		this.player = GameObject.Find("Player").GetComponent<PlayerControl>();
		this.sprite = base.GetComponent<SpriteRenderer>();
		this.anim = base.GetComponent<Animator>();
	}

	private void Update()
	{
		if (this.checkScale)
		{
			this.FlipPlayer();
		}
	}

	public void Flip()
	{
		Vector3 localScale = base.transform.localScale;
		localScale.x *= -1f;
		base.transform.localScale = localScale;
	}

	private void HitMat()
	{
		this.sprite.material = this.deauflt;
	}

	private void FlipPlayer()
	{
		// The positive 0.8 scale is used when the player is to the left; equal x positions leave
		// the scale unchanged.
		if (this.player.transform.position.x < base.transform.position.x)
		{
			base.transform.localScale = new Vector2(0.8f, 0.8f);
		}
		if (this.player.transform.position.x > base.transform.position.x)
		{
			base.transform.localScale = new Vector2(-0.8f, 0.8f);
		}
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag.Equals("Bullet"))
		{
			SoundEffectsHelper.Instance.SoundMonster();
			this.sprite.material = this.mat;
			base.Invoke("HitMat", 0.2f);
			this.HP -= 1f;
			// Death follows this shared bar, not HP: starting from 1.0 at 0.07 per hit, it takes
			// 15 hits to reach zero or below.
			ProgressBarBoss.valueProcess -= 0.07f;
			if (ProgressBarBoss.valueProcess <= 0f)
			{
				this.anim.SetTrigger("Die");
				base.rigidbody2D.isKinematic = true;
				// Both delays count from this hit, so DelayDie1 runs five seconds after the end
				// object appears.
				base.Invoke("DelayDie", 2f);
				base.Invoke("DelayDie1", 7f);
				this.DisableCollider();
				this.checkScale = false;
			}
		}
	}

	private void DelayDie()
	{
		this.theend.SetActive(true);
	}

	private void DelayDie1()
	{
		this.anim.SetTrigger("Dead");
		this.rainbow.SetActive(true);
		base.transform.position = new Vector2(9f, 0f);
		base.transform.localScale = new Vector2(0.8f, 0.8f);
		this.player.transform.position = new Vector2(-6.6f, -3.5f);
		this.player.transform.localScale = new Vector2(1f, 1f);
		this.UIRoot.SetActive(false);
		GameControler.instanceControler.SetFalseButton();
		TimerClock.clock.myTimer = 0f;
		this.introEnd.SetActive(true);
		GameControler.offButton = false;
	}

	private void DisableCollider()
	{
		Collider2D[] col = base.GetComponents<Collider2D>();
		foreach (Collider2D c2d in col)
		{
			c2d.enabled = false;
		}
	}
}

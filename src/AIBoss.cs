/*
 * Drives a flying enemy that is pushed each frame toward the last known player position and fires
 * at it. Update starts a repeating timer that sets speed and the Fly animation. It refreshes the
 * cached position only while the players object is active, then applies a force and calls
 * ShotBullet, which fires once rateShoot seconds have accumulated.
 */
using System;
using UnityEngine;

public class AIBoss : MonoBehaviour
{
	private Vector2 posPlayer;

	private Vector2 dirPlayer;

	private float xBoss;

	private float yBoss;

	public float speed;

	public LayerMask layerMask;

	private Animator anim;

	public GameObject posShoot;

	public Rigidbody2D bullet;

	public float rateShoot;

	private float currentShoot;

	public GameObject players;

	public static AIBoss instance;

	private void Start()
	{
		this.anim = base.GetComponent<Animator>();
		AIBoss.instance = this;
	}

	private void Update()
	{
		if (!base.IsInvoking("DelayBoss"))
		{
			// IsInvoking keeps this from being scheduled again, so the repeat starts once, five
			// seconds after the first frame.
			base.InvokeRepeating("DelayBoss", 5f, 3f);
		}
		if (this.players.activeSelf)
		{
			this.posPlayer = GameObject.Find("Player").transform.position;
		}
		this.xBoss = this.posPlayer.x - base.transform.position.x;
		this.yBoss = this.posPlayer.y - base.transform.position.y;
		this.dirPlayer = new Vector2(this.xBoss, this.yBoss);
		base.rigidbody2D.AddForce(this.dirPlayer * this.speed);
		this.ShotBullet();
	}

	private void DelayBoss()
	{
		this.speed = 2f;
		this.anim.SetBool("Fly", true);
	}

	public void ShotBullet()
	{
		this.currentShoot += Time.deltaTime;
		// The timer keeps growing while the other conditions fail, so the shot comes on the first
		// frame the boss is non-kinematic and above the player.
		if (this.currentShoot >= this.rateShoot && !base.rigidbody2D.isKinematic && this.posPlayer.y < base.transform.position.y)
		{
			Rigidbody2D bulletInstance = UnityEngine.Object.Instantiate(this.bullet, this.posShoot.transform.position, Quaternion.identity) as Rigidbody2D;
			this.anim.SetTrigger("Attack");
			bulletInstance.velocity = this.dirPlayer.normalized * 15f;
			this.currentShoot = 0f;
			SoundEffectsHelper.Instance.SoundWitch();
		}
	}
}

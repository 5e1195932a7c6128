/*
 * A trigger that, on player contact, disables its own collider, plays its Active animation and
 * spawns a row of falling platforms 1.5 s later.
 */
using System;
using UnityEngine;

public class OpenKey : MonoBehaviour
{
	public int platforms;

	public GameObject fallingPlat;

	private Vector2 posInit;

	private Animator anim;

	private void Start()
	{
		this.anim = base.GetComponent<Animator>();
		this.posInit = new Vector2(base.transform.position.x, base.transform.position.y - 2f);
	}

	private void Update()
	{
	}

	private void Spawn()
	{
		for (int i = 0; i < this.platforms; i++)
		{
			// Each platform sits 10 units right of the previous one, starting 2 below this object.
			// From (0,0) with platforms 3, they land at (10,-2), (20,-2) and (30,-2).
			Vector2 posPlatform = this.posInit + new Vector2(10f, 0f);
			UnityEngine.Object.Instantiate(this.fallingPlat, posPlatform, Quaternion.identity);
			this.posInit = posPlatform;
		}
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Player")
		{
			base.Invoke("Spawn", 1.5f);
			base.collider2D.enabled = false;
			this.anim.SetTrigger("Active");
		}
	}
}

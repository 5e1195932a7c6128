/*
 * Makes a platform start dropping once the player touches it and destroys it four seconds later.
 */
using System;
using UnityEngine;

public class FallingPlatform : MonoBehaviour
{
	private bool isFalling;

	private float downSpeed;

	public float downTime;

	private void Start()
	{
	}

	private void Update()
	{
		if (this.isFalling)
		{
			// Speed grows by deltaTime/downTime each frame, so the drop accelerates: with downTime
			// 2, after one second it moves 0.5 units per frame.
			this.downSpeed += Time.deltaTime / this.downTime;
			base.transform.position = new Vector2(base.transform.position.x, base.transform.position.y - this.downSpeed);
		}
	}

	private void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "Player")
		{
			this.isFalling = true;
			base.Invoke("DelayDestroy", 4f);
		}
	}

	private void DelayDestroy()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}
}

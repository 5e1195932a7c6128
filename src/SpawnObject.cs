/*
 * While the player is within 20 units, asks the shared ObjectPool to activate one free object each
 * frame, so the pool fills up over consecutive frames.
 */
using UnityEngine;

public class SpawnObject : MonoBehaviour
{
	private PlayerControl player;

	private void Start()
	{
		this.player = GameObject.Find("Player").GetComponent<PlayerControl>();
	}

	private void Update()
	{
		if (Vector2.Distance(this.player.transform.position, base.transform.position) <= 20f)
		{
			ObjectPool.instance.GetPoolObj();
		}
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
	}
}

/*
 * Fires the Light animator trigger and logs a debug message when an object tagged Player enters
 * this trigger.
 */
using UnityEngine;

public class LightMark : MonoBehaviour
{
	private Animator anim;

	private void Start()
	{
		this.anim = base.GetComponent<Animator>();
	}

	private void Update()
	{
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Player")
		{
			this.anim.SetTrigger("Light");
			Debug.Log("cham den");
		}
	}
}

/*
 * When the player enters this trigger, runs the horizontal ray check of the latest Raycast
 * instance.
 */
using UnityEngine;

public class CheckRay : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
		Debug.Log("Check");
		if (coll.tag == "Player")
		{
			Raycast.instance.CheckRaycastX();
			Debug.Log("Check");
		}
	}
}

using UnityEngine;

/// <summary>
/// Keeps the camera on the player; PlayerControl disables it when the player dies.
/// </summary>
public class CameraFollow : MonoBehaviour
{
	private Transform player;

	private void Start()
	{
		this.player = GameObject.Find("Player").transform;
	}

	private void LateUpdate()
	{
		base.transform.position = new Vector3(this.player.position.x, this.player.position.y, base.transform.position.z);
	}
}

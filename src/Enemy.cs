using UnityEngine;

/// <summary>
/// Walks at speed the way it faces. A positive x scale faces left, as EnemyControler's
/// directRaycast of -1 starts, and EnemyControler.Flip turns it through the scale.
/// </summary>
public class Enemy : MonoBehaviour
{
	public int HP = 1;

	public float speed = 1f;

	private void Update()
	{
		base.transform.position += Vector3.left * Mathf.Sign(base.transform.localScale.x) * this.speed * Time.deltaTime;
	}
}

/*
 * A projectile that removes itself 1.5 seconds after spawning or on its first hit, spawning the
 * explosion prefab at its position with a random z rotation. Start also sets collision exclusions
 * between layer 15 and several other layers, and stores the newest bullet in the static instance
 * field.
 */
using UnityEngine;

public class BulletShot : MonoBehaviour {

	public GameObject explosion;
	
	void Start () {
		Destroy (gameObject, 1.5f);
		// IgnoreLayerCollision changes a global physics setting, so each bullet repeats the same
		// exclusions, and they stay in force after the bullet is destroyed.
		Physics2D.IgnoreLayerCollision(15,15);
		Physics2D.IgnoreLayerCollision(12,15);
		Physics2D.IgnoreLayerCollision(8,15);
		Physics2D.IgnoreLayerCollision(15,19);
		Physics2D.IgnoreLayerCollision(15,23);
		Physics2D.IgnoreLayerCollision(15,24);
		instance = this;
	}
	
	void OnExplode()
	{
		// Create a quaternion with a random rotation in the z-axis.
			Quaternion randomRotation = Quaternion.Euler(0f, 0f,
		                                             Random.Range(0f, 360f));
		
		// Instantiate the explosion where the rocket is with the random rotation.
			Instantiate(explosion, transform.position, randomRotation);  

	}
	public static bool hitMonster = false;
	
	
	
	
	void OnCollisionEnter2D(Collision2D  coll)
	{
		OnExplode();

		Destroy (gameObject);
	}
	public static BulletShot instance;

	void OnTriggerEnter2D(Collider2D coll)
	{
		// Triggers tagged Coins, RuongVang or Door let the bullet pass through; any other trigger
		// explodes and removes it.
		if(coll.tag !="Coins" && coll.tag !="RuongVang" && coll.tag !="Door")
		{
			OnExplode();
			Destroy (gameObject);
		}
	}

    void DelayDestroy()
    {
        Destroy(gameObject);
    }
}

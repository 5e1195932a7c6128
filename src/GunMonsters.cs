/*
 * A monster's gun: each ShotBullet call plays the shoot sound and fires an unrotated bullet toward
 * -x at speed. Start publishes the latest instance through a static field.
 */
using UnityEngine;

public class GunMonsters : MonoBehaviour {

	// Use this for initialization
	public Rigidbody2D rocket;
	public static GunMonsters instance;
	public float speed = 20f;
	
	void Start () {
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {

	
	}

	public void ShotBullet()
	{
		SoundEffectsHelper.Instance.SoundShoot();
		
		Rigidbody2D bulletInstance = Instantiate (rocket, transform.position, Quaternion.Euler (new Vector3 (0, 0, 0))) as Rigidbody2D;
		bulletInstance.velocity = new Vector2(- speed, 0);

	}
}

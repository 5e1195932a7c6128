/*
 * The player's gun. Pressing space, or calling ShotBullet from elsewhere, plays the shoot sound
 * and spawns a bullet moving horizontally at speed, with its direction chosen from the player's
 * facingRight flag.
 */
using UnityEngine;

public class Guns : MonoBehaviour {
	public Rigidbody2D rocket;
	public GameObject bullet;
	public float speed = 20f;
	private PlayerControl playerCtrl;
	public static Guns gun;
	// Use this for initialization

	void Start () {
		playerCtrl = GameObject.Find ("Player").GetComponent<PlayerControl> ();
		gun = this;
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown ("space"))
		{
			ShotBullet ();
		}
	}


	public void ShotBullet()
	{
		SoundEffectsHelper.Instance.SoundShoot();

		// If facingRight is false the bullet flies toward +x unrotated; if it is true the bullet
		// flies toward -x and is turned 180 degrees about z.
		if (!playerCtrl.facingRight) {
			
			Rigidbody2D bulletInstance = Instantiate (rocket, transform.position, Quaternion.Euler (new Vector3 (0, 0, 0))) as Rigidbody2D;

			bulletInstance.velocity = new Vector2(speed, 0);
			
				
		}
		
		else {

			Rigidbody2D bulletInstance = Instantiate (rocket, transform.position, Quaternion.Euler (new Vector3 (0, 0, 180f))) as Rigidbody2D;

			bulletInstance.velocity = new Vector2(- speed, 0);


		}
	}
}

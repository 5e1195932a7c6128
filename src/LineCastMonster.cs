/*
 * Makes a monster shoot leftward at a player crossing its sight line. Each frame a 2D linecast
 * from sightStart to sightEnd checks the Player layer. On a hit it sets the Attack trigger and,
 * once the timer reaches shootRate while checkShoot holds, spawns a rocket moving at -speed on x.
 * The Animator runs only while the renderer is on screen.
 */
using UnityEngine;

public class LineCastMonster : MonoBehaviour {

	public Transform sightStart,sightEnd;
	public bool spotted,spotted1;
	Animator anim;
	public Transform Bullet;
	public Rigidbody2D rocket;
	public static LineCastMonster linecastInstance;
	public bool checkShoot = true;
	public float shootRate = 0.2f;
	public float speed = 20f;
	private float shootCurrent;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		// Starting the timer full lets the first shot fire on the first frame the player is
		// spotted.
		shootCurrent = shootRate;
		anim.enabled = false;
        linecastInstance = this;
	}
	
	// Update is called once per frame
	void Update () {
		shootCurrent += Time.deltaTime;
		Raycasting ();
		if (spotted) {       
		    anim.SetTrigger("Attack");
			if (shootCurrent >= shootRate && checkShoot)
			{
				shootCurrent = 0f;
				ShotBullet();
			}
        }
		if (renderer.IsVisibleFrom(Camera.main)){
		    anim.enabled = true;
	    } else {
		    anim.enabled = false;
        }
	}

	void Raycasting(){
		Debug.DrawLine (sightStart.position, sightEnd.position, Color.green);

		spotted = Physics2D.Linecast(sightStart.position,sightEnd.position, 1 << LayerMask.NameToLayer ("Player"));

	}

	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag =="Bullet") {
			checkShoot = false;

		}
	}

	void DelayDestroy(){
	    this.gameObject.SetActive(false);
	}

	public void ShotBullet() 
	{
		SoundEffectsHelper.Instance.SoundShoot();
        Rigidbody2D bullet = Instantiate(rocket,this.Bullet.position,Quaternion.Euler(new Vector3(0,0,0))) as Rigidbody2D;
        bullet.velocity = new Vector2(-speed,0);
    }
}

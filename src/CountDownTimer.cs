/*
 * Holds the player still for a countdown. While the static timer is non-negative, each frame
 * zeroes the player's speed and makes its body kinematic. Once the timer drops below 1, it sets
 * flag, hides this object and restores physics and a speed of 5.
 */
using UnityEngine;

public class CountDownTimer : MonoBehaviour {

	// Use this for initialization
	public static float myTimer = 4;
	private UILabel timer;
	private  PlayerControl player;

	public int speed;
	public int power;

	public GameObject objectTimer;

	public static bool flag;

	void Awake()
	{

	}

	void Start () {

		player = GameObject.Find("Player").GetComponent<PlayerControl>();

	}
	
	// Update is called once per frame
	void Update () {

		if (myTimer >=  0) {

			player.speed = 0;
			player.GetComponent<Rigidbody2D>().isKinematic = true;
			myTimer -= Time.deltaTime;
			int minute = Mathf.FloorToInt (myTimer);

			string countDown = string.Format ("{0}", minute);
		}

		if(myTimer < 1)
		{
			flag = true ;
			Debug.Log("Timer");
		}

		if (myTimer < 1) {
			gameObject.SetActive(false);
			player.GetComponent<Rigidbody2D>().isKinematic = false;
			player.speed = 5;

			// myTimer is static, so this reset makes the next activation start again from 4.
			myTimer = 4;
		}
	}




}

/*
 * A fire button with a cooldown. Every click triggers the attack animation on the next Update, but
 * a bullet fires only if at least shootRate seconds have passed since the last shot.
 */
using UnityEngine;

public class ShotUI : MonoBehaviour {

	public float shootRate = 0.2f;

	private float shootCurrent;
	private bool shot;
	private float bullet;
	// Use this for initialization
	void Start () {
		// Starting at shootRate lets the very first click fire at once.
		shootCurrent = shootRate;
	}
	
	// Update is called once per frame
	void Update () {
		shootCurrent += Time.deltaTime;

		if(shot == true)
		{

			
			PlayerControl.instancePlayer.anim.SetTrigger("Attack");
			shot =false;
		}
	}

	void OnClick()
	{

		shot = true;
		if(shootCurrent >= shootRate)
		{
			
			PlayerControl.instancePlayer.ShotBullet();
			shootCurrent = 0;
		}

	}


}

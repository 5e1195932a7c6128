/*
 * Fails the level while a Player collider sits inside the rectangle between two child marker
 * transforms.
 */
using UnityEngine;


public class ObstaclesControl : MonoBehaviour {
	
	private Transform frontCheck1, frontCheck2; 
	private GameControler gameControler;
	private float posPlayerDead;	
	
	void Awake () {
		frontCheck1 = transform.Find("frontCheck1").transform;
		frontCheck2 = transform.Find("frontCheck2").transform;
		gameControler = GameObject.Find("GameControler").GetComponent<GameControler>();
		
	}
	
	void Start () {
		
	}
	
	void Update () {	
	}
	
	
	void FixedUpdate()
	{
		// The markers are opposite corners of the area. The mask limits results to the Player
		// layer, and LevelFailed runs once per matching collider on every physics step.
		Collider2D[] colder = Physics2D.OverlapAreaAll(frontCheck1.position, frontCheck2.position,1 << LayerMask.NameToLayer("Player"));
			foreach(Collider2D hit in colder)
			{
				if(hit.tag == "Player")
				{
				Debug.Log("Dead");
				
				gameControler.LevelFailed();
				}
			}		
	}
}

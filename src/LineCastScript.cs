/*
 * Checks for a Monster-layer object on the sight line and, when the timer allows, calls ShotBullet
 * on this object's GunMonsters component. At the end of each Update the component disables itself,
 * so it must be re-enabled before it checks again.
 */
using UnityEngine;

public class LineCastScript : MonoBehaviour {

	public Transform sightStart,sightEnd;
	public bool spotted;
	public float shootRate = 0.2f;
	private float shootCurrent;
	// Use this for initialization
	void Start () {
		shootCurrent = shootRate;
	}
	
	// Update is called once per frame
	void Update () {
		Raycasting ();
		shootCurrent += Time.deltaTime;
		if (spotted) {     
			Debug.Log("Shoot");
			if (shootCurrent >= shootRate)
			{
				GetComponent<GunMonsters>().ShotBullet();
				shootCurrent = 0f;	
				Debug.Log("Shoot");
			}
			
        }
		this.GetComponent<LineCastScript>().enabled = false;
	}

	void Raycasting(){
        
		Debug.DrawLine (sightStart.position, sightEnd.position, Color.green);

		spotted = Physics2D.Linecast(sightStart.position,sightEnd.position, 1 << LayerMask.NameToLayer ("Monster"));

	}

}

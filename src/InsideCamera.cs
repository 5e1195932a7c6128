/*
 * Turns this object's Animator on only while its renderer is inside the main camera's frustum. The
 * Enemy component is enabled the first time the object is seen and is left enabled afterwards.
 */
using UnityEngine;

public class InsideCamera : MonoBehaviour {
	Players player;
	GameControler gameControler;
	Enemy enemy;
	public Animator anim;

    void Awake()
    {
		anim = GetComponent<Animator>();
		player = GameObject.Find ("Player").GetComponent<Players> ();
        enemy = GetComponent<Enemy>();
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if (renderer.IsVisibleFrom(Camera.main)){
            enemy.enabled = true;
		    anim.enabled = true;
	    } else {
              anim.enabled = false;
        }
	}
	void DelayDestroy(){
		Destroy (this.gameObject);
	}
	
}

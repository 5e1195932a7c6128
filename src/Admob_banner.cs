using UnityEngine;

public class Admob_banner : MonoBehaviour {

	// Use this for initialization
	
	private GoogleMobileAdsDemoScript _google;
	void Start () {

		// Needs a GameObject named "AdmobManager" with GoogleMobileAdsDemoScript in the scene.
		_google = GameObject.Find("AdmobManager").GetComponent<GoogleMobileAdsDemoScript>();
		_google.ShowBanner();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

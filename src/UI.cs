using UnityEngine;
using System.Collections;

/// <summary>
/// Debug screen for ads, Play Games and sharing.
/// </summary>
public class UI : MonoBehaviour {

	// Use this for initialization
	private GoogleMobileAdsDemoScript _Admob;
	private GooglePlayService _Google;
	void Start () {
		
		// Needs objects named "Admob" and "PlayService". This differs from the "AdmobManager" name
		// that Admob_banner looks up.
		_Admob = GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>();
		_Google = GameObject.Find("PlayService").GetComponent<GooglePlayService>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		// Fixed pixel layout, 150×50 buttons. The first gap is 60 px and the rest are 70 px, so
		// the buttons do not scale with resolution.
		if(GUI.Button(new Rect(10, 10, 150, 50), "Show banner"))
		{
			_Admob.ShowBanner();
		}
		
		if(GUI.Button(new Rect(10, 70, 150, 50), "Show full banner"))
		{
			_Admob.ShowFullBanner();
		}
		
		if(GUI.Button(new Rect(10, 140, 150, 50), "Login Play"))
		{
            // Login runs only after the ping check below succeeds within 5 seconds.
            StartCoroutine(CheckConnectionToMasterServer());
		}


		if(GUI.Button(new Rect(10, 210, 150, 50), "Show lead"))
		{
			_Google.showLeaderBoardUI();
		}

		if(GUI.Button(new Rect(10, 280, 150, 50), "add 10 score"))
		{
			_Google.addScoreLeaderBoard(10);
		}

		if(GUI.Button(new Rect(10, 350, 150, 50), "Share"))
		{

			EventHandler.Instance.SharePicture ();
		}

		
	}


    IEnumerator CheckConnectionToMasterServer()
    {
        Ping pingMasterServer = new Ping("173.194.127.233");
        Debug.Log(pingMasterServer.ip);
        // Store the current time when the check starts.
        float startTime = Time.time;

        // While the ping is not done and the counter
        // has not yet reached the specified cut off time...
        while (!pingMasterServer.isDone && Time.time < (startTime + 5.0f))
        {
            yield return new WaitForSeconds(0.1f);
        }

        // isDone false here means the 5-second limit ran out first.
        if (pingMasterServer.isDone)
        {
            Debug.Log("internet ok");
            _Google.loginGoogle();
        }
        else
        {
            Debug.Log("no connection");
        }
    }
}

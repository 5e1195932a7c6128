/*
 * Starts push-message registration when the component starts, also in the editor because of
 * ExecuteInEditMode. Start initializes the plugin, subscribes one handler per plugin event, then
 * runs a coroutine that registers the sender IDs only if a ping completes within five seconds. The
 * handlers keep the latest status or message in _text, cache the account email and send each new
 * token to the server once.
 */
using UnityEngine;
using System.Collections;
using GCMiOS;
using System.Collections.Generic;

[ExecuteInEditMode]
public class GCM : MonoBehaviour
{
	private string[] SENDER_IDS = new string[] {"GCM_SENDER_ID_PLACEHOLDER"};
	private string _text = "(null)";
	private string email = " ";

	// Use this for initialization
	void Start()
	{
		  Utils.Initialize();
		  EventHandler.Instance.addEventListener("OnError", OnErrorCallBack);
          EventHandler.Instance.addEventListener("OnMessage", OnMessageCallback);
          EventHandler.Instance.addEventListener("OnRegistered", OnRegisteredCallback);
          EventHandler.Instance.addEventListener("OnUnregistered", OnUnregisteredCallback);
          EventHandler.Instance.addEventListener("OnGetAccount", OnGetAccountCallback);
          EventHandler.Instance.addEventListener("OnDeleteMessages", OnDeleteMessagesCallback);
          EventHandler.Instance.addEventListener("OnRegisterOnSever", OnRegisterOnSeverCallback);

          StartCoroutine(CheckConnectionToMasterServer());
	}


    IEnumerator CheckConnectionToMasterServer()
    {
        Ping pingMasterServer = new Ping("173.194.127.233");

        Debug.Log(pingMasterServer.ip);

        float startTime = Time.time;

        // Polls every 0.1 s until the ping finishes or five seconds pass, so a host that never
        // answers still ends in the no-connection branch.
        while (!pingMasterServer.isDone && Time.time < (startTime + 5.0f))
        {
            yield return new WaitForSeconds(0.1f);
        }

        if (pingMasterServer.isDone)
        {
            Debug.Log("internet ok");

            Utils.Register(SENDER_IDS);

            Utils.IsRegistered();
        }
        else
        {
            Debug.Log("no connection");
        }
    }
		
	private void OnErrorCallBack(SELLATOEvent e)
	{
		Debug.Log("OnErrorCallback :" + e._data);
		_text = (string)e._data;
	}
	
	private void OnMessageCallback(SELLATOEvent e)
	{
		Dictionary<string,object> message = (Dictionary<string,object>)e._data;

		
		_text = "Message: " +  System.Environment.NewLine;
		// Each payload entry becomes one "key=value" line under the header; an empty dictionary
		// leaves only the header.
		foreach(string key in message.Keys)
		{
			_text += key + "=" + message[key] + System.Environment.NewLine;
		}

        Debug.Log("Message!!!" + _text);
	}

    private void OnRegisteredCallback(SELLATOEvent e)
    {
        string token = (string)e._data;

        Debug.Log("Registered!!! " + token);

        _text = "Registered" + token;


        // PlayerPrefs keyed by the token records which tokens were already sent: the first
        // callback for a token sends it with whatever email OnGetAccount last stored (a single
        // space if that event has not fired yet), and repeats of that token skip the send.
        if (PlayerPrefs.GetString(token, string.Empty) == string.Empty)
        {
            Utils.RegisterOnSever(token, email);  // Register Token id on MyOwner server

            PlayerPrefs.SetString(token, token);
        }
    }



    private void OnUnregisteredCallback(SELLATOEvent e)
    {
        _text  = (string)e._data;


        string token = (string)e._data;

        Debug.Log("Unregistered!!! " + token);

    }

	private void OnDeleteMessagesCallback (SELLATOEvent e)
	{
		int count = (int)e._data;

		Debug.Log("DeleteMessages!!! " + count);		
	}

	private void OnGetAccountCallback(SELLATOEvent e)
	{
        email = (string)e._data;
    }

    private void OnRegisterOnSeverCallback(SELLATOEvent e)
    {
        Utils.ShowToast("Sample Studio");
    }

}

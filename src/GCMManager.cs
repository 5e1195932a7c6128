/*
 * Keeps one persistent object that routes push-messaging plugin events to its handlers. Awake on
 * the first instance subscribes every handler, claims the static instance and keeps the object
 * across scene loads; any later copy destroys its own GameObject. Init and register requests also
 * arrive as events, carrying the sender IDs as payload. _text and email are static, so the latest
 * status and account survive scene changes.
 */
using UnityEngine;
using System.Collections.Generic;
using GCMiOS;

public class GCMManager : EventDispatcher {
	public static GCMManager instance;

    //Sigleton Pattern
    public static GCMManager Instance
    {
        get
        {
            // The first access with no cached instance searches the scene and marks the found
            // object to survive scene loads, so a GCMManager must already exist in the scene.
            if (instance == null)
            {
                instance = GameObject.FindObjectOfType<GCMManager>();
                //Tell unity not to the destory this object when loan a new style;
                DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }
    public static string _text = string.Empty;
    public static string email = string.Empty;


    private void Awake()
    {
        // Only the first instance adds listeners, also when the Instance getter has already
        // assigned it. A copy in a reloaded scene therefore does not handle each event a second time.
        if (instance == null || instance == this)
        {
            EventHandler.Instance.addEventListener("OnError", OnErrorCallBack);
            EventHandler.Instance.addEventListener("OnMessage", OnMessageCallback);
            EventHandler.Instance.addEventListener("OnRegistered", OnRegisteredCallback);
            EventHandler.Instance.addEventListener("OnUnregistered", OnUnregisteredCallback);
            EventHandler.Instance.addEventListener("OnGetAccount", OnGetAccountCallback);
            EventHandler.Instance.addEventListener("OnDeleteMessages", OnDeleteMessagesCallback);
            EventHandler.Instance.addEventListener("OnRegisterOnSever", OnRegisterOnSeverCallback);
            EventHandler.Instance.addEventListener("GCMInit", OnInitGCMCallback);
            EventHandler.Instance.addEventListener("GCMRegister",OnRegisterGCMCallback);

            instance = this;

            // Called on a component, DontDestroyOnLoad keeps its whole GameObject across scene
            // loads, which keeps the listeners added above alive.
            DontDestroyOnLoad(this);
        }
        else   // If an instance already exists, get rid of the copied object
        {
            if (this != instance)
                Destroy(gameObject);
        }
    }

    #region Android Notification

    private void OnInitGCMCallback(SELLATOEvent e)
    {
        Debug.Log("GCM Init");
        Utils.Initialize();
    }

    private void OnRegisterGCMCallback(SELLATOEvent e)
    {
        Debug.Log("GCM Register");
        // The payload must be a string[] of sender IDs; any other type makes this cast throw.
        string[] ids = (string[]) e._data;
        Utils.Register(ids);
    }

    private void OnErrorCallBack(SELLATOEvent e)
    {
        Debug.Log("OnErrorCallback :" + e._data);
        _text = (string)e._data;
    }

    private void OnMessageCallback(SELLATOEvent e)
    {
        // The payload must be a string-to-object dictionary; each entry is appended as "key=value"
        // on its own line.
        Dictionary<string, object> message = (Dictionary<string, object>)e._data;


        _text = "Message: " + System.Environment.NewLine;
        foreach (string key in message.Keys)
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


        // The token doubles as its own PlayerPrefs key, so it is sent to the server only once. The
        // email sent is whatever OnGetAccount last stored, or empty if that event has not fired
        // yet.
        if (PlayerPrefs.GetString(token, string.Empty) == string.Empty)
        {
            Utils.RegisterOnSever(token, email);  // Register Token id on MyOwner server

            PlayerPrefs.SetString(token, token);
        }
    }



    private void OnUnregisteredCallback(SELLATOEvent e)
    {
        _text = (string)e._data;


        string token = (string)e._data;

        Debug.Log("Unregistered!!! " + token);

    }

    private void OnDeleteMessagesCallback(SELLATOEvent e)
    {
        // The payload must be a boxed int, because unboxing requires that exact type.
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


    #endregion
}

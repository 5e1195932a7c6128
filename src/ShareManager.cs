using UnityEngine;
using System.Collections;
using System.IO;

public class ShareManager : MonoBehaviour {
	// Use this for initialization
	public static ShareManager instance;

	//Share text	
	public string shareTextContent;

	//Share picture
	public string sharePictureContent;

	//Share mail
	public string MailTo;
	public string mailSubject;
	public string mailBody;

    //Sigleton Pattern
	public static ShareManager Instance {
		get {
			if (instance == null) {
				instance = GameObject.FindObjectOfType<ShareManager>();
				//Tell unity not to the destory this object when loan a new style;
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}

    void Awake()
    {
        if (instance == null || instance == this)
        {
            EventHandler.Instance.addEventListener("android_share_text", ShareText);
            EventHandler.Instance.addEventListener("android_share_picture", SharePicture);

            EventHandler.Instance.addEventListener("android_share_mail", ShareMail);
            instance = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            if (this != instance)
                Destroy(gameObject);
        }
    }

	public void ShareText(SELLATOEvent e){
		#if UNITY_EDITOR
		#else 
		if (Application.platform == RuntimePlatform.Android)
		{ 
			using (AndroidJavaClass jc = new AndroidJavaClass("com.sellato.share.AndroidShare"))
			{
				jc.CallStatic("ShareIntent", shareTextContent);
			}
		}
		#endif
	}

	
	IEnumerator PostFBScreenshot(SELLATOEvent e)
	{
		yield return new WaitForEndOfFrame();

		int width = Screen.width; 
		int height = Screen.height;
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		byte[] screenshot = tex.EncodeToPNG();
		Destroy(tex);
		File.WriteAllBytes(Application.persistentDataPath + "/screenshot.png", screenshot);
		string path = Application.persistentDataPath + "/screenshot.png";

		#if UNITY_EDITOR
		#else 
		if (Application.platform == RuntimePlatform.Android)
		{ 
			using (AndroidJavaClass cls = new AndroidJavaClass("com.sellato.share.AndroidShare"))
			{
				cls.CallStatic("ShareIntent", sharePictureContent, path);
			}
		}
		#endif
	}

	public void SharePicture (SELLATOEvent e)
	{
        StartCoroutine(PostFBScreenshot(e));
	}

	public void ShareMail (SELLATOEvent e)
	{

		#if UNITY_EDITOR
		#else 
		if (Application.platform == RuntimePlatform.Android)
		{ 
			using (AndroidJavaClass cls = new AndroidJavaClass("com.sellato.share.AndroidShare"))
			{
				cls.CallStatic("ShareIntent", "http://share.example/", MailTo, mailSubject, mailBody);
			}
		}
		#endif
		Debug.Log("Share Intent Mail ok");
	}


}

/*
 * A debug screen with two full-width buttons that ask EventHandler to initialize push messaging
 * and to register the sender IDs.
 */
using UnityEngine;

public class TestGCM : MonoBehaviour {

    private string[] SENDER_IDS = new string[] { "GCM_SENDER_ID_PLACEHOLDER" };

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {
        // Sizes scale with the screen: the font is 5% of the height and each button is 80% of the
        // width and 10% of the height. For example, at a height of 1920 the font is 96 px, the
        // buttons are 192 px tall and the second one starts at 336.
        GUI.skin.button.fontSize = (int)(0.05f * Screen.height);

        Rect buttonRect = new Rect(0.1f * Screen.width, 0.05f * Screen.height,
                      0.8f * Screen.width, 0.1f * Screen.height);

        if (GUI.Button(buttonRect, "Init"))
        {
            EventHandler.Instance.GCMInit();
        }

        buttonRect = new Rect(0.1f * Screen.width, 0.175f * Screen.height,
                       0.8f * Screen.width, 0.1f * Screen.height);

        if (GUI.Button(buttonRect, "Register"))
        {
            EventHandler.Instance.GCMRegister(SENDER_IDS);
        }
    }

   
}

using UnityEngine;

/// <summary>
/// The menu music. One copy plays across scene loads; the copy in a menu loaded again removes
/// itself. GameControler stops it in a level and ButtonMenu plays it again.
/// </summary>
public class PlayingMusic : MonoBehaviour
{
	private static PlayingMusic instance;

	private void Awake()
	{
		if (PlayingMusic.instance != null && PlayingMusic.instance != this)
		{
			Destroy(base.gameObject);
			return;
		}
		PlayingMusic.instance = this;
		DontDestroyOnLoad(base.gameObject);
		base.audio.Play();
	}
}

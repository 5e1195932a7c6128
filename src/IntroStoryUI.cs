/*
 * Plays the intro story once. When the first panel's fade reaches zero the second appears. When
 * the intro fades out it is hidden, the skip button is removed and Story is saved as 1. Later
 * launches then open with the intro hidden.
 */
using UnityEngine;

public class IntroStoryUI : MonoBehaviour
{
	public GameObject story1;

	public GameObject story2;

	public GameObject intro;

	public GameObject alpha;

	public GameObject skip;

	private void Start()
	{
		if (PlayerPrefs.GetInt("Story") == 1)
		{
			this.intro.SetActive(false);
			this.alpha.SetActive(true);
		}
	}

	private void Update()
	{
		// Exact comparison with zero relies on the tween ending exactly at alpha 0.
		if (this.story1.GetComponent<TweenAlpha>().value == 0f)
		{
			this.story2.SetActive(true);
		}
		if (this.intro.GetComponent<TweenAlpha>().value == 0f)
		{
			this.intro.SetActive(false);
			PlayerPrefs.SetInt("Story", 1);
			this.skip.SetActive(false);
		}
	}

	private void DelayStory()
	{
		this.story2.SetActive(true);
	}
}

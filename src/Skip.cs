/*
 * Skip button for the intro: it hides itself when the story was already seen; pressing it hides
 * the intro and stores Story as 1.
 */
using UnityEngine;

public class Skip : MonoBehaviour
{
	public GameObject intro;

	private void Start()
	{
		if (PlayerPrefs.GetInt("Story") == 1)
		{
			base.gameObject.SetActive(false);
		}
	}

	private void Update()
	{
	}

	public void SkipButton()
	{
		this.intro.SetActive(false);
		PlayerPrefs.SetInt("Story", 1);
		base.gameObject.SetActive(false);
	}
}

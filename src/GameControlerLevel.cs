/*
 * Shows the cumulative score saved under ScoreTotalLevel in a label tagged ScoresLevel, and
 * returns to the menu scene on request.
 */
using UnityEngine;

public class GameControlerLevel : MonoBehaviour
{
	private UILabel scoresLevel;

	private float saveScoresLevel;

	public static bool update = false;

	private void Start()
	{
		this.scoresLevel = GameObject.FindGameObjectWithTag("ScoresLevel").GetComponent<UILabel>();
		// Read once at Start, so the label shows the saved total as it was when the scene opened.
		this.saveScoresLevel = PlayerPrefs.GetFloat("ScoreTotalLevel");
	}

	private void Update()
	{
		this.scoresLevel.text = string.Empty + this.saveScoresLevel;
	}

	public void ClickBackSeason()
	{
		Application.LoadLevel("MenuScreen");
		GameControlerLevel.update = true;
	}
}

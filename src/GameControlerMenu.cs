/*
 * Handles menu buttons: load level selection, show the Google Play leaderboard, and open the store
 * page for the package id.
 */
using UnityEngine;

public class GameControlerMenu : MonoBehaviour
{
	private GooglePlayService GooglePlay;

	private string package = "com.example.app";

	private void Awake()
	{
	}

	private void Start()
	{
		// Requires an object named GooglePlayServices carrying that component, or the leaderboard
		// button has nothing to call.
		this.GooglePlay = GameObject.Find("GooglePlayServices").GetComponent<GooglePlayService>();
	}

	private void Update()
	{
	}

	public void LoginPlay()
	{
	}

	public void ButtonPlayMenu()
	{
		Application.LoadLevel("LevelSelect");
	}

	public void ButtonShowLeadboard()
	{
		this.GooglePlay.showLeaderBoardUI();
	}

	public void ButtonMarket()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + this.package);
	}
}

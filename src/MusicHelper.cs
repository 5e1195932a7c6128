/*
 * Global audio helper reached through the static Instance set in Awake, so the last instance to
 * wake is the one used. Each public method plays one assigned clip. Effects go through MakeSound,
 * which is gated by the stored sound flag, and MusicBackground goes through MakeMusic, which is
 * gated by the music flag. The attached AudioSource is muted whenever the music flag is true.
 */
using UnityEngine;

public class MusicHelper : MonoBehaviour {

	public  static MusicHelper Instance;

	public AudioClip mPlayer_Dead;
	public AudioClip mPlayer_JumpBig;
	public AudioClip mPlayer_Newlive;
	public AudioClip mPlayer_RunStop;
	public AudioClip mPlayer_Stomp1;
	public AudioClip mEnemy_DieFly;
	public AudioClip mEnemy_DieFlyOn;
	public AudioClip mEnemy_DieFurball;
	public AudioClip mEnemy_DieGround;
	public AudioClip mEnemy_Hit1;
	public AudioClip mEnemy_Hit2;
	public AudioClip mMusic;
	public AudioClip mUI_Audio_On;
	public AudioClip mUI_BtnClick;
	public AudioClip mUI_SettingClick;
	public AudioClip mUI_NextGame;
	public AudioClip mUI_PauseClick;
	public AudioClip mUI_GameOver;
	public AudioClip mItem_Gun;
	public AudioClip mItem_Money;
	public AudioClip mItem_Poison;
	public AudioClip mItem_Qua;
	public AudioClip mItem_Shield;
	public AudioClip mItem_LiveUp2;


	void Awake()
	{
		Instance = this;

		// A true flag means muted: getMusic returning true mutes the attached AudioSource, and
		// false unmutes it.
		if (!MyUtils.getMusic ()) {
			this.audio.mute = false;
		}
		else{
			this.audio.mute = true;
		}
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Rechecked every frame so a changed music preference takes effect without reloading the
		// scene.
		if (!MyUtils.getMusic ()) {
			this.audio.mute = false;
		}
		else{
			this.audio.mute = true;
		}
	}

	public void playerDead()
	{
		MakeSound(mPlayer_Dead);
	}

	public void playerJump()
	{
		MakeSound(mPlayer_JumpBig);
	}

	public void playerNewLive()
	{
		MakeSound(mPlayer_Newlive);
	}

	public void playerRunStop()
	{
		MakeSound(mPlayer_RunStop);
	}

	public void playerStomp()
	{
		MakeSound(mPlayer_Stomp1);
	}

	public void enemyDieFly()
	{
		MakeSound(mEnemy_DieFly);
	}

	public void enemyDieFlyOn()
	{
		MakeSound(mEnemy_DieFlyOn);
	}

	public void enemyDieFurball()
	{
		MakeSound(mEnemy_DieFurball);
	}

	public void enemyDieGround(){
		MakeSound(mEnemy_DieGround);
	}

	public void enemyHit1(){
		MakeSound(mEnemy_Hit1);
	}

	public void enemyHit2(){
		MakeSound(mEnemy_Hit2);
	}

	public void itemGun(){
		MakeSound(mItem_Gun);
	}

	public void itemLiveUp2(){
		MakeSound(mItem_LiveUp2);
	}

	public void itemMoney(){
		MakeSound(mItem_Money);
	}

	public void itemPoison(){
		MakeSound(mItem_Poison);
	}

	public void itemQua(){
		MakeSound(mItem_Qua);
	}

	public void itemShield(){
		MakeSound(mItem_Shield);
	}

	//UI
	public void UIAudioOn(){
		MakeSound(mUI_Audio_On);
	}
	



	public void UIBtnClick(){
		MakeSound(mUI_BtnClick);
	}

	public void UIGameOver(){
		MakeSound(mUI_GameOver);
	}

	public void UINextGame(){
		MakeSound(mUI_NextGame);
	}

	public void UIPauseClick(){
		MakeSound(mUI_PauseClick);
	}
	public void UISettingClick(){
		MakeSound(mUI_SettingClick);
	}

	public void MusicBackground(){
		MakeMusic(mMusic);
	}

	/// <summary>
	/// PlayClipAtPoint plays on a temporary source at this object's position, so the AudioSource
	/// mute set in Awake and Update does not silence it; only the flag check does.
	/// </summary>
	private void MakeSound(AudioClip originalClip)
	{
		// Plays only when the sound flag is false and a clip is assigned; an unassigned clip is
		// skipped silently.
		if(!MyUtils.getSound()){
			if (originalClip != null)
				AudioSource.PlayClipAtPoint(originalClip, transform.position);

		}
	}
	private void MakeMusic(AudioClip originalClip)
	{
		if(!MyUtils.getMusic()){
			if (originalClip != null)
				AudioSource.PlayClipAtPoint(originalClip, transform.position);

		}
	}

	
}

/*
 * Global sound-effect player reached through the static Instance, which Awake overwrites, so the
 * last instance to wake wins. Each public method passes one assigned clip to MakeSound, which
 * plays it at this object's position only while the stored sound flag is false. The attached
 * AudioSource's mute follows the music flag; it is set in Awake and refreshed every frame.
 */
using UnityEngine;

public class SoundEffectsHelper : MonoBehaviour {
	public static SoundEffectsHelper Instance;

	public AudioClip clickButton;
	public AudioClip jump;
	public AudioClip hurt;
	public AudioClip hurtMonster;
	public AudioClip hurtMonster1;
	public AudioClip failedLevel;
	public AudioClip win;
	public AudioClip yeah;
	public AudioClip items;
	public AudioClip dropWater;
	public AudioClip hitBox;
	public AudioClip shoot;
	public AudioClip fur;
	public AudioClip running;
	public AudioClip firework;
	public AudioClip witchSound;
	public AudioClip playerAttack;

	void Awake()
	{
		Instance = this;
		if (!MyUtils.getMusic ()) {
			this.audio.mute = false;
		}
		else{
			this.audio.mute = true;
		}
	}

	void Update()
	{

		if (!MyUtils.getMusic ()) {
						this.audio.mute = false;
				}  else{
			this.audio.mute = true;
				}
	}

	public void SoundClickButton()
	{
		MakeSound(clickButton);
	}
	public void SoundJump(){
		MakeSound(jump);
	}

	public void SoundRunning(){
		MakeSound(running);
	}
	
	
	public void SoundHurt(){
		MakeSound(hurt);
	}
	
	public void SoundHitBox(){
		MakeSound(hitBox);
	}

	public void SoundShoot(){
		MakeSound(shoot);
	}
	
	public void SoundMonster(){
		MakeSound(hurtMonster);
	}

	public void SoundPlayerAttack(){
		MakeSound(playerAttack);
	}

	public void SoundMonster1(){
		MakeSound(hurtMonster1);
	}
	
	public void SoundWitch(){
		MakeSound(witchSound);
	}
	
	public void SoundFailedLevel(){
		MakeSound(failedLevel);
	}
	
	
	
	public void SoundFileWork(){
		MakeSound(firework);
	}

	public void EatItems(){
		MakeSound(items);
	}

	public void SoundEarFur(){
		MakeSound(fur);
	}

	public void SoundWin(){
		MakeSound(win);
	}
	public void SoundYeah(){
		MakeSound(yeah);
	}
	public void SoundWater(){
		// Logs before playing, so every water sound also shows in the console.
		Debug.Log("Sound Water");
		MakeSound(dropWater);
	}


	
	
	
	
	/// <summary>
	/// Skips silently when the clip field is unassigned, so a missing clip in the inspector
	/// produces no error.
	/// </summary>
	private void MakeSound(AudioClip originalClip)
	{
		if(!MyUtils.getSound()){
			if (originalClip != null)
				AudioSource.PlayClipAtPoint(originalClip, transform.position);

		}
	}
	/// <summary>
	/// Same as MakeSound but gated by the music flag instead of the sound flag.
	/// </summary>
	private void MakeMusic(AudioClip originalClip)
	{
		if(!MyUtils.getMusic()){
			if (originalClip != null)
				AudioSource.PlayClipAtPoint(originalClip, transform.position);
			
		}
	}
}

/*
 * Fills a UISlider as a countdown runs down. Update lowers coolTime each frame and sets the slider
 * to the elapsed fraction. Once the slider is full, it sets the static checkProcess flag, shows
 * introUI and hides progressBar. A press calls Fire, and IsUseSkill restarts the countdown.
 */
using UnityEngine;

public class HandleProgressBar : MonoBehaviour {
		
	public GameObject progressBar,introUI;
	private float coolTime;
	public float coolTimeMax = 0.5f;
	public static bool checkProcess;
	public static int valueProcess;
	public static UISlider slider = null;

	// Use this for initialization
	void Start () {
		slider = this.GetComponent<UISlider>();
		coolTime = coolTimeMax;
	}

	public bool IsUseSkill()
	{
		if (coolTime < 1) {
			coolTime = coolTimeMax;
			return true;
		} else {
			return false;
		}
	}

	public void Fire() {
		if (IsUseSkill())
		{
				
		}
	}

	void OnPress()
	{
        Fire();
	}
	
	// Update is called once per frame
	void Update () {
		if (coolTime > 0) {
				coolTime -= Time.deltaTime;
				// With coolTimeMax 0.5 and coolTime 0.25, value is 1 - 0.5 = 0.5.
				float value = 1 - (coolTime / coolTimeMax);
				slider.sliderValue = value;

			if (slider.sliderValue >= 1) {
				checkProcess = true;
				introUI.SetActive(true);
				progressBar.SetActive(false);
			}

		}
	}
		
	
}

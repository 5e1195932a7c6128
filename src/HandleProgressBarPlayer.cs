/*
 * Copies the static valueProcess onto this object's slider every frame, so other code moves the
 * player bar by writing the static value.
 */
using UnityEngine;

public class HandleProgressBarPlayer : MonoBehaviour
{
	public static UISlider slider;

	public static float valueProcess = 1f;

	private void Start()
	{
		HandleProgressBarPlayer.slider = base.GetComponent<UISlider>();
	}

	private void Update()
	{
		HandleProgressBarPlayer.slider.value = HandleProgressBarPlayer.valueProcess;
	}
}

/*
 * Copies the static boss health value to this slider each frame; BossControler lowers it per hit.
 */
using UnityEngine;

public class ProgressBarBoss : MonoBehaviour
{
	public static UISlider slider;

	public static float valueProcess = 1f;

	private void Start()
	{
		ProgressBarBoss.slider = base.GetComponent<UISlider>();
	}

	private void Update()
	{
		ProgressBarBoss.slider.value = ProgressBarBoss.valueProcess;
	}
}

// Stand-in for NGUI, the UI widget plug-in: labels, sliders, toggles and the alpha tween, with only
// what the game's scripts use. The host sends the widgets NGUI's OnPress and OnClick.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;

	public Color color = Color.white;
}

public class UISlider : MonoBehaviour
{
	public float value;

	public float sliderValue
	{
		get => this.value;
		set => this.value = value;
	}
}

public class UIToggle : MonoBehaviour
{
	public bool value;

	private void OnClick()
	{
		this.value = !this.value;
	}
}

/// <summary>Fades value from `from` to `to` over duration seconds while enabled, ending exactly on `to`.</summary>
public class TweenAlpha : MonoBehaviour
{
	public float from = 1f;

	public float to;

	public float duration = 1f;

	public float value = 1f;

	private float elapsed;

	private void Update()
	{
		this.elapsed += Time.deltaTime;
		this.value = this.elapsed >= this.duration ? this.to : this.from + (this.to - this.from) * this.elapsed / this.duration;
	}
}

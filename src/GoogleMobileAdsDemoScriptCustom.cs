using UnityEngine;

/// <summary>
/// The ad script GameControler reaches through InstanceAdmob.
/// </summary>
public class GoogleMobileAdsDemoScriptCustom : GoogleMobileAdsDemoScript
{
	public static GoogleMobileAdsDemoScriptCustom InstanceAdmob;

	private void Awake()
	{
		GoogleMobileAdsDemoScriptCustom.InstanceAdmob = this;
	}
}

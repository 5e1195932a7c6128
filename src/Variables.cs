using UnityEngine;

/// <summary>
/// const values are copied into calling code at compile time, so any change needs a rebuild.
/// </summary>
public class Variables {

	//Url Register GCM
	public const string URL_REGISTER_GCM = "http://push.example/register.php";
	//Admod Id
	public const string ADMOB_ID = "ADMOB_AD_UNIT_ID_PLACEHOLDER";

	
}

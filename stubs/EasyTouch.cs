// Stand-in for EasyTouch, the touch gesture plug-in: the gesture that the host sends with
// On_TouchStart and the switch that turns gestures on and off.
using UnityEngine;

public class EasyTouch : MonoBehaviour
{
	public static bool enable = true;

	public static void SetEnabled(bool enable)
	{
		EasyTouch.enable = enable;
	}
}

public class Gesture
{
	public int touchCount;

	public GameObject pickObject;
}

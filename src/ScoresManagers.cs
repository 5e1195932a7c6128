/*
 * Empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class ScoresManagers : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}

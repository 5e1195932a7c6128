/*
 * Subclass of PlayerPrefsPlus that adds no members of its own.
 */
using UnityEngine;

public class PPP : PlayerPrefsPlus {
	
}

/*
 * Drives this object's Animator: Speed is written every frame, and SetTrigger fires the trigger
 * named after the enum member.
 */
using UnityEngine;

public class AnimationTestScript : MonoBehaviour {
	public float Speed;
	
	public enum TriggerType{Move,Jump,Hit,Crouch};

	Animator anim;

	public void SetTrigger(TriggerType type)
	{
		anim.SetTrigger(type.ToString());	
	}
	
	void Start ()
	{
		anim = GetComponent<Animator>();
	}
	
	void Update ()
	{
		anim.SetFloat("Speed", Speed);
	}
}

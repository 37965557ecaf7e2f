/*
 * Replaces this object's Animator controller with the assigned override controller at Start.
 */
using UnityEngine;

public class OverrideAnims : MonoBehaviour
{
	[SerializeField]
	AnimatorOverrideController oController;

	Animator anim;

	void Start ()
	{
		anim = GetComponent<Animator>();
		anim.runtimeAnimatorController = oController;
	}
}

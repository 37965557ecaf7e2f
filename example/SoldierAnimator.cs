// The soldier's animator controller, as its asset runs in the engine: once "Agresive" is set, the
// base layer fires while "Fire" is on, reloads after "Reload", strikes after "MileAttack" and
// aims otherwise; the hit layer rests at "BulletHit.Empty". Only the states the scripts read.
using UnityEngine;

public class SoldierAnimator : MonoBehaviour
{
	public float reloadTime = 1f;
	public float mileAttackTime = 1f;
	Animator animator;
	bool agresive;
	float reload;
	float mileAttack = -1;

	void Awake()
	{
		animator = GetComponent<Animator>();
	}

	// The engine evaluates the animator after the scripts' Update.
	void LateUpdate()
	{
		animator.SetState(1, "BulletHit.Empty", null, 0);
		agresive |= animator.IsTriggerSet("Agresive");
		if (!agresive)
			return;
		bool reloadSet = animator.IsTriggerSet("Reload"), mileAttackSet = animator.IsTriggerSet("MileAttack");
		animator.ResetTrigger("Reload");
		animator.ResetTrigger("MileAttack");
		if (mileAttack >= 0)
			mileAttack = mileAttack < mileAttackTime ? mileAttack + Time.deltaTime : -1;
		else if (mileAttackSet)
			mileAttack = 0;
		if (reload > 0)
			reload -= Time.deltaTime;
		else if (reloadSet)
			reload = reloadTime;

		if (mileAttack >= 0)
			animator.SetState(0, "Base Layer.MileAttack", "MileAttack", mileAttack / mileAttackTime);
		else if (reload > 0)
			animator.SetState(0, animator.GetBool("Sqat") ? "BaseLayer.SquatReload" : "BaseLayer.StandReload", null, 1 - reload / reloadTime);
		else if (animator.GetBool("Fire"))
			animator.SetState(0, "Base Layer.Fire", "Fire", 0);
		else
			animator.SetState(0, "Base Layer.Aim", null, 0);
	}
}

/*
 * Controls an enemy's gunfire at the player. Update gives melee priority. Otherwise, after the
 * player is seen, TargetSpot is invoked after the reflex delay. ShootTarget then cycles
 * ShootTargetAction: 0 fires a burst, 1 waits for AnotherActionTime, and 2 re-spots or loses the
 * target. Shoot, Reload and MileAttack gate their work on Animator states, so firing and damage
 * follow the animation.
 */
using UnityEngine;

public class EnamyShooter : MonoBehaviour {

	public Reflex reflex;
	public GunData gunData;
	public MotionData motionData;
	private int StrafeLeftHash;
	private int StrafeRightHash;
	private int agresiveTrigerHash;

	
	private int currentState;
	private int reloadHash;
	private int anotherAction;
	private int Action;
	private int mileAttackHash;
	private int reloadHashStand;
	private int reloadHashSquat;
	private int BulletHit_EmptyHash;

	private int ReadyToFireHash;
	private int SqatHash;
	private int FireHash;
	

	private int bullets	= 32;

	private int buletsToShoot;

	private int ShootTargetAction;
	private float ShootTargetClock;
	private float AngleDiff;
	
	private float timeToFire;
	private GunBarrel barrel;
	private Transform endOfBarrel;
	private bool reloading;
	private bool mileAttack;
	public bool targetSpot;
	private Animator animControler;
	private EnamyAI ai;
	public Vector3 PlayerLastSeen	= Vector3.zero;


	
	void Awake()
	{
		animControler	=	GetComponent<Animator>();
		ai				=	GetComponent<EnamyAI> ();

		ReadyToFireHash	=	Animator.StringToHash("ReadyToFire");
		SqatHash		=	Animator.StringToHash("Sqat");
		FireHash		=	Animator.StringToHash("Fire");

		StrafeLeftHash	=	Animator.StringToHash("StrafeLeft");
		StrafeRightHash	=	Animator.StringToHash("StrafeRight");
		agresiveTrigerHash=Animator.StringToHash("Agresive");
		reloadHash		=	Animator.StringToHash("Reload");
		mileAttackHash	= 	Animator.StringToHash("MileAttack");
		BulletHit_EmptyHash		= Animator.StringToHash("BulletHit.Empty");
		reloadHashStand	=	Animator.StringToHash("BaseLayer.StandReload");
		reloadHashSquat	=	Animator.StringToHash("BaseLayer.SquatReload");


		// Takes the first GunBarrel among the children, inactive ones included. OnEnable later
		// activates its parent.
		GunBarrel[] allBarrels = GetComponentsInChildren<GunBarrel>(true);
		barrel			=	allBarrels[0];
		endOfBarrel	=	barrel.gameObject.transform;


	}
	void OnEnable()
	{
		barrel.transform.parent.gameObject.SetActive(true);
		animControler.SetTrigger(agresiveTrigerHash);
		if (motionData.IsSqr)
			animControler.SetBool(SqatHash,true);
	}
	
	void Update () 
	{
		if (!ai.isAlive) return;
		if (MileAttack()) return;
		if (!targetSpot && ai.seePlayer)
		{
			// IsInvoking keeps only one TargetSpot pending while Update repeats every frame.
			if (!IsInvoking("TargetSpot"))
				Invoke("TargetSpot",reflex.TargetSpotReflex);
		}
		else
			RotateYToPoint(Singles.Player.position);
		if (targetSpot)
			ShootTarget();
	}
	private void ShootTarget()
	{
		AngleDiff	=	RotateYToPoint(Singles.Player.position);
		switch (ShootTargetAction)
		{
			case 0:// shoot
				// Shoot returns false only once the burst is spent, and that ends state 0.
				if (AngleDiff < gunData.ShootingMaxAngle && !Shoot())
				{
					SetAnotherAction();
					ShootTargetAction ++;
				}
			break;
			case 1:// another action
				
			break;
			case 2:
				if (ai.seePlayer)
					TargetSpot();
				else
					TargetLost();
			break;
		}
	}
	private void SetAnotherAction()
	{
		// The delay is the base plus a random float, 0.5 to 1.2 s by default. Random.Range(0,10)
		// gives 0–9, so ChanceOfPoseChange 3 means 30%. Strafing is tried only when the pose did
		// not change, 50% of the rest by default.
		float time	=	gunData.DelayBaseBetwinBersts + Random.Range(0,gunData.DelayRangeBetwinBersts);
		if (motionData.CanChangePose && Random.Range(0,10) < motionData.ChanceOfPoseChange)
		{
			if (animControler.GetBool(SqatHash))
				animControler.SetBool(SqatHash,false);
			else
				animControler.SetBool(SqatHash,true);
			animControler.SetBool(ReadyToFireHash,false);
		}
		else if (!motionData.IsStationary && Random.Range(0,10) < motionData.ChanceOfStrafe)
		{
			if (RandomBool())
				animControler.SetTrigger(StrafeLeftHash);
			else
				animControler.SetTrigger(StrafeRightHash);
			animControler.SetBool(SqatHash,false);
			animControler.SetBool(ReadyToFireHash,false);
		}
		Invoke("AnotherActionTime",time);
	}
	public float RotateYToPoint(Vector3 point)
	{
		Vector3 dir = point - transform.position;
		dir.y = 0;
		dir.Normalize();
		float angle = Vector3.Angle(Vector3.forward,dir);
		float angleDiff = Vector3.Angle(transform.forward,dir);
		angle *= Mathf.Sign(dir.x);
		dir = transform.eulerAngles;
		// Unlike a distance-based snap, this only snaps by angle. Under 25° it moves at
		// rotationYSpeed degrees per second; otherwise it lerps.
		if (angleDiff < 0.5f)
		{
			dir.y = angle;
			transform.eulerAngles = dir;
			return angleDiff;
		}
		if (angleDiff < 25)
			dir.y = Mathf.MoveTowardsAngle(dir.y,angle,motionData.rotationYSpeed*Time.deltaTime);
		else
			dir.y = Mathf.LerpAngle(dir.y,angle,motionData.lerpingYSpeed*Time.deltaTime);
		transform.eulerAngles = dir;
		return angleDiff;
	}
	private void RotateToLastPosition()
	{
		// PlayerLastSeen is reset to zero once the enemy faces it within 5°.
		if (RotateYToPoint(PlayerLastSeen) < 5f)
		{
			PlayerLastSeen = Vector3.zero;
		}
	}
	/// <summary>
	/// Returns true while still busy. Nothing fires while layer 1 is outside BulletHit.Empty, and
	/// an empty clip starts or finishes Reload instead. A bullet leaves only when FireRate has
	/// elapsed and layer 0 is in a Fire-tagged state, e.g. FireRate 0.1 allows at most 10 per
	/// second.
	/// </summary>
	public bool Shoot()
	{
		if (BulletHit_EmptyHash != CurentStateHash(1))
			return true;
		if (bullets == 0)
		{
			Reload();
			return true;
		}
		if (buletsToShoot > 0)
		{
			if (timeToFire < Time.time)
			{
				animControler.SetBool(FireHash,true);
				if (IsShooting())
				{
					FireBullet();
					timeToFire = Time.time+gunData.FireRate;
					bullets --;
					buletsToShoot--;
				}
				
				
			}
		}
		else
		{
			animControler.SetBool(FireHash,false);
			return false;
		}
		return true;
	}
	private void Reload()
	{
		
		// Works over several calls: the first sets the trigger and the flag. The clip is refilled
		// on a later call once layer 0 is neither transitioning nor in a reload state.
		if (reloading && !IsReloading() && !animControler.IsInTransition(0))
		{
			bullets = gunData.BulletsInClip;
			reloading = false;
		}
		else if (!reloading)
		{
			reloading = true;
			animControler.SetTrigger(reloadHash);
		}
	}
	public void FireBullet()
	{
		// Aims from the barrel at the player's head tracer, then adds up to ±WeaponSpreed to each
		// component of the unit direction.
		Vector3 Backtrace		=	Singles.PlayerHeadTracer.position - endOfBarrel.position;
		Backtrace.Normalize();
		Backtrace.x += Random.Range(-1*gunData.WeaponSpreed,gunData.WeaponSpreed);
		Backtrace.y += Random.Range(-1*gunData.WeaponSpreed,gunData.WeaponSpreed);
		Backtrace.z += Random.Range(-1*gunData.WeaponSpreed,gunData.WeaponSpreed);
		barrel.InstantiateBullet(Backtrace);
		Player.playerInfo.gunFired = 1f;
	}
	private bool IsReloading()
	{
		AnimatorStateInfo currentAnimStatus = animControler.GetCurrentAnimatorStateInfo(0);
		if (currentAnimStatus.fullPathHash == reloadHashStand || currentAnimStatus.fullPathHash == reloadHashSquat)
			return true;
		return false;
	}
	private bool IsShooting()
	{
		AnimatorStateInfo currentAnimStatus = animControler.GetCurrentAnimatorStateInfo(0);
		if (currentAnimStatus.tagHash == FireHash || currentAnimStatus.tagHash == FireHash)
			return true;
		return false;
	}

	private int CurentStateHash()
	{
		return animControler.GetCurrentAnimatorStateInfo(0).fullPathHash;
	}
	private int CurentStateHash(int layer)
	{
		return animControler.GetCurrentAnimatorStateInfo(layer).fullPathHash;
	}
	public void SetBulletsInBurst()
	{
		// Auto weapons get BuletsInBurstBase plus 0 to range−1 bullets, 3 to 7 by default. Other
		// weapons fire one.
		if (gunData.WeaponIsAuto)
			buletsToShoot = gunData.BuletsInBurstBase + Random.Range(0,gunData.BuletsInBurstRange);
		else
			buletsToShoot = 1;
	}
	/// <summary>
	/// Restarts state 0 with a fresh burst. State 2 also calls this while the player is still seen.
	/// </summary>
	private void TargetSpot()
	{
		if (!ai.isAlive) return;
		ShootTargetAction = 0;
		targetSpot = true;
		SetBulletsInBurst();
		animControler.SetBool(ReadyToFireHash,true);
	}
	private void TargetLost()
	{
		targetSpot = false;
		animControler.SetBool(ReadyToFireHash,false);
	}
	private void MoveToTarget()
	{
	}
	private void AnotherActionTime()
	{
		ShootTargetAction++;
	}
	private bool RandomBool()
	{
		if (Random.Range(0,10)<5)
			return true;
		return false;
	}
	/// <summary>
	/// Returns true whenever the target is within DisToMileAtackSqr (4, i.e. 2 units), which makes
	/// Update skip shooting. Damage is applied once per pass, when the melee-tagged state's
	/// normalizedTime crosses 0.5. The flag clears only while normalizedTime is below 0.5 again.
	/// Outside that state, the melee trigger is set.
	/// </summary>
	public bool MileAttack()
	{
		if (ai.lastDistanceToTargetSqr > gunData.DisToMileAtackSqr) return false;
		AnimatorStateInfo currentAnimStatus = animControler.GetCurrentAnimatorStateInfo(0);
		if (currentAnimStatus.tagHash == mileAttackHash)
		{
			if (currentAnimStatus.normalizedTime > 0.5 && !mileAttack)
			{
				mileAttack = true;
				Player.playerInfo.Health -= barrel.MileHarm;
				PlayerClass.PlayerWasHit.Invoke();
			}
			if (currentAnimStatus.normalizedTime < 0.5)
			{
				mileAttack = false;
			}
		}
		else
		{
			animControler.SetTrigger(mileAttackHash);
		}
		return true;
	}

}
/// <summary>
/// Serializable settings groups edited on EnamyShooter in the inspector, with the defaults below.
/// </summary>
[System.Serializable]
public class Reflex
{
	/// <summary>
	/// Seconds from first seeing the player until TargetSpot runs.
	/// </summary>
	public float TargetSpotReflex = 0.2f;

}
[System.Serializable]
public class GunData
{
	public int BuletsInBurstRange	= 5;
	public int BuletsInBurstBase = 3;
	public float DelayBaseBetwinBersts = 0.5f;
	public float DelayRangeBetwinBersts = 0.7f;
	public float DisToMileAtackSqr = 4f;
	public float FireRate		=	0.1f;
	public float WeaponSpreed	=	0.05f;
	public int BulletsInClip	= 32;
	public bool WeaponIsAuto	= true;
	public float ShootingMaxAngle=1f;
}
[System.Serializable]
public class MotionData
{
	public bool IsStationary	= false;
	public bool CanChangePose	= false;
	public bool IsSqr			= false;
	public int ChanceOfPoseChange = 3;
	public int ChanceOfStrafe	= 5;
	public float rotationYSpeed	= 300;
	public float lerpingYSpeed	= 10;

}

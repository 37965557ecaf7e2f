/*
 * Drives a guard that follows an EnamyPatrol2 captain over the captain's patrol points, turning
 * itself and setting Animator State integers. Update runs a state machine in patrolAction: 0 walks
 * the points, 1 walks to a stop pose, 2 slides and turns onto that pose and then plays the chosen
 * idle, 3 holds, and 4 waits for the captain. The captain's start and stop events, subscribed in
 * Start, move the guard between these states.
 */
using UnityEngine;

public class EnamyPatrolGuard : MonoBehaviour {
	[SerializeField] private EnamyPatrol2 Captain;
	public WayPoints wayPoints;
	private Transform trans;
	private Vector3 initPosition;
	private Quaternion initRotation;
	public Vector3[] patrolPoints;
	private PatrolPointData[] patrolData;
	public enum Idles {
		StandRelaxed = 5020,
		IdleStance1 = 5021,
		GunDown1 = 5022,
		LookingAround1 = 5023,
		Repareing = 5024
	}
	public Idles IdleAction = Idles.StandRelaxed;
	public int WalkType = 5010;
	private Animator animControler;
	private CharacterController controller;
	public int realPatrolindex;
	/// <summary>
	/// Wraps realPatrolindex into the array, e.g. 7 with 5 points gives 2. The unwrapped count is
	/// the value compared with the captain's.
	/// </summary>
	private int patrolindex
	{
		get {
			return (int)Mathf.Repeat(realPatrolindex, patrolPoints.Length);
		}
	}
	public int checkingBackAction;
	private int actionNum;
	private int lastState;
	public int patrolAction;
	private int stateHash;
	private int patrolTrigerHash;
	private int hashTagIDLE;
	[SerializeField]
	private float maxDisSqToCaptain = 6;
	[SerializeField]
	private float minDisSqToCaptain = 1.5f;
	private float actionClock;
	private float lookAtPlayer;
	public float rotationYSpeed = 600;
	public float lerpingYSpeed = 10;
	public float rotationYTolerance = 0.05f;
	private float lastYangle;
	public float lerpingToPlayer = 10;
	public float rotationToPlayer = 600;
	private float lastTurnBack;
	private bool isMoveing;
	private bool playerOnMyBack = false;
	private bool isStationary;
	public bool checkingMyBack;
	private Vector3 guardPosition;
	private float guardRotation;
	private float delayTime;
	private int animToPlay;
	private int waitForIndex;
	void OnDisable()
	{
	}
	void Awake()
	{
		animControler	=	GetComponent<Animator>();
		controller		=	GetComponent<CharacterController>();
		stateHash		=	Animator.StringToHash("State");
		patrolTrigerHash	=	Animator.StringToHash("Patrol");
		hashTagIDLE		=	Animator.StringToHash("Idle");
		trans			=	transform;

	}	
	void OnEnable()
	{
		animControler.SetTrigger(patrolTrigerHash);
	}
	/// <summary>
	/// Unsubscribes the handlers added in Start.
	/// </summary>
	void OnDestroy()
	{
		Captain.OnCaptainStartMove -= OnCaptainStartMove;
		Captain.OnCaptainStopMove	-= OnCaptainStopMove;
	}
	void Start () 
	{
		animControler.SetInteger(stateHash,(int)IdleAction);
		animControler.SetTrigger(patrolTrigerHash);
		// The point arrays are shared with the captain. With no first guard pose, the guard starts
		// on the captain's initial pose.
		patrolData		=	Captain.patrolData;
		patrolPoints	=	Captain.patrolPoints;
		if (patrolData[0]!=null)
		{
			trans.position	=	patrolData[0].guardPosition.position;
			trans.rotation	=	patrolData[0].guardPosition.rotation;
		}
		else
		{
			trans.position	=	Captain.initPosition;
			trans.rotation	=	Captain.initRotation;
		}
		Captain.OnCaptainStartMove += OnCaptainStartMove;
		Captain.OnCaptainStopMove	+= OnCaptainStopMove;
	}
	void Update () 
	{
		Patrol();
	}
	private bool IsIdle()
	{
		if (animControler.GetCurrentAnimatorStateInfo(0).tagHash == hashTagIDLE) return true;
		return false;
	}
	/// <summary>
	/// In Unity's left-handed space, a negative y in forward × offset means the point is to the
	/// left.
	/// </summary>
	private bool Left(Vector3 point)
	{
		Vector3 dir = point - transform.position;
		dir.y=0;
		dir = Vector3.Cross(transform.forward,dir);
		if (dir.y<0) return true;
		return false;
	}
	private float AngleToPlayer()
	{
		Vector3 dir = Singles.Player.position - transform.position;
		return Mathf.Abs(Vector3.Angle(transform.forward,dir));
	}
	/// <summary>
	/// Turns toward point and returns the angle left before this frame's turn. It snaps when within
	/// 0.5° or within 1 unit. Under 5° it moves at rotationYSpeed degrees per second; otherwise it
	/// lerps, e.g. lerpingYSpeed 10 at 0.02 s per frame closes 20% of the gap.
	/// </summary>
	private float RotateYToPoint(Vector3 point)
	{
		Vector3 dir = point - transform.position;
		dir.y = 0;
		float stopRotdist = dir.sqrMagnitude;
		float angle = Vector3.Angle(Vector3.forward,dir);
		float angleDiff = Vector3.Angle(transform.forward,dir);
		angle *= Mathf.Sign(dir.x);
		dir = transform.eulerAngles;
		if (angleDiff < 0.5f || stopRotdist < 1)
		{
			dir.y = angle;
			transform.eulerAngles = dir;
			return angleDiff;
		}
		if (angleDiff < 5)
			dir.y = Mathf.MoveTowardsAngle(dir.y,angle,rotationYSpeed*Time.deltaTime);
		else
			dir.y = Mathf.LerpAngle(dir.y,angle,lerpingYSpeed*Time.deltaTime);
		transform.eulerAngles = dir;
		return angleDiff;
	}
	private float AngleDiff(Vector3 point)
	{
		Vector3 dir = point - transform.position;
		float angleDiff = Vector3.Angle(transform.forward,dir);
		angleDiff *= Mathf.Sign(dir.x);
		return angleDiff;
	}
	/// <summary>
	/// The sign from DeltaAngle picks State 5001 or 5002. Over 10°, only that State is set. Within
	/// 10°, State is 5000 and the body is turned here. Returns the absolute gap.
	/// </summary>
	private float RotateYToRotation(float Yrotation)
	{
		int type = 5001;
		float diff = Mathf.DeltaAngle(Yrotation,trans.eulerAngles.y);
		if (diff < 0) type = 5002;
		diff = Mathf.Abs(diff);
		if (diff > 10) animControler.SetInteger(stateHash,type);
		else
		{
			Vector3 dir = transform.rotation.eulerAngles;
			animControler.SetInteger(stateHash,5000);
			if (diff < 5)
				dir.y = Mathf.MoveTowardsAngle(dir.y,Yrotation,rotationYSpeed*Time.deltaTime);
			else
				dir.y = Mathf.LerpAngle(dir.y,Yrotation,lerpingYSpeed*Time.deltaTime);
			transform.eulerAngles = dir;
		}
		return diff;
	}
	/// <summary>
	/// Picks the walk State from the squared distance to the captain (1.5 to 6, about 1.2 to 2.45
	/// units) and whether this guard is ahead by index. A later match overrides an earlier one. The
	/// lerpingYSpeed change carries into RotateYToPoint.
	/// </summary>
	public void RunToCaptain()
	{
		if (Captain == null) return;
		float sqrDist =  Vector3.SqrMagnitude(trans.position - Captain.trans.position);
		if (!isMoveing) return;
		if (realPatrolindex <= Captain.realPatrolindex && sqrDist > minDisSqToCaptain && sqrDist < maxDisSqToCaptain)
		{
			animControler.SetInteger(stateHash,5011);
			lerpingYSpeed = 2f;
		}
		if (realPatrolindex > Captain.realPatrolindex || sqrDist < minDisSqToCaptain)
		{
			animControler.SetInteger(stateHash,5013);

		}
		if (realPatrolindex <= Captain.realPatrolindex && sqrDist > maxDisSqToCaptain)
		{
			animControler.SetInteger(stateHash,5012);
			lerpingYSpeed = 5f;
		}


	}
	/// <summary>
	/// delayTime becomes an absolute time. State 4 waits for it and for the captain's index.
	/// </summary>
	private void OnCaptainStartMove(int waitForIndex, float delayTime)
	{
		Debug.Log("OnCaptainStartMove: " + name);
		realPatrolindex++;
		this.waitForIndex = waitForIndex;
		this.delayTime = Time.time + delayTime;
		patrolAction = 4;
	}
	private void OnCaptainStopMove(int animToPlay,Transform position)
	{
		Debug.Log("OnCaptainStopMove: " + name);
		patrolAction = 1;
		guardPosition = position.position;
		guardRotation = position.eulerAngles.y;
 		this.animToPlay = animToPlay;
	}
	private void Patrol()
	{
		switch (patrolAction)
		{
			case 0:
				Vector3 dir = patrolPoints[patrolindex] - trans.position;
				dir.y =0;
				// 0.25 × 0.25 means that within 0.25 units the next point becomes the target.
				if (dir.sqrMagnitude < 0.25f * 0.25f)
				{
					realPatrolindex++;
				}
				GoToPoint();
				RunToCaptain();
			break;
			case 1:
				dir = guardPosition - trans.position;
				dir.y = 0;
				if (dir.sqrMagnitude < 0.25f*0.25f)
				{
					patrolAction++;
					return;
				}
				GoToPosition();
			break;
			case 2: // movw to exect point
				// Clearing isMoveing makes the next GoToPoint re-check the turn angle before
				// walking.
				isMoveing = false;
				float diff				=	MovePrecise(guardPosition);
				float rotationdiff			=	RotateYToRotation(guardRotation);
				if (diff<0.01f && rotationdiff < 0.1f)
				{
					patrolAction++;
					animControler.SetInteger(stateHash,animToPlay);
				}
			break;
			case 3:
			break;
			case 4:
				Debug.Log("Captain.realPatrolindex: " + Captain.realPatrolindex+"    Guard:"+(waitForIndex+Captain.realPatrolindex/patrolPoints.Length));
				// Integer division adds the captain's completed laps, e.g. captain at 12 with 5
				// points and waitForIndex 3 gives a threshold of 5.
				if(Captain.realPatrolindex >= waitForIndex+Captain.realPatrolindex/patrolPoints.Length &&
				 delayTime < Time.time)
				{
					patrolAction = 0;
				}
			break;

		}
	}

	/// <summary>
	/// Covers 20·deltaTime of the offset per frame (40% at 0.02 s) and returns the remaining
	/// squared horizontal distance.
	/// </summary>
	private float MovePrecise(Vector3 point)
	{
		Vector3 dir = point - trans.position;
		dir.y = (-10)*Time.deltaTime;
		controller.Move(dir*Time.deltaTime*20);
		dir = point - trans.position;
		dir.y = 0;
		return dir.sqrMagnitude;
	}
	/// <summary>
	/// A target more than 30° off only sets a turn State by side. Within 30°, walking starts and
	/// steering passes to RotateYToPoint.
	/// </summary>
	private void GoToPoint()
	{
		if (isMoveing)
		{
			RotateYToPoint(patrolPoints[patrolindex]);
		}
		else
		{
			float angleDiff = AngleDiff(patrolPoints[patrolindex]);
			if (Mathf.Abs(angleDiff)>30)
			{
				if (Left(patrolPoints[patrolindex]))
					animControler.SetInteger(stateHash,5001);
				else
					animControler.SetInteger(stateHash,5002);
			}
			else
			{
				animControler.SetInteger(stateHash,WalkType);
				isMoveing = true;
			}
		}
	}
	private void GoToPosition()
	{
		if (isMoveing)
		{
			RotateYToPoint(guardPosition);
		}
		else
		{
			float angleDiff = AngleDiff(guardPosition);
			if (Mathf.Abs(angleDiff)>30)
			{
				if (Left(guardPosition))
					animControler.SetInteger(stateHash,5001);
				else
					animControler.SetInteger(stateHash,5002);
			}
			else
			{
				animControler.SetInteger(stateHash,WalkType);
				isMoveing = true;
			}
		}
	}
}

/*
 * Walks an enemy through waypoint positions by setting the Animator integer "State", running a
 * look-behind sequence whenever the attached EnamyAI reports the player behind it. Awake turns the
 * waypoints into patrolPoints and PatrolPointData entries, and each Update advances one step of
 * Patrol, keyed by patrolAction, or of CheckMyBack, keyed by checkingBackAction. Arriving at a
 * point may run its IWayPointAction and raise OnCaptainStopMove, and finishing a timed action
 * raises OnCaptainStartMove. CaptainMoves retimes the current wait and RunToCaptain switches State
 * between 5011 and 5012 by distance to the captain transform.
 */
using UnityEngine;
using MEC;

public class EnamyPatrol2 : MonoBehaviour {
	public delegate void CaptainStartMove(int waitForIndex, float delayTime);
	public delegate void CaptainStopMove(int animToPlay, Transform position);

	/// <summary>
	/// Members are State values; Start casts IdleAction to int for the Animator.
	/// </summary>
	public enum Idles
	{
		StandRelaxed = 5020, 
		IdleStance1 = 5021, 
		GunDown1 = 5022, 
		LookingAround1 = 5023, 
		Repareing = 5024
	}

	public WayPoints 		wayPoints;
	public float			rotationYSpeed = 600;
	public float			lerpingYSpeed =  10;
	public float			rotationYTolerance = 0.05f;
	
  	public float            lerpingToPlayer = 10;
  	public float            rotationToPlayer = 600;


	[HideInInspector]
	public Transform		trans;
	private Vector3			lastPatrolPoint;
	[HideInInspector]
	public Vector3			initPosition;
	[HideInInspector]
	public Quaternion		initRotation;
	
	public Vector3[]		patrolPoints;
	[HideInInspector]
	public PatrolPointData[]	patrolData;
	
	private Animator		animControler;
	private CharacterController controller;

	public Idles			IdleAction = Idles.StandRelaxed; //IDLE
	public int				WalkType = 5010;
	public int realPatrolindex;

	/// <summary>
	/// realPatrolindex only grows; this wraps it into range with Mathf.Repeat, e.g. 5 with 3 points
	/// gives 2, so advancing never needs a bounds check.
	/// </summary>
	public int patrolindex
	{
		get
		{
			return (int)Mathf.Repeat(realPatrolindex, patrolPoints.Length);
		}
	}

	private int				patrolAction;
	private int				actionNum;
	private float			actionClock;
	private bool			actionStarted;
	private bool			isMoveing;
	private bool			playerOnMyBack;
	public bool				checkingMyBack;
	public int 				checkingBackAction;
	private int				lastState;
	private float			lookAtPlayer;
	private float			lastYangle;
	private bool			isStationary;
	private int				stateHash; //Animator Controler tage
	private int				patrolTrigerHash;//Animator Controler tage
	private int				hashTagIDLE; //Animator Controler tage
	private int				hashTagLookBack; //Animator Controler tage
	private float			lastTurnBack;
	private EnamyAI			ai;

	[SerializeField]
	private Transform		captain;
	[SerializeField]
	private float			disSqToCaptain;
	
	/// <summary>
	/// Both are optional; Patrol checks each for null before raising it.
	/// </summary>
	public CaptainStartMove		OnCaptainStartMove;
	public CaptainStopMove		OnCaptainStopMove;

	private void InitPoints()
	{
		if(wayPoints != null && wayPoints.PatrolTransforms != null && wayPoints.PatrolTransforms.Length > 0)
		{
			initPosition = wayPoints.PatrolTransforms[0].position;
			initRotation = wayPoints.PatrolTransforms[0].rotation;
			patrolPoints = new Vector3[wayPoints.PatrolTransforms.Length];
			patrolData= new PatrolPointData[wayPoints.PatrolTransforms.Length];
			
			for( int i = 0; i < wayPoints.PatrolTransforms.Length; ++i) {
				if(wayPoints.PatrolTransforms[i] != null )
				{
					patrolPoints[i] = wayPoints.PatrolTransforms[i].position;
					
					PatrolDataV2 pd = wayPoints.PatrolTransforms[i].gameObject.GetComponent<PatrolDataV2>();
					// An IWayPointAction alone still yields an entry, with only destinationAction
					// set.
					IWayPointAction wpac = wayPoints.PatrolTransforms[i].GetComponent<IWayPointAction>();
					if(pd != null || wpac != null)
					{
						PatrolPointData ppd = new PatrolPointData();
						if(pd != null)
						{
							ppd.eulerAnglesY = wayPoints.PatrolTransforms[i].rotation.eulerAngles.y;
							ppd.timeToPlay = pd.pointData.timeToPlay;
							ppd.animationToPlay = pd.pointData.animationToPlay;
							ppd.guardAnimation = pd.pointData.guardAnimation;
							ppd.guardPosition = pd.pointData.guardPosition;
							ppd.waitForIndex = pd.pointData.waitForIndex;
							ppd.waitForSecond = pd.pointData.waitForSecond;
						}
						ppd.destinationAction = wpac;
						patrolData[i] = ppd;
					}
				}
			}
		}
		else
		{
			// Uses trans, so Awake must assign it before calling InitPoints.
			initPosition = trans.position;
			initRotation = trans.rotation;
			patrolPoints = new Vector3[1];
			patrolPoints[0] = initPosition;
			
			patrolData = new PatrolPointData[1];
			PatrolPointData ppd = new PatrolPointData();
			ppd.eulerAnglesY =  trans.eulerAngles.y;
			// A time of -1 sends Patrol case 1 to state 3, holding IdleAction until
			// ContinuePatrol.
			ppd.timeToPlay = -1f;
			ppd.animationToPlay = IdleAction;
			patrolData[0] = ppd;
			isStationary = true;

			//only idle for entire time
		}
	}
	
	private void OnDisable()
	{
		lastPatrolPoint = this.transform.position;
	}
	
	// Use this for initialization
	void Awake()
	{
		animControler = GetComponent<Animator>();
		ai = GetComponent<EnamyAI>();
		controller = GetComponent<CharacterController>();
		stateHash = Animator.StringToHash("State");
		hashTagIDLE = Animator.StringToHash("Idle");
		hashTagLookBack = Animator.StringToHash("LookBack");
		patrolTrigerHash = Animator.StringToHash("Patrol");
		trans = transform;
		InitPoints();	
		ResetPatrol();
	}
	
	private void OnEnable()
	{
		animControler.SetTrigger(patrolTrigerHash);
	}
	
	private void Start()
	{
		animControler.SetInteger(stateHash, (int)IdleAction);
		animControler.SetTrigger(patrolTrigerHash);
	}
	
	// Update is called once per frame
	void Update()
	{
	
		// Latched here and cleared only in CheckMyBack case 4, so the sequence completes once
		// begun.
		if(ai.playerOnMyBack) {
			playerOnMyBack = true;
		}
		if(playerOnMyBack) {
			CheckMyBack();
		} 
		else {
			Patrol();
		}
	}
	
	private void CheckMyBack()
	{
		switch(checkingBackAction)
		{
		case 0:
			lastYangle = this.transform.eulerAngles.y;
			lastState = animControler.GetInteger(stateHash);
			checkingMyBack = true;
			checkingBackAction++;
			break;
			
		case 1:
			// 5003 when Left reports the player on the left, 5004 otherwise, replaced by 5005 once
			// within 15 degrees, which also starts the two-second watch of case 2.
			int state = 5004;
			if(Left(Singles.Player.position)) {
				state = 5003;
			}
			if(AngleToPlayer()<15)
			{
				state = 5005;
				checkingBackAction++;
				lookAtPlayer = Time.time;
			}
			animControler.SetInteger(stateHash, state);
			// Rotation only happens during a transition into a LookBack-tagged state or while an
			// Idle-tagged state is current on layer 0.
			if((animControler.IsInTransition(0) && isLookingBack()) || IsIdle())
			{
				RotateYToPoint(Singles.Player.position);
			}
			break;
		case 2:
			RotateYToPoint(Singles.Player.position);
			if(Time.time-lookAtPlayer > 2) 
			{
				checkingBackAction++;
				// Only the stationary enemy turns back to its saved yaw in case 3; a moving one
				// goes to case 4, and GoToPoint then re-decides its turn.
				if( !isStationary )
					checkingBackAction++;
			}
			break;
		case 3:
			if(RotateYToRotation(lastYangle) < 1)
			{
				checkingBackAction++;
			}
			break;
		case 4:
			animControler.SetInteger(stateHash, lastState);
			isMoveing = false;
			checkingBackAction = 0;
			checkingMyBack = false;
			playerOnMyBack = false;
			break;
		}
	}
	
	private bool isLookingBack()
	{
		if(animControler.GetCurrentAnimatorStateInfo(0).tagHash == hashTagLookBack)
		{
			return true;
		}
		return false;
	}

	private bool IsIdle()
	{
		if(animControler.GetCurrentAnimatorStateInfo(0).tagHash == hashTagIDLE)
		{
			return true;
		}
		return false;
	}
	
	private bool Left(Vector3 point)
	{
		Vector3 dir = point - this.transform.position;dir.y = 0;
		dir = Vector3.Cross(this.transform.forward, dir);
		if( dir.y<0 ) {
			return true;
		}
		return false;
	}

	private float AngleToPlayer()
	{
		Vector3 dir = Singles.Player.position - this.transform.position;
		return Mathf.Abs(Vector3.Angle(this.transform.forward, dir));
	}

	public void ContinuePatrol()
	{
		patrolAction = 4;
	}

	private float RotateYToPoint(Vector3 point)
	{
		Vector3 dir = point - this.transform.position;
		dir.y = 0;
		float sqrMag = dir.sqrMagnitude;
		float angleToPoint = Vector3.Angle(Vector3.forward, dir);
		float diffAngle = Vector3.Angle(this.transform.forward, dir);
		// Signing by dir.x turns the 0..180 angle into a world yaw, e.g. (1,0,1) gives 45 and
		// (-1,0,1) gives -45; the return value is the gap before this frame's turn.
		angleToPoint *= Mathf.Sign(dir.x);
		dir = this.transform.eulerAngles;
		if(diffAngle < 0.5 || sqrMag < 1) 
		{
			dir.y = angleToPoint;
			this.transform.eulerAngles = dir;
			return diffAngle;
		}
		if(diffAngle < 5)
		{
			dir.y = Mathf.MoveTowardsAngle(dir.y, angleToPoint, rotationYSpeed * Time.deltaTime);
		}
		else
		{
			dir.y = Mathf.LerpAngle(dir.y, angleToPoint, lerpingYSpeed * Time.deltaTime);
		}
		this.transform.eulerAngles = dir;
		return diffAngle;
	}
	
	private float AngleDiff(Vector3 point)
	{
		Vector3 dir = point - this.transform.position;
		float diffAngle = Vector3.Angle(this.transform.forward, dir) * Mathf.Sign(dir.x);
		return diffAngle;
	}
	
	private float RotateYToRotation(float Yrotation)
	{

		int state = 5001;
		if(Yrotation<0) 
		{Yrotation+=360;}

		Vector3 dir = this.transform.rotation.eulerAngles;
		if(dir.y < 0) 
		{dir.y +=360;}

		// Gap wrapped into -180..180, e.g. current 350 and target 10 give 340, then -20, so State
		// 5002; only gaps of 10 degrees or less rotate the transform here, under State 5000.
		float diffAngle = dir.y - Yrotation;
		if(diffAngle>180) {
			diffAngle-=360;
		}
		if(diffAngle<-180) {
			diffAngle+=360;
		}
		if(diffAngle<0) {
			state = 5002;
		}
		diffAngle = Mathf.Abs(diffAngle);
		if(diffAngle>10) {
			animControler.SetInteger(stateHash, state);
		}else{
			animControler.SetInteger(stateHash, 5000);
			if(diffAngle<5)
			{
				dir.y = Mathf.MoveTowardsAngle(dir.y, Yrotation, rotationYSpeed * Time.deltaTime);
			}
			else
			{
				dir.y = Mathf.LerpAngle(dir.y, Yrotation, lerpingYSpeed * Time.deltaTime);
			}
			this.transform.eulerAngles = dir;
		}
		return diffAngle;
	}

	/// <summary>
	/// Resets the timed-action deadline to now plus time and up to 0.3 seconds of random delay; it
	/// only changes behaviour while Patrol is in state 2, since entering state 2 overwrites
	/// actionClock.
	/// </summary>
	public void CaptainMoves(float time)
	{
		actionClock = Time.time + time + Random.Range(0f,0.3f);
	}

	/// <summary>
	/// Hysteresis on squared distance: State 5012 becomes 5011 once closer than disSqToCaptain, and
	/// 5011 goes back to 5012 only beyond disSqToCaptain + 4, e.g. with 9 switching at 9 and 13. It
	/// acts only when State is already one of the two.
	/// </summary>
	public void RunToCaptain()
	{
		if(captain == null) return;

		float disSq = Vector3.SqrMagnitude(trans.position - captain.position);
		int act = animControler.GetInteger(stateHash);
		if(act == 5012 && disSqToCaptain > disSq)
		{
			animControler.SetInteger(stateHash, 5011);
		}
		if(act == 5011 && disSqToCaptain+4f  < disSq)
		{
			animControler.SetInteger(stateHash, 5012);
		}
	}
	
	private void Patrol()
	{
		switch(patrolAction)
		{
		case 0:
			Vector3 dir =  patrolPoints[patrolindex]-trans.position; 
			dir.y = 0;
			if(dir.sqrMagnitude<0.0625f)
			{
				if(patrolData[patrolindex]!=null)
				{
					if(patrolData[patrolindex].destinationAction != null)
					{
						// Runs on every arrival at this point in case 0, before the timing check.
						patrolData[patrolindex].destinationAction.Action();
					}
					if(patrolData[patrolindex].timeToPlay != 0 && !actionStarted) {
						patrolAction = 1;
						actionStarted = true;
						if(OnCaptainStopMove != null)
						{
							OnCaptainStopMove((int)patrolData[patrolindex].guardAnimation, patrolData[patrolindex].guardPosition);
						}
					}
					else
					{
						realPatrolindex++;
						actionStarted = false;
					}
				}
				else
				{
					realPatrolindex++;
					actionStarted = false;
				}	
					
			}
			GoToPoint();
			// RunToCaptain runs only while walking in case 0, not in case 4.
			RunToCaptain();
			break;
			
		case 1:
			isMoveing = false;
			float diff = MovePrecise(patrolPoints[patrolindex]);
			float diffYangle = RotateYToRotation(patrolData[patrolindex].eulerAnglesY);
			if(diff < 0.01f && diffYangle <0.1f)
			{
				if(patrolData[patrolindex].timeToPlay > 0) {
					patrolAction = 2;
					actionStarted = false;
					actionClock = Time.time + patrolData[patrolindex].timeToPlay;
				}
				else
				{
					patrolAction = 3;
				}
				actionNum = (int)patrolData[patrolindex].animationToPlay;
			}
			break;
		case 2:
			animControler.SetInteger(stateHash, actionNum);
			if(actionClock<Time.time)
			{
				// Passes the finished point's waitForIndex and waitForSecond before the index
				// advances, so listeners get this point's data.
				if(OnCaptainStartMove != null)
				{
					OnCaptainStartMove(patrolData[patrolindex].waitForIndex, patrolData[patrolindex].waitForSecond);
				}
				realPatrolindex++;
				patrolAction = 0;
			}
			break;
		case 3:
			animControler.SetInteger(stateHash, actionNum);
			break;

		case 4:
			dir = patrolPoints[patrolindex] - trans.position; 
			dir.y = 0;
			if(dir.sqrMagnitude<0.0625f)
			{
				// Unlike case 0, arriving here raises no OnCaptainStopMove, and a point whose
				// endless action already ran is skipped because actionStarted is still true.
				patrolAction = 0;
				if(patrolData[patrolindex]!=null && !actionStarted)
				{
					if(patrolData[patrolindex].destinationAction != null)
					{
						patrolData[patrolindex].destinationAction.Action();
					}
					if(patrolData[patrolindex].timeToPlay != 0) {
						patrolAction = 1;
						actionStarted = true;
					}
					else
					{
						realPatrolindex++;
						actionStarted = false;
					}
				}
				else
				{
					realPatrolindex++;
					actionStarted = false;
				}					
			}
			GoToPoint();
			break;
			
		}
	}
	
	private float MovePrecise(Vector3 point)
	{
		Vector3 dir = point- trans.position;
		dir.y = -10 * Time.deltaTime;
		// Each frame covers 20 times deltaTime of the horizontal gap, one third at 60 frames per
		// second, plus a small downward step; case 1 needs the returned squared distance below
		// 0.01.
		controller.Move(dir*Time.deltaTime*20);
		dir = point- trans.position;
		dir.y = 0;
		return dir.sqrMagnitude;
	}
	
	private void GoToPoint()
	{
		if(isMoveing) {
			RotateYToPoint(patrolPoints[patrolindex]);
			return;
		}
		float angleDif = AngleDiff(patrolPoints[patrolindex]);
		// Before walking, more than 30 degrees off sets 5001 when Left reports the point on the
		// left, else 5002; within 30 it sets WalkType and latches isMoveing, after which calls
		// only steer.
		if(Mathf.Abs(angleDif)>30) {
			if(Left(patrolPoints[patrolindex])) {
				animControler.SetInteger(stateHash, 5001);
			}else {
				animControler.SetInteger(stateHash, 5002);
			}
		}
		else{
			animControler.SetInteger(stateHash, WalkType);
			isMoveing = true;
		}
	}
	
	private void ResetPatrol()
	{
		trans.position = initPosition;
		trans.rotation = initRotation;
		// Restarts the unwrapped counter, and with it patrolindex, at the first point.
		realPatrolindex = 0;
	}
	
	private void OnTriggerEnter(Collider other)
	{
		
	}
}

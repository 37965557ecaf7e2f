/*
 * Walks an enemy through a list of waypoint positions by setting the Animator integer "State", and
 * runs a look-behind sequence instead whenever the attached EnamyAI reports the player behind it.
 * Awake copies the waypoints into patrolPoints and patrolData and places the enemy on the first
 * one. Each Update then advances one step of either Patrol, keyed by patrolAction, or CheckMyBack,
 * keyed by checkingBackAction. Both share isMoveing and "State", and CheckMyBack saves and
 * restores "State" so Patrol resumes in the step it left.
 */
using UnityEngine;
using MEC;

public class EnamyPatrol : MonoBehaviour {
	
	public WayPoints 		wayPoints;
	public float			rotationYSpeed = 600;
	public float			lerpingYSpeed =  10;
	public float			rotationYTolerance = 0.05f;

  	public float            lerpingToPlayer = 10;
  	public float            rotationToPlayer = 600;


	private Transform		trans;
	private Vector3			initPosition;
	private Vector3			lastPatrolPoint;
	private Quaternion		initRotation;

	public Vector3[]		patrolPoints;
	/// <summary>
	/// Packed per point as x = action time in seconds, y = waypoint yaw in degrees, z = State value
	/// to play; points without a PatrolData component stay zero, so x == 0 and the enemy walks
	/// straight through them.
	/// </summary>
	public Vector3[]		patrolData;

	private Animator		animControler;
	private CharacterController controller;

	public int				IdleAction = 5020; //IDLE
	public int				WalkType = 5010;
	public int 				patrolindex;
	/// <summary>
	/// Patrol step: 0 walking, 1 aligning on a point, 2 timed action, 3 endless action, 4 resuming
	/// after ContinuePatrol.
	/// </summary>
	private int				patrolAction;
	private int				actionNum;
	private float			actionClock;
	/// <summary>
	/// Set when a point's action begins and still true after an endless one, so arriving there
	/// again skips the action and advances the index instead.
	/// </summary>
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
	[SerializeField]
	private bool			dontTurnBack;
	private EnamyAI			ai;


	private void InitPoints()
	{
		if(wayPoints != null && wayPoints.PatrolTransforms != null && wayPoints.PatrolTransforms.Length > 0)
		{
			initPosition = wayPoints.PatrolTransforms[0].position;
			initRotation = wayPoints.PatrolTransforms[0].rotation;
			patrolPoints = new Vector3[wayPoints.PatrolTransforms.Length];
			patrolData = new Vector3[wayPoints.PatrolTransforms.Length];
			for( int i = 0; i < wayPoints.PatrolTransforms.Length; ++i) {
				if(wayPoints.PatrolTransforms[i] != null )
				{
					patrolPoints[i] = wayPoints.PatrolTransforms[i].position;
					PatrolData pd = wayPoints.PatrolTransforms[i].gameObject.GetComponent<PatrolData>();
					if(pd != null)
					{
						patrolData[i] = new Vector3(
							pd.time,
							wayPoints.PatrolTransforms[i].rotation.eulerAngles.y,
							pd.action
							);
					}
					// Destroy only takes effect at the end of the frame, and every value needed
					// was copied above.
					Destroy(wayPoints.PatrolTransforms[i].gameObject);
				}
			}
		}
		else
		{
			initPosition = this.transform.position;
			initRotation = this.transform.rotation;
			patrolPoints = new Vector3[1];
			patrolData = new Vector3[1];
			patrolPoints[0] = initPosition;
			// A time of -1 sends Patrol case 1 to state 3, so the stationary enemy plays
			// IdleAction until ContinuePatrol.
			patrolData[0] = new Vector3(-1,initRotation.eulerAngles.y, IdleAction);
			isStationary = true;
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
		// ResetPatrol applies the initPosition and initRotation that InitPoints sets, so this
		// order is required.
		InitPoints();	
		ResetPatrol();
	}

	private void OnEnable()
	{
		animControler.SetTrigger(patrolTrigerHash);
	}
	
	private void Start()
	{
		animControler.SetInteger(stateHash, IdleAction);
		animControler.SetTrigger(patrolTrigerHash);
	}
	
	// Update is called once per frame
	void Update()
	{
	
		// playerOnMyBack is latched here and cleared only in CheckMyBack case 4, so the sequence
		// finishes once begun; dontTurnBack only blocks starting it.
		if(ai.playerOnMyBack && !dontTurnBack) {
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
			// 5003 when Left reports the player on the left, 5004 otherwise; once within 15
			// degrees, 5005 replaces both and the two-second watch of case 2 starts.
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
				// Moving enemies skip case 3 and keep facing the player; with isMoveing cleared in
				// case 4, GoToPoint re-decides turning or walking toward the current point.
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
	
	/// <summary>
	/// The cross product's y is negative when the flattened direction lies left of forward, e.g.
	/// forward (0,0,1) and direction (-1,0,0) give y = -1, so true.
	/// </summary>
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

	/// <summary>
	/// Returns the unsigned angle left before this frame's turn. angleToPoint is the world yaw of
	/// the flat direction, e.g. (1,0,1) gives 45 and (-1,0,1) gives -45; within 0.5 degree or
	/// closer than 1 unit it snaps, under 5 degrees it turns at rotationYSpeed degrees per second,
	/// otherwise it eases by lerpingYSpeed times deltaTime.
	/// </summary>
	private float RotateYToPoint(Vector3 point)
	{
		Vector3 dir = point - this.transform.position;
		dir.y = 0;
		float sqrMag = dir.sqrMagnitude;
		float angleToPoint = Vector3.Angle(Vector3.forward, dir);
		float diffAngle = Vector3.Angle(this.transform.forward, dir);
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
	
	/// <summary>
	/// Wraps the gap into -180..180, e.g. current 350 and target 10 give 340, then -20, so State
	/// 5002. Beyond 10 degrees it only sets 5001 or 5002 and leaves the transform alone; within 10
	/// it sets 5000 and rotates the transform itself.
	/// </summary>
	private float RotateYToRotation(float Yrotation)
	{

		int state = 5001;
		if(Yrotation<0) 
		{Yrotation+=360;}

		Vector3 dir = this.transform.rotation.eulerAngles;
		if(dir.y < 0) 
		{dir.y +=360;}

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
	
	private void Patrol()
	{
		switch(patrolAction)
		{
		case 0:
			Vector3 dir =  patrolPoints[patrolindex]-trans.position; 
			dir.y = 0;
			if(dir.sqrMagnitude<0.0625f)
			{
				if(patrolData[patrolindex].x!=0 && !actionStarted) {
					patrolAction = 1;
					actionStarted = true;
				}
				else
				{
					patrolindex++;
					actionStarted = false;
				}
				if(patrolindex>=patrolPoints.Length) 
				{patrolindex = 0;}
			}
			GoToPoint();
			break;
			
		case 1:
			isMoveing = false;
			float diff = MovePrecise(patrolPoints[patrolindex]);
			float diffYangle = RotateYToRotation(patrolData[patrolindex].y);
			if(diff < 0.01f && diffYangle <0.1f)
			{
				// Positive time starts a timed action in state 2; negative time holds it in state
				// 3 until ContinuePatrol.
				if(patrolData[patrolindex].x > 0) {
					patrolAction = 2;
					actionStarted = false;
					actionClock = Time.time + patrolData[patrolindex].x;
				}
				else
				{
					patrolAction = 3;
				}
				actionNum = Mathf.RoundToInt(patrolData[patrolindex].z);
			}
			break;
		case 2:
			animControler.SetInteger(stateHash, actionNum);
			if(actionClock<Time.time)
			{
				patrolindex++;
				patrolAction = 0;
				if(patrolindex>=patrolPoints.Length) 
				{patrolindex = 0;}
			}
			break;
		case 3:
			animControler.SetInteger(stateHash, actionNum);
			break;

		case 4:
			// Like case 0 but resets patrolAction to 0 first; after an endless action
			// actionStarted is still true, so the index moves on.
			dir = patrolPoints[patrolindex] - trans.position; 
			dir.y = 0;
			if(dir.sqrMagnitude<0.0625f)
			{
				patrolAction = 0;
				if(patrolData[patrolindex].x!=0 && !actionStarted) {
					patrolAction = 1;
					actionStarted = true;
				}
				else
				{
					patrolindex++;
					actionStarted = false;
				}
				if(patrolindex>=patrolPoints.Length) 
				{patrolindex = 0;}
			}
			GoToPoint();
			break;
			
		}
	}
	
	/// <summary>
	/// Each frame covers 20 times deltaTime of the horizontal gap, one third at 60 frames per
	/// second, plus a small downward step; case 1 needs the returned squared horizontal distance
	/// below 0.01.
	/// </summary>
	private float MovePrecise(Vector3 point)
	{
		Vector3 dir = point- trans.position;
		dir.y = -10 * Time.deltaTime;
		controller.Move(dir*Time.deltaTime*20);
		dir = point- trans.position;
		dir.y = 0;
		return dir.sqrMagnitude;
	}
	
	/// <summary>
	/// Never translates the transform. Before walking, a point more than 30 degrees off sets 5001
	/// if Left reports it on the left, else 5002; within 30 it sets WalkType and latches isMoveing,
	/// after which calls only steer.
	/// </summary>
	private void GoToPoint()
	{
		if(isMoveing) {
			RotateYToPoint(patrolPoints[patrolindex]);
			return;
		}
		float angleDif = AngleDiff(patrolPoints[patrolindex]);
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
		patrolindex = 0;
	}
	
	private void OnTriggerEnter(Collider other)
	{

	}
	
	
}

/*
 * Physics door driven by one or two HingeJoints. Opening turns on their motors and makes the
 * rigidbodies non-kinematic; closing turns the motors off but leaves the bodies free. Command
 * chooses between locked feedback, closing and opening from DoorLocked and the first joint's motor
 * state, which isOpen also reports. While open is set, AutoClose closes the door after
 * TimeToBeOpened seconds unless the player is within 2 units. After closing, it freezes each leaf
 * once its hinge angle is near zero, then clears open. Corner pickups are unlocked only while the
 * door is open.
 */
using UnityEngine;

public class OpenDoorHinge : CollectableItem
{
	public float TimeToBeOpened = 10f;
	public bool DoorLocked = false;
	public bool doorOpened = false;
	public bool MetalGate = false;

	/// <summary>
	/// Auto-close deadline in Time.time; Closedoor sets it to 0, which tells AutoClose to settle
	/// the leaves instead of counting down.
	/// </summary>
	float clock = 0;

	[SerializeField]
	HingeJoint hJoint;
	[SerializeField]
	HingeJoint hJointB;
	[SerializeField]
	Rigidbody rigi;
	[SerializeField]
	Rigidbody rigiB;
	[SerializeField]
	AudioClip doorLockClip;
	[SerializeField]
	AudioClip doorOpenClip;
	[SerializeField]
	AudioClip doorCloseClip;

	AudioSource aSource;
	
	public CornerPick[] corners;

	public override void Awake ()
	{
		base.Awake ();
		LockCorners();
		aSource = GetComponent<AudioSource>();
	}

	public override void Start ()
	{
		base.Start ();
		CommName = TextsAndMessages.OpenDoor;
		if (label != null) {
			label.text = CommName;
		}
	}

	void LockCorners()
	{
		if(corners == null) return;

		foreach(var c in corners)
		{
			c.Lock = true;
		}
	}

	public void AddToClock()
	{
		clock += 5;
	}

	void UnlockCorners()
	{
		if(corners == null) return;
		
		foreach(var c in corners)
		{
			c.Lock = false;
		}
	}
	
	/// <summary>
	/// Set by Opendoor and kept true through the closing swing until every present leaf is
	/// kinematic again.
	/// </summary>
	bool open;

	public override void Update ()
	{
		base.Update ();
		
		if(open)
		{
			AutoClose();
		}
	}

	/// <summary>
	/// Static scratch vector shared by all instances, reused by AutoClose and CheckAxis.
	/// </summary>
	static Vector3 temp1;
	
	void AutoClose() 
	{	
		if(clock != 0)
		{
			if(clock < Time.time)
			{
				Closedoor();
				return;
			}

			temp1 = Player.playerComponents.playerTrans.position - transform.position;
			
			if(temp1.sqrMagnitude < 4.0f)
			{
				clock = Time.time + TimeToBeOpened;
			}
		}
		else 
		{
			// A leaf is frozen only once it is back within 0.05 degrees of its rest angle.
			if(Mathf.Abs(hJoint.angle) < 0.05f)
			{
				rigi.isKinematic = true;
			}
			
			if(hJointB && rigiB && Mathf.Abs(hJointB.angle) < 0.05f)
			{
				rigiB.isKinematic = true;
			}
			
			if(rigiB && rigiB.isKinematic && rigi.isKinematic)
			{
				open = false;
			}

			if(rigiB == null && rigi.isKinematic)
			{
				open = false;
			}
		}
	}
	
	[SerializeField]
	GameObject LockMassage;

	public override void Command ()
	{
		if(DoorLocked) {
			aSource.clip = doorLockClip;
			
			if(!aSource.isPlaying) {
				aSource.Play();
			}
			MessageLabel.ShowMessage(TextsAndMessages.NeedKey, true);
			
			if(LockMassage) {
				LockMassage.SendMessage("DoorLocked");
			}
		}
		else if(hJoint.useMotor)
		{
			Closedoor();
		}
		else {
			Opendoor(Player.playerComponents.playerTrans);
		}
	}

	public override bool AditionalCondition ()
	{
		return true;
	}

	void CheckAxis(Transform opener)
	{
		temp1 = trans.InverseTransformPoint(opener.position);
		
		// A negative local z puts the opener behind the door, so the axis flips and the motor
		// turns the door the other way. The second leaf always uses the opposite sign of the
		// first.
		if(temp1.z < 0) {
			hJoint.axis = -Vector3.up;
		}
		else
		{
			hJoint.axis = Vector3.up;
		}

		if(hJointB) {
			if(temp1.z < 0) {
				hJointB.axis = Vector3.up;
			}
			else
			{
				hJointB.axis = -Vector3.up;
			}
		}
	}


	public void Opendoor(Transform opener)
	{
		open = true;
		clock = Time.time + TimeToBeOpened;
		aSource.clip = doorOpenClip;
		aSource.Play();
		CheckAxis(opener);
		hJoint.useMotor = true;
		rigi.isKinematic = false;

		if(hJointB && rigiB)
		{
			hJointB.useMotor = true;
			rigiB.isKinematic = false;
		}

		UnlockCorners();
		CommName = TextsAndMessages.CloseDoor;
		
		if(label != null)
		{
			label.text = CommName;
		}
	}

	public void Closedoor()
	{
		aSource.clip = doorCloseClip;
		aSource.Play ();
		clock = 0;
		hJoint.useMotor = false;
		rigi.isKinematic = false;
		
		if(hJointB && rigiB)
		{
			hJointB.useMotor = false;
			rigiB.isKinematic = false;
		}

		LockCorners();
		CommName = TextsAndMessages.OpenDoor;
		
		if(label != null)
		{
			label.text = CommName;
		}
	}

	public bool isOpen
	{
		get
		{
			return hJoint.useMotor;
		}
	}

	void Enable()
	{
		enabled = true;
	}
}

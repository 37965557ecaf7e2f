/*
 * Animated door that rotates the door transform about local Y between 0 and MaxAngle. Command
 * either plays locked feedback or starts a swing, and Update drives the swing each frame while
 * action is set. Once the door is open, it closes itself after TimeToBeOpened seconds unless the
 * player is within 2 units. Corner pickups are locked while the door is closed and unlocked while
 * it is open.
 */
using UnityEngine;

public class OpenDoor : CollectableItem
{
	public float MaxAngle = 100f;
	public float openingSpeed = 100f;
	public float TimeToBeOpened = 10f;
	public bool DoorLocked = false;
	public bool doorOpened = false;
	public bool MetalGate = false;
	public Transform door;
	/// <summary>
	/// True while the door is swinging; SwitchDoor picks the direction from doorOpened and clears
	/// this on arrival.
	/// </summary>
	bool action = false;
	Vector3 temp;
	/// <summary>
	/// Time.time after which an open door may auto-close; AddToClock pushes it 5 seconds later.
	/// </summary>
	float clock = 0;
	
	public CornerPick[] corners;

	public override void Awake ()
	{
		base.Awake ();
		LockCorners();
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

	public override void Update ()
	{
		base.Update ();

		if(action)
		{
			SwitchDoor();
		}
		else if(doorOpened)
		{
			AutoClose();
		}
	}

	void AutoClose() 
	{
		if(clock > Time.time && !action) {
			return;
		}

		var dist = Singles.Player.position - transform.position;

		// A squared distance under 4 means the player is within 2 units, so the deadline is
		// extended instead of starting the close.
		if(dist.sqrMagnitude < 4.0f) {
			clock = Time.time + TimeToBeOpened;
		}
		else {
			Clips doorClip = Clips.doorClose;
		
			if(MetalGate) doorClip = Clips.metalGate;
		
			action = true;
			Audio3D.PlayAtPoint(transform.TransformPoint(new Vector3(0,1.5f,0)), doorClip);
		}
	}

	public override void Command ()
	{
		if(DoorLocked) {
			Clips doorClip = Clips.doorLock;
		
			if(MetalGate) doorClip = Clips.metalGate;
		
			Audio3D.PlayAtPoint(transform.TransformPoint(new Vector3(0,1.5f,0)), doorClip);
			MessageLabel.ShowMessage(TextsAndMessages.NeedKey, true);
		}
		else if(!action) {
			Clips doorClip = Clips.doorOpen;
		
			if(doorOpened) doorClip = Clips.doorClose;
			if(MetalGate) doorClip = Clips.metalGate;
		
			Audio3D.PlayAtPoint(transform.TransformPoint(new Vector3(0,1.5f,0)), doorClip);
			action = true;
			// The collider stays off during the swing so Command cannot fire again mid-motion;
			// Opendoor and Closedoor re-enable it on arrival.
			GetComponentInChildren<BoxCollider>().enabled = false;
		}
	}

	public override bool AditionalCondition ()
	{
		return true;
	}

	void Opendoor()
	{
		temp = door.localEulerAngles;

		// DeltaAngle handles the 0–360 wrap of localEulerAngles: for example, 359 against 100
		// gives 101. The door counts as arrived within one degree of MaxAngle.
		if(Mathf.Abs(Mathf.DeltaAngle(temp.y, MaxAngle)) > 1) {
			temp.y = Mathf.MoveTowardsAngle(temp.y, MaxAngle, openingSpeed * Time.deltaTime);
		}
		else 
		{
			temp.y = MaxAngle;
			doorOpened = true;
			clock = Time.time + TimeToBeOpened;
			action = false;
			GetComponentInChildren<BoxCollider>().enabled = true;
			UnlockCorners();
			CommName = "Close Door";
			
			if(label != null) {
				label.text = CommName;
			}
		}

		door.localEulerAngles = temp;
	}

	void Closedoor()
	{
		temp = door.localEulerAngles;
		
		if(Mathf.Abs(temp.y) > 1) {
			temp.y = Mathf.MoveTowardsAngle(temp.y, 0f, openingSpeed * Time.deltaTime);
		}
		else {
			LockCorners();
			temp.y = 0;
			doorOpened = false;
			action = false;
			GetComponentInChildren<BoxCollider>().enabled = true;
			CommName = "Open Door";
			
			if(label != null)	{
				label.text = CommName;
			}
		}

		door.localEulerAngles = temp;
	}

	void SwitchDoor()
	{
		if(doorOpened) Closedoor();
		else Opendoor();
	}
}

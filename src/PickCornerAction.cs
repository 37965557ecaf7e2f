/*
 * Runs the corner icon. Holding the peep icon leans the camera toward a corner's peek point.
 * Tapping the stick icon moves the player into cover or back out. Once in cover, holding the look
 * zone or Y leans out, and releasing ducks back. Poses come from corData.GetPoint. The icon
 * deactivates itself when no corner is usable and no mode runs.
 */
using UnityEngine;


public class PickCornerAction : MonoBehaviour
{

	TouchLook look;
	SimpleCharacterMotor motor;
	SimpleJoystick joy;
	public float lastDist;
	public static PickCornerAction CornerIcon;
	/// <summary>
	/// pressed mirrors the held peep icon, action is true while peeking, stick while in or entering
	/// cover, stickReady once the cover pose is reached.
	/// </summary>
	public bool pressed;
	public bool action;
	public bool stick;
	public bool stickReady;
	public Transform corner;
	public float rotationSpeed = 2;
	public float moveSpeed = 3;
	public float stickMoveSpeed = 3;
	public float stickRotationSpeed = 4;
	public ICorner corData;
	/// <summary>
	/// Reused buffer that corData.GetPoint fills through ref when a peek or cover starts.
	/// </summary>
	CornerData data=new CornerData();
	Vector3 v3Temp;

	Vector3 startPosition;
	Quaternion parentStartRotaton;
	Quaternion playerStartRotaton;
	Quaternion lastLookRotation;
	public UITouchZone peepIcon;
	public UITouchZone stickIcon;
	float velosi1;
	float velosi2;
	/// <summary>
	/// Speed factor for the head tracer drift in cover: set to 1 on entering cover, multiplied by 4
	/// at most once per lean-out when the player is spotted.
	/// </summary>
	float multi;
	bool weaponOnSafe;
	/// <summary>
	/// One-shot latch between leaning out and ducking back, so each swaps the main camera's local
	/// rotation with lastLookRotation just once.
	/// </summary>
	bool lastAngleStored;
	bool noWeapon;
	bool canLook;
	bool wasMulti;
	bool bringWeapon;
	bool wShown;
	Transform tracerParent;

	void OnDestroy()
	{
		CornerIcon = null;
	}

	void Awake()
	{
		CornerIcon = this;


		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if (player == null)
		{
			Debug.LogError("cant find player ! (main camera as players head )");
			return;
		}
		look = player.GetComponent<TouchLook>();
		motor = player.GetComponent<SimpleCharacterMotor>();
		joy = player.GetComponent<SimpleJoystick>();
	}

	void Update()
	{
		bool canCorner = false;

		if (corner != null || corData!=null)
		{
			canCorner =corData.CheckPlayer();
		}

		if (peepIcon.isHold)
		{
			pressed = true;
			stickIcon.gameObject.SetActive(false);
		}
		else
		{
			pressed = false;
			stickIcon.gameObject.SetActive(true);
		}

		if (stickIcon.isHold)
		{
			peepIcon.gameObject.SetActive(false);
		}
		

		// A stick icon tap toggles cover. Leaving restores the pose saved on entry and re-enables
		// movement, firing, motor and look. Entering locks them and fetches the corner data.
		if (stickIcon.wasTouch)
		{
			stickIcon.wasTouch = false;

			if (stick)
			{
				Singles.PlayerHeadTracer.localPosition=Vector3.zero;
				Player.playerInfo.canPlayerMove = true;
				motor.enabled = true;
				Player.playerInfo.canPlayerFire = true;
				stick = false;
				stickReady = false;
				peepIcon.gameObject.SetActive(true);
				Singles.MainCamera.parent.localPosition = Vector3.zero;
				Singles.MainCamera.parent.localRotation = Quaternion.identity;
				look.ChildOnly = false;
				look.canControl = true;
				Singles.Player.position = startPosition;
				Singles.Player.rotation = playerStartRotaton;
				Player.playerInfo.fireOnTouch = false;		
				joy.taps = -2;
				joy.SetLastTouchToZero();	
			}
			else
			{
				multi = 1;
				Player.playerInfo.wasPlayerSpot = false;
				Player.playerInfo.canPlayerMove = false;
				Player.playerInfo.canPlayerFire = false;
				motor.enabled = false;

				corData.GetPoint(ref data);

				look.YMinAndMax = data.maxY;

				stick = true;
				peepIcon.gameObject.SetActive(false);
				look.ChildOnly = true;
				look.canControl = false;
				startPosition = Singles.Player.position;
				playerStartRotaton = Singles.Player.rotation;
				Singles.MainCamera.localRotation = Quaternion.identity;
				Player.playerInfo.fireOnTouch = true;
			}
		}

		// With no usable corner and no mode running, forget the corner and deactivate this icon.
		if (!canCorner && !action && !stick)
		{
			corner = null;
			corData = null;
			lastDist = 0;
			gameObject.SetActive(false);
		}

		// First frame of a peek: lock movement, firing and weapon changes, disable the active
		// weapon and fetch the peek pose.
		if (pressed && !action && canCorner)
		{
			Player.playerInfo.canPlayerMove = false;
			Player.playerInfo.canPlayerFire = false;
			Player.playerInfo.canPlayerChangeWeapon = false;
			Singles.PlayersAditionalTriger.SetActive(true);
			PlayerClass.weaponSlots[PlayerClass.ActiveWeapon].DisableWeapon();

			corData.GetPoint(ref data);

			action = true;
			look.ChildOnly = true;
			look.YMinAndMax = data.maxY;
		}

		if (action)
		{
			if (pressed && canCorner)
			{
				// Lerp by rotationSpeed times deltaTime closes a fixed share of the gap each
				// frame, about 3% at 2 and 60 fps; position moves linearly at moveSpeed.
				Singles.MainCamera.parent.rotation = Quaternion.Lerp(Singles.MainCamera.parent.rotation, data.PeekPointRotation, rotationSpeed * Time.deltaTime);
				Singles.MainCamera.parent.position = Vector3.MoveTowards(Singles.MainCamera.parent.position, data.PeekPointPosition, moveSpeed * Time.deltaTime);
			}
			else
			{
				Player.playerInfo.canPlayerMove = true;
				Player.playerInfo.canPlayerFire = true;
				Player.playerInfo.canPlayerChangeWeapon = true;
				PlayerClass.weaponSlots[PlayerClass.ActiveWeapon].CancelHideWeapon();
				PlayerClass.weaponSlots[PlayerClass.ActiveWeapon].GetGameObject().SetActive(true);
				Singles.PlayersAditionalTriger.SetActive(false);
				Singles.MainCamera.parent.localPosition = Vector3.zero;
				Singles.MainCamera.parent.localRotation = Quaternion.identity;
				look.ChildOnly = false;
				action = false;
			}
		}


		// Approach into cover: player yaw toward StickAngles.x and camera pitch toward
		// StickAngles.y at stickRotationSpeed degrees per second; at the default 4, a 20 degree
		// turn takes 5 seconds.
		if (stick && !stickReady)
		{
			lastAngleStored = true;
			lastLookRotation = Quaternion.identity;

			Vector3 temp = Singles.Player.eulerAngles;
			temp.y = Mathf.MoveTowardsAngle(temp.y, data.StickAngles.x, stickRotationSpeed*Time.deltaTime);
			Singles.Player.eulerAngles = temp;

			Singles.Player.position = Vector3.MoveTowards(Singles.Player.position, data.StickPosition, stickMoveSpeed * Time.deltaTime);

			temp = Singles.MainCamera.parent.eulerAngles;
			temp.x= Mathf.MoveTowardsAngle(temp.x, data.StickAngles.y, stickRotationSpeed * Time.deltaTime);
			Singles.MainCamera.parent.eulerAngles = temp;

			// MoveTowards lands exactly on its target, so exact position equality is reachable;
			// the angles use a 0.1 degree tolerance.
			if (Singles.Player.position == data.StickPosition)
			{
				float ang = Mathf.Abs(Mathf.DeltaAngle(Singles.Player.eulerAngles.y, data.StickAngles.x));
				if (ang < 0.1f)
				{
					float ang2 = Mathf.Abs(Mathf.DeltaAngle(Singles.MainCamera.parent.eulerAngles.x, data.StickAngles.y));
					if (ang2 < 0.1f)
					{
						stickReady = true;
						parentStartRotaton = Singles.MainCamera.parent.rotation;
					}
				}
			}
		}
		if (stickReady)
		{
			// Leaning out lasts while the look zone is touched or Y is held; otherwise the else
			// branch ducks back.
			if (look.isTouched || Input.GetKey("y"))
			{
				if (!wShown)
				{
					HolsterInCower.HideWeapon();
					wShown = true;
				}
				stickIcon.gameObject.SetActive(false);
				if (lastAngleStored)
				{
					lastAngleStored = false;
					Singles.MainCamera.localRotation = lastLookRotation;
				}
				
				Vector3 temp = Singles.MainCamera.parent.eulerAngles;
				temp.x= Mathf.MoveTowardsAngle(temp.x, data.StickPointRotation.eulerAngles.x, 400 * Time.deltaTime);
				temp.y =Mathf.MoveTowardsAngle(temp.y, data.StickPointRotation.eulerAngles.y, 600 * Time.deltaTime);
				temp.z = 0;
				Singles.MainCamera.parent.eulerAngles = temp;			
				// The camera slides out only once its pitch is within 30 degrees of level, so it
				// turns before it moves.
				if (Mathf.Abs(Mathf.DeltaAngle(0, temp.x)) < 30)
				{
					Singles.MainCamera.parent.position = Vector3.MoveTowards(Singles.MainCamera.parent.position, data.StickPointPosition, 1 * Time.deltaTime);
				}

				if (!canLook)
				{
					// Within about 0.03 units, the square root of 0.001, look control returns.
					if (Vector3.SqrMagnitude(Singles.MainCamera.parent.position - data.StickPointPosition) < 0.001f)
					{
						look.canControl = true;
						canLook = true;
					}
				}

				if (!noWeapon)
				{
					// Until noWeapon is set, the head tracer drifts toward the camera at 0.1 units
					// per second, or 0.4 after the first spotting.
					Singles.PlayerHeadTracer.position = Vector3.MoveTowards(Singles.PlayerHeadTracer.position, Singles.MainCamera.position, 0.1f * multi * Time.deltaTime);
				}


				if (canLook && !noWeapon)
				{
					if (joy.isTouched || Input.GetKey("f"))
					{
						HolsterInCower.ShowWeapon();
						noWeapon = true;
						bringWeapon = true;
						Player.playerInfo.fireOnTouch = true;
						Singles.PlayerHeadTracer.position = Singles.MainCamera.position;
					}
				}

				if (bringWeapon && HolsterInCower.isReady )
				{
					Player.playerInfo.canPlayerFire = true;
					bringWeapon = false;
				}


				if (!wasMulti)
				{
					if (Player.playerInfo.wasPlayerSpot)
					{
						multi *= 4;
						wasMulti = true;
					}
				}
				
			}
			else
			{
				HolsterInCower.ShowWeapon();
				bringWeapon = false;
				wShown = false;
				Player.playerInfo.wasPlayerSpot = false;
				wasMulti = false;
				bringWeapon = false;
				Singles.PlayerHeadTracer.localPosition = Vector3.zero;
				canLook = false;
				noWeapon = false;
				stickIcon.gameObject.SetActive(true);


				// On the first ducking frame, keep the camera's look rotation for the next
				// lean-out and zero it.
				if (!lastAngleStored)
				{
					lastAngleStored = true;
					lastLookRotation = Singles.MainCamera.localRotation;
					Singles.MainCamera.localRotation = Quaternion.identity;
				}
				Vector3 temp = Singles.MainCamera.parent.eulerAngles;
				temp.y=Mathf.MoveTowardsAngle(temp.y, parentStartRotaton.eulerAngles.y, 700 * Time.deltaTime);
				temp.x = Mathf.MoveTowardsAngle(temp.x, parentStartRotaton.eulerAngles.x, 400 * Time.deltaTime);
				Singles.MainCamera.parent.localPosition = Vector3.MoveTowards(Singles.MainCamera.parent.localPosition, Vector3.zero, 2 * Time.deltaTime);
				temp.z = 0;
				Singles.MainCamera.parent.eulerAngles = temp;
				look.canControl = false;
				Player.playerInfo.canPlayerFire = false;
				Player.playerInfo.fireOnTouch = false;
			}
		}
	}
	


}

/// <summary>
/// Pose data for one corner from ICorner.GetPoint. It holds the peek target and the cover position
/// with StickAngles x as player yaw and y as camera pitch. It also holds the lean-out pose and maxY
/// for the look limits.
/// </summary>
public class CornerData
{
	public bool CanStick;
	public bool CanPeek;
	public Quaternion PeekPointRotation;
	public Quaternion StickPointRotation;
	public Vector3 PeekPointPosition;
	public Vector3 StickPointPosition;
	public Vector3 StickPosition;
	public Vector2 StickAngles = new Vector2();
	public Vector2 maxY = new Vector2();
}

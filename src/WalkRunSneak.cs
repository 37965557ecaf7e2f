/*
 * Lets a touch button cycle the player through walk, run and sneak. Static Run and Sneak let other
 * code force a mode. Each mode sets the player flags, the button sprite, the motor's speed caps
 * and both bob speeds.
 */
using UnityEngine;

public class WalkRunSneak : MonoBehaviour {

	static WalkRunSneak instance;

	UITouchZone zone;
	UISprite sprite;
	SimpleCharacterMotor motor;

	/// <summary>
	/// 0 is walk, 1 run, 2 sneak; each tap moves to the next, wrapping from sneak to walk.
	/// </summary>
	int RunWalk;

	public PlayerBob bober;
	public WeaponLookSway sway;
	// Use this for initialization
	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		instance = null;
	}


	public static void Run()
	{
		instance.RunData();
	}

	public static void Sneak()
	{
		instance.SneakData();
	}

	void Start () {
		zone = GetComponent<UITouchZone>();
		sprite = GetComponent<UISprite>();
		motor = Player.playerComponents.motor;

		// Start picks run or sneak from the stored flag; walk is reached only by tapping.
		if (Player.playerInfo.isPlayerRun)
		{
			RunData();
		}
		else
		{
			SneakData();
		}
	}
	

	// Update is called once per frame
	void Update () {
		// Taps are ignored while a dead body is being dragged.
		if (Player.playerInfo.DraggingDeadBody)
		{
			return;
		}

		if (zone.wasTouch)
		{
			if (RunWalk == 0)
			{
				RunData();

			}
			else if (RunWalk == 1)
			{
				SneakData();
			}
			else if(RunWalk==2)
			{
				RunWalk = 0;
				Player.playerInfo.isPlayerRun = false;
				Player.playerInfo.isPlayerSneaking = false;
				sprite.spriteName = "iconWalk";
				// Walk caps every direction at 2, between sneak's 1.2 and run's 4.
				motor.movement.maxForwardSpeed = 2;
				motor.movement.maxSidewaysSpeed = 2;
				motor.movement.maxBackwardsSpeed = 2;
				bober.BobSpeed = 1.5f;
				sway.BobSpeed = 1.5f;
			}
		}			 	
	}


	void RunData()
	{
		RunWalk = 1;
		Player.playerInfo.isPlayerRun = true;
		Player.playerInfo.isPlayerSneaking = false;
		sprite.spriteName = "Run_Ikon";
		motor.movement.maxForwardSpeed = 4;
		motor.movement.maxSidewaysSpeed = 4;
		motor.movement.maxBackwardsSpeed = 3;
		bober.BobSpeed = 2.5f;
		sway.BobSpeed = 2.5f;
	}


	void SneakData()
	{
		RunWalk = 2;
		Player.playerInfo.isPlayerRun = false;
		Player.playerInfo.isPlayerSneaking = true;
		sprite.spriteName = "Run_IkonN";
		motor.movement.maxForwardSpeed = 1.2f;
		motor.movement.maxSidewaysSpeed = 1.2f;
		motor.movement.maxBackwardsSpeed = 1.2f;
		bober.BobSpeed = 1;
		sway.BobSpeed = 1;
	}
}

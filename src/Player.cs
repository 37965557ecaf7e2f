/*
 * Static access point for the single player. Awake copies the serialized component and info
 * bundles into static fields so other scripts can reach them without a reference, and OnDestroy
 * clears them again. Static methods switch the HUD, look, motor and cameras for cut scenes and
 * pauses, and a coroutine slides the chest transform when a body is dragged. Pausing sets the time
 * scale to zero and keeps the previous scale in MySettings so UnPause can restore it. Most statics
 * read playerComponents or instance directly and so need Awake to have run first; only
 * PauseForAdMob and UnPause check for a missing instance.
 */
using UnityEngine;
using System.Collections;

public class Player : MonoBehaviour 
{

    #region variables

    /// <summary>
    /// Lets the static methods reach this component to run coroutines and to read neckMoveing.
    /// </summary>
    private static Player instance;

    public static PlayerComponents playerComponents;
    [SerializeField]
    private PlayerComponents pComponents;

    public static PlayerInfo playerInfo;
    [SerializeField]
    private PlayerInfo pInfo;

    #endregion

    #region init

    /// <summary>
    /// If a second Player runs Awake, it overwrites all three statics, so the last one wins.
    /// </summary>
    void Awake() 
	{
        instance = this;
        playerComponents = pComponents;
        playerInfo = pInfo;        
    }

    /// <summary>
    /// After this runs, any static call that reaches playerComponents or playerInfo without a guard
    /// throws a NullReferenceException.
    /// </summary>
    void OnDestroy()
    {
        instance = null;
        playerComponents = null;
        playerInfo = null;
    }

    void Start()
    {
    }

	void Update () 
	{       
	}

    #endregion

    #region neck/body position

    /// <summary>
    /// True while MoveNeck is running. BodyDrag refuses to start another move while it is set, so
    /// two coroutines never drive the chest at once.
    /// </summary>
    private bool neckMoveing;

    /// <summary>
    /// Returns false and changes nothing while the chest is still moving. On: weapon switching is
    /// blocked, all motor speeds are capped at 1, look X limits are set to 40 and the chest slides
    /// down by 0.5. Off: switching and the 80 look limits come back and the chest returns to the
    /// origin, but the motor speeds are not reset here.
    /// </summary>
    public static bool BodyDrag(bool On)//вернет тру если установлено значения
    {
        if (instance.neckMoveing) 
        {
            return false;
        }

        if (On)
        {
            WalkRunSneak.Run();
            playerInfo.canPlayerChangeWeapon  = false;
            PlayerClass.WeapoDeselect();
            playerComponents.motor.movement.maxSidewaysSpeed = 1f;
            playerComponents.motor.movement.maxForwardSpeed = 1f;
            playerComponents.motor.movement.maxBackwardsSpeed = 1f;
            playerComponents.look.XMinAndMax.x = 40;
            playerComponents.look.XMinAndMax.y = 40;
            instance.StartCoroutine(instance.MoveNeck(new Vector3(0f, -.5f, 0f)));
        }
        else
        {
            playerInfo.canPlayerChangeWeapon = true;
            WalkRunSneak.Run();
            playerComponents.look.XMinAndMax.x = 80;
            playerComponents.look.XMinAndMax.y = 80;
            instance.StartCoroutine(instance.MoveNeck(new Vector3(0f, 0f, 0f)));
        }
        return true;
    }

    /// <summary>
    /// Moves the chest 1 unit per second, so the 0.5 drop takes about half a second. MoveTowards
    /// returns the target exactly on the last step, so the equality test ends the loop.
    /// </summary>
    IEnumerator MoveNeck(Vector3 position)
    {
        neckMoveing = true;

        while (neckMoveing)
        {
            pComponents.chestTrans.localPosition = Vector3.MoveTowards(pComponents.chestTrans.localPosition, position, Time.deltaTime*1f);
            if (pComponents.chestTrans.localPosition == position) 
            {
                neckMoveing = false;
            }
            yield return null;
        }
    }

    #endregion

    #region player on/off

    public static bool IsHudON()
    {
        return playerComponents.hud.activeInHierarchy;
    }

    public static void HudON()
    {
        playerComponents.hud.SetActive(true);
    }

    public static void HudOFF()
    {
        playerComponents.hud.SetActive(false);
    }

    public static bool IsMotorON()
    {
        return playerComponents.motor.enabled;
    }

    public static void MotorON()
    {
        playerComponents.motor.enabled = true;
    }

    public static void MotorOFF()
    {
        playerComponents.motor.enabled = false;
    }

    public static bool IsLookON()
    {
        return playerComponents.look.enabled;
    }

    public static void LookON()
    {
        playerComponents.look.enabled = true;
    }

    public static void LookOFF()
    {
        playerComponents.look.enabled = false;
    }

    /// <summary>
    /// Turns off the HUD, look, motor and both cameras, then deactivates the player object.
    /// BackFromCutScene undoes each of these steps.
    /// </summary>
    public static void PrepareForCutScene()
    {
        HudOFF();
        LookOFF();
        MotorOFF();
        playerComponents.FpsCamera.enabled = false;
        playerComponents.WeaponCamera.enabled = false;
        playerComponents.playerTrans.gameObject.SetActive(false);
    }

    public static void BackFromCutScene()
    {
        HudON();
        LookON();
        MotorON();
        playerComponents.FpsCamera.enabled = true;
        playerComponents.WeaponCamera.enabled = true;
        playerComponents.playerTrans.gameObject.SetActive(true);
    }

    #endregion

    #region pause/unpause

    /// <summary>
    /// The early return keeps a second call from saving the zero scale over the real one. With
    /// sound false the audio listener is paused as well. FpsCamera stays on here.
    /// </summary>
    public static void Pause(bool sound=true) 
	{
        if (MySettings.Pause) 
            return;

		// This saved scale is what UnPause restores. Example: at 0.5 slow motion, unpausing
		// returns to 0.5, not 1.
		MySettings.curentTimeScale = Time.timeScale;

	    Time.timeScale = 0;
		if(!sound)
	        AudioListener.pause = true;
	    MySettings.Pause = true; 

        playerComponents.WeaponCamera.enabled = false;
        playerComponents.look.enabled = false;
        playerComponents.motor.enabled = false;
        playerComponents.hud.SetActive(false);
		
    }

    /// <summary>
    /// Does nothing when no Player exists. It also turns the FPS camera off and on around Pause and
    /// UnPause.
    /// </summary>
    public static void PauseForAdMob(bool pause) 
    {
        if (instance == null)
            return;

        if (pause)
        {
            Pause(false);
            playerComponents.FpsCamera.enabled = false;
            playerComponents.WeaponCamera.enabled = false;
        }
        else 
        { 
            UnPause();
            playerComponents.FpsCamera.enabled = true;
            playerComponents.WeaponCamera.enabled = true;
        }
    }

    /// <summary>
    /// Unpauses audio even if Pause left it running. Calling it while not paused does nothing.
    /// </summary>
    public static void UnPause()
    {
        if (instance == null)
            return;
        if (!MySettings.Pause)
            return;

        Time.timeScale = MySettings.curentTimeScale;
        AudioListener.pause = false;
        MySettings.Pause = false;

        playerComponents.WeaponCamera.enabled = true;
        playerComponents.look.enabled = true;
        playerComponents.motor.enabled = true;
        playerComponents.hud.SetActive(true);
        
    }

    #endregion
}

/// <summary>
/// Scene references filled in the inspector and shared through Player.playerComponents.
/// </summary>
[System.Serializable]
public class PlayerComponents 
{
    public TouchLook look;

    public SimpleCharacterMotor motor;

    public GameObject hud;

    public Camera WeaponCamera;

    public Camera FpsCamera;

    public Transform FpsCameraTrans;

    public Camera HudCamera;

    public Transform HudCameraTrans;

    public Transform playerTrans;

    public Transform draggindHand;

    public Transform chestTrans;
    
    public Transform headTrans;
}

/// <summary>
/// Player state and flags shared through Player.playerInfo and changed by other scripts.
/// </summary>
[System.Serializable]
public class PlayerInfo 
{
    public delegate void HealthChange(float health);
    public HealthChange OnHealthChange;
    
    public bool DraggingDeadBody;
    
    public CollectableDragBody currentDragBody;

    public float MaxHealth = 60;

    private float _health = 60;

    /// <summary>
    /// Notifies OnHealthChange only when the value really changes. Setting the same value again
    /// calls nobody.
    /// </summary>
    public float Health
    {
        get { return _health; }
        set 
        {
            if (value != _health)
            {
                _health = value;
                if (OnHealthChange != null)
                    OnHealthChange(_health);
            }
        }
    }

    public float FOV_fps = 60;
    
    public float FOV_weapon = 40;

    public bool isPlayerImmortal;

    public bool canPlayerFire = true;

    public bool canPlayerMove = true;

    public bool canPlayerChangeWeapon = true;

    public bool isPlayerRun = true;

    public bool isPlayerMoveing;

    public bool isPlayerSneaking;

    // нарушения карьеры
    public bool isOfficer;

    public bool isWermaht;

    public bool wasPlayerSpot;

    public float isPlayerShooting;

    public float gunFired;

    public float alarmStarted;

    public float somebadySpoke;


    public float OfficerUniformTime;

    /// <summary>
    /// True only when both running and moving; PlayerBob sets isPlayerMoveing each frame.
    /// </summary>
    public bool isPlayerLoud 
    {
        get { return isPlayerRun && isPlayerMoveing; }
    }

    public bool weaponUp = false;

    public bool coverIron = false;

    public bool fireOnTouch = false;

    public bool wrongWeapon = false;

    public bool hasDynamite = false;
}

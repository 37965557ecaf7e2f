/*
 * A cover point the player can step into. Update polls the player's distance and shows the cover
 * button when the player is within 1 unit and placed correctly. ButtonClick starts CoverAction,
 * which freezes movement, saves the look limits and picks side A or B from the last RightPosition
 * check. It then moves the player into cover and, while a touch is held, leans out to an aim pose
 * with its own look limits. A second click sets finish, which raises the chest and restores
 * control. Each helper moves one step per frame and returns true once it reaches its target, so
 * the coroutine keeps looping until they all do.
 */
using UnityEngine;
using System.Collections;

public class PlayerCover : MonoBehaviour 
{

    [SerializeField]
    private float chestDown = 0;
    [SerializeField]
    private float chestCoverOut = 0;
    
    public Transform coverTransA;
    public Transform transCoverOutA;

    public Transform coverTransB;
    public Transform transCoverOutB;

    [SerializeField]
    private Vector2 maxXA;
    [SerializeField]
    private Vector2 maxYA;

    [SerializeField]
    private Vector2 maxXB;
    [SerializeField]
    private Vector2 maxYB;

    private Transform playerT;
    private Transform trans;
    private Transform coverTrans;
    private Transform transCoverOut;

    private Vector3 position;
    private Vector3 vecToPlayer;
    private float timer;
    [HideInInspector]
    public float sDis;
    private bool uiShow;

    private bool finish = false;
    private bool readyToShoot = false;
    private bool B = false;

    public bool action = false;

    private Vector2 oldMaxX;
    private Vector2 oldMaxY;
    private Vector2 aimCash;//кеш для переменных, что бы вернутся в закутанное положение

    void Start()
    {
        // Depends on Player.Awake having run already. If the transform is missing, it returns
        // before caching trans and playerT.
        if (Player.playerComponents.playerTrans == null)
        {
            Debug.LogError("Player.PlayerTrans==null");
            return;
        }

        trans = transform;
        playerT = Player.playerComponents.playerTrans;
        // Only Start reads this, so if the cover object moves later, that is not seen.
        position = transform.position;
    }

    void Update()
    {
        //Оптимизация
        if (timer > Time.time)
            return;

        vecToPlayer = playerT.position - position;

        // Squared distance: below 1 means within 1 unit, and above 25 means beyond 5 units.
        sDis = vecToPlayer.sqrMagnitude;
        if (sDis < 1.0f && RightPosition())
        {
            CoverButton.ShowButton(this);
            uiShow = true;
        }
        else if (uiShow)
        {
            CoverButton.HideButton(this);
            uiShow = false;
        }
        // Far away it checks once a second; within 5 units it checks every 0.3 s.
        if (sDis > 5.0f * 5.0f)
        {
            timer = Time.time + 1;
        }
        else
        {
            timer = Time.time + 0.3f;
        }
	}

    /// <summary>
    /// Always true during an action, so the button stays up. Side A needs the player facing within
    /// 40 degrees of transCoverOutA's yaw, on local x below 0 and within 1 unit of z. Side B needs
    /// the player facing B, on local z below 0 and within 1 unit of x. B is stored for CoverAction
    /// and LeanOut to use.
    /// </summary>
    bool RightPosition()
    {
        if (action)
            return true;

        bool vA =false;
        if (transCoverOutA)
            vA = Mathf.Abs(Mathf.DeltaAngle(transCoverOutA.eulerAngles.y, playerT.eulerAngles.y)) < 40;

        bool vB =false;
        if (transCoverOutB)
            vB = Mathf.Abs(Mathf.DeltaAngle(transCoverOutB.eulerAngles.y, playerT.eulerAngles.y)) < 40;

        Vector3 local = trans.InverseTransformPoint(playerT.position);

        bool A = local.x < 0 && Mathf.Abs(local.z) < 1;
        bool b = local.z < 0 && Mathf.Abs(local.x) < 1;
        
        bool a = vA && A;

        B = vB && b;
        if (a || B)
        {
            return true;
        }
        return false;     
    }

    public void ButtonClick()
    {
        if (!action)
        {
            StartCoroutine(CoverAction());
        }           
        else
        {
            finish = true;
        }
    }

    IEnumerator CoverAction()
    {
        action = true;
        FireIcon.Show = false;
        MySettings.inCover = true;
        Player.playerInfo.fireOnTouch = true;
        Player.playerComponents.motor.enabled = false;
        Player.playerComponents.look.LookEnabled = false;
        Player.playerInfo.canPlayerFire = false;
        Player.playerInfo.weaponUp = true;
        readyToShoot = false;
        // Saved so the exit can restore the limits that LeanOut overwrites.
        oldMaxX.x = Player.playerComponents.look.XMinAndMax.x;
        oldMaxX.y = Player.playerComponents.look.XMinAndMax.y;

        oldMaxY.x = Player.playerComponents.look.YMinAndMax.x;
        oldMaxY.y = Player.playerComponents.look.YMinAndMax.y;

        transCoverOut = B ? transCoverOutB : transCoverOutA;
        coverTrans = B ? coverTransB : coverTransA;

        // The first lean-out aims along the exit transform. Hide later replaces this with the
        // player's last aim.
        aimCash.x = transCoverOut.eulerAngles.x;
        aimCash.y = transCoverOut.eulerAngles.y;




        while (!PlayerInToCover())
        {
             yield return null;
        }

        while (!finish)
        {
            // A held touch or the M key leans out; letting go hides.
            bool touched = Player.playerComponents.look.isTouched || Input.GetKey(KeyCode.M);
            if (touched)
            {
                LeanOut();
            }               
            else
            {
                Hide();
            }
                
            yield return null;
        }

        //выходим
        Player.playerInfo.weaponUp = false;
        // Leaving only raises the chest; the player stays at the cover spot.
        while (!ChestMove(0))
        {
            yield return null;
        }

        finish = false;
        action = false;
        MySettings.inCover = false;
        // The fire icon comes back only if the active slot holds a gun.
        if (PlayerClass.weaponSlots[PlayerClass.ActiveWeapon].GetGun() != Guns.Empty)
        {
            FireIcon.Show =true;
        }      
        Player.playerComponents.motor.enabled = true;
        Player.playerComponents.look.LookEnabled = true;
        Player.playerInfo.fireOnTouch = false;
        Player.playerInfo.canPlayerFire = true;
        Player.playerComponents.look.XMinAndMax.x =oldMaxX.x;
        Player.playerComponents.look.XMinAndMax.y =oldMaxX.y;
        Player.playerComponents.look.YMinAndMax.x = oldMaxY.x;
        Player.playerComponents.look.YMinAndMax.y = oldMaxY.y;
    }

    #region action

    /// <summary>
    /// The limits are applied once, when the lean-out pose is first reached; readyToShoot stops
    /// them being applied again. Y limits are relative to the exit yaw. Example: yaw 90 with maxY
    /// (30, 45) gives 60 to 135.
    /// </summary>
    void LeanOut()
    {        
        Player.playerInfo.coverIron = true;
        if (!readyToShoot && PlayerLeanOutPosition())
        {
            Vector2 maxX = B ? maxXB : maxXA;
            Vector2 maxY = B ? maxYB : maxYA;

            Player.playerInfo.canPlayerFire = true;
            Player.playerComponents.look.LookEnabled = true;
            Player.playerComponents.look.XMinAndMax.x = maxX.x;
            Player.playerComponents.look.XMinAndMax.y = maxX.y;
            Player.playerComponents.look.YMinAndMax.x = transCoverOut.eulerAngles.y - maxY.x;
            Player.playerComponents.look.YMinAndMax.y = transCoverOut.eulerAngles.y + maxY.y;
            readyToShoot = true;
        }
    }

    void Hide()
    {
        // Keeps the aim only if the player actually reached the shooting pose.
        if (readyToShoot)
        {
            aimCash.x = Player.playerComponents.headTrans.localEulerAngles.x;
            aimCash.y = playerT.eulerAngles.y;
        }
        readyToShoot = false;
        Player.playerComponents.look.LookEnabled = false;
        PlayerInToCover();
        Player.playerInfo.coverIron = false;
        Player.playerInfo.canPlayerFire = false;
    }

    /// <summary>
    /// All four steps run on every call, so they move together each frame, and the result is true
    /// only when all have arrived.
    /// </summary>
    bool PlayerInToCover()
    {
        bool rotateLook = RotateLook(coverTrans.eulerAngles.x);
        bool positionTrans = MovePlayerTransform(coverTrans.position);
        bool rotateTrans = RotatePlayerTransform(coverTrans.eulerAngles.y);
        bool chestPose = ChestMove(chestDown);

        if (rotateLook && positionTrans && rotateTrans && chestPose)
        {
            return true;
        }
        return false;
    }

    bool PlayerLeanOutPosition()
    {
        bool rotateLook = RotateLook(aimCash.x);
        bool rotateTrans = MovePlayerTransform(transCoverOut.position);
        bool transPosition = RotatePlayerTransform(aimCash.y);
        bool chestMove = ChestMove(chestCoverOut);

        if (rotateLook && rotateTrans && transPosition && chestMove)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Turns only the head's local x at 200 degrees per second, clearing y and z. Within 0.2
    /// degrees it snaps to the target.
    /// </summary>
    bool RotateLook(float targetAngle)
    {
        Vector3 headAngle = Player.playerComponents.headTrans.localEulerAngles;
        headAngle.z = 0;
        headAngle.y = 0;
        headAngle.x = Mathf.MoveTowardsAngle(headAngle.x, targetAngle, 200 * Time.deltaTime);
        Player.playerComponents.headTrans.localEulerAngles = headAngle;

        if (Mathf.Abs(Mathf.DeltaAngle(headAngle.x, targetAngle)) < 0.2f)
        {
            headAngle.x = targetAngle;
            Player.playerComponents.headTrans.localEulerAngles = headAngle;
            return true;
        }
        return false;
    }

    bool MovePlayerTransform(Vector3 targetPosition)
    {
        // Moves 3 units per second. It counts as arrived within about 0.07 units (0.005 squared)
        // and does not snap.
        playerT.position = Vector3.MoveTowards(playerT.position, targetPosition, 3f * Time.deltaTime);

        if (Vector3.SqrMagnitude(playerT.position - targetPosition) < 0.005f)
        {            
            return true;
        }
        return false;
    }

    bool RotatePlayerTransform(float targetAngle)
    {
        Vector3 transformAngle = playerT.eulerAngles;
        transformAngle.z = 0;
        transformAngle.x = 0;
        transformAngle.y = Mathf.MoveTowardsAngle(transformAngle.y, targetAngle, 200 * Time.deltaTime);
        playerT.eulerAngles = transformAngle;

        if (Mathf.Abs(Mathf.DeltaAngle(transformAngle.y, targetAngle)) < 0.2f)
        {
            transformAngle.y = targetAngle;
            playerT.eulerAngles = transformAngle;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Moves 2 units per second and snaps once within 0.01.
    /// </summary>
    bool ChestMove(float offset)
    {
        Vector3 vec = Player.playerComponents.chestTrans.localPosition;
        vec.y = Mathf.MoveTowards(vec.y, offset, 2f * Time.deltaTime);
        Player.playerComponents.chestTrans.localPosition = vec;

        if (Mathf.Abs(vec.y - offset) < 0.01f)
        {
            vec.y = offset;
            Player.playerComponents.chestTrans.localPosition = vec;
            return true;
        }
        return false;
    }

    #endregion
}

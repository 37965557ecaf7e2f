/*
 * Runs each enemy's perception loop. Awake caches the soldier, the eye transform and the skinned
 * renderer, and the first Update starts SensePlayer. SensePlayer then reschedules itself every 0.3
 * seconds through Invoke while the enemy is alive. Each pass updates seePlayer, playerOnMyBack,
 * hearPlayer and isHarmed from sight lines, view angles, squared distances and the shared
 * Player.playerInfo state. SeeBody and HearPoint answer outside queries from the same eye
 * position.
 */
using UnityEngine;

#pragma warning disable 414
#pragma warning disable 219



public class EnamyAI : MonoBehaviour
{
    [SerializeField]
    private LayerMask maskTest;

    [ContextMenu("MaskTest")]
    private void MaskTest()
    {
        Debug.Log(maskTest.value);
    }


    /// <summary>
    /// Layers 0, 9 and 16 block sight lines in SeeTarget, while only layer 0 blocks hearing.
    /// </summary>
    private static LayerMask RayCastMask = 1 | 1 << 9 | 1 << 16;
    private static LayerMask EarMask = 1;

    private static LayerMask DeadBodyMask = 1 << 16 | 1;
    /// <summary>
    /// This is compared with a squared magnitude, so 400 means a range of 20 units.
    /// </summary>
    private static float deadBodyDistance = 400;


    public float lastDistanceToTargetSqr;
    public float angleToPlayerEye;
    public float PlayerTangensDis;
    public bool isAlive = true;
    public Modifiers modifiers;
    public bool seePlayer;
    public bool isHarmed;
    public bool hearPlayer;
    public bool playerOnMyBack;
    public bool countToAlarm;
    public bool IamTarget;
    float seeTime;
    float playerLastSeen;
    float lastSenseTime;
    Vector3 vectorToPlayer;

    public EnamySoldier soldier;
    bool notActive;

    Transform myEye;
	private int layerMask;
    SkinnedMeshRenderer skinRenderer;
	private GameObject gameO;


    void Awake()
    {
        // A large start value keeps range checks failing until the first sensing pass replaces it.
        lastDistanceToTargetSqr = 100000;
        gameO = gameObject;
        layerMask = RayCastMask.value;

        soldier = GetComponent<EnamySoldier>();
        if (soldier == null)
        {
            Debug.LogError("i need EnamySoldier script");
            return;
        }

        var eye = GetComponentInChildren<EnamyEye>();
        if (eye == null)
        {
            Debug.LogError("I need eye ! (gameobject with enamyeye script put in head bone)");
            return;
        }
        else
        {
            myEye = eye.gameObject.transform;
            if (myEye == null)
            {
                Debug.LogError("I need eye ! (gameobject with enamyeye script put in head bone)");
                return;
            }
        }

        skinRenderer = GetComponentInChildren<SkinnedMeshRenderer>();
        if (skinRenderer == null)
        {
            Debug.LogError("cant find SkinnedMeshRenderer");
            return;
        }
    }

    void Update()
    {
        // The flag makes sure SensePlayer is started only once, because Invoke keeps the loop
        // going after that.
        if (!notActive)
        {
            notActive = true;
            SensePlayer();
        }

        if (!isAlive)
        {
            // This drops any pending SensePlayer call once the enemy is dead.
            CancelInvoke();
        }
    }



    public bool IsRendererEnabled()
    {
        return skinRenderer.enabled;
    }


    void CoutingToAlarm()
    {
    }

    void SensePlayer()
    {
        if (!isAlive)
        {
            return;
        }

        if (skinRenderer.enabled)
        {
            var vectorToPlayer = Singles.Player.position - transform.position;

            // A result of 0 means the player's camera points straight back at this enemy, and the
            // value rises as the camera turns away.
            angleToPlayerEye = 180f - Vector3.Angle(vectorToPlayer, Singles.MainCamera.forward);

            lastDistanceToTargetSqr = Vector3.SqrMagnitude(vectorToPlayer);

            if (angleToPlayerEye < 45)
            {
                // This is squared distance times tan², a squared sideways offset from the camera's
                // line. For example, a squared distance of 100 at 30° gives 100 × 1/3 ≈ 33.3, and
                // beyond 45° the value is pinned at 100000.
                PlayerTangensDis = Mathf.Abs(lastDistanceToTargetSqr * Mathf.Pow(Mathf.Tan(angleToPlayerEye * Mathf.Deg2Rad), 2));
            }
            else
            {
                PlayerTangensDis = 100000;
            }

            //see?
            float angleBetweenMyEyeForward = Vector3.Angle(myEye.forward, vectorToPlayer);
            // Sight needs the player within 85° of the eye's forward direction and no blocking
            // collider between the eye and the head tracer.
            if (angleBetweenMyEyeForward < 85
                && SeeTarget(Singles.PlayerHeadTracer)
                )
            {
                seePlayer = true;
                Player.playerInfo.wasPlayerSpot = true;
                playerLastSeen = Time.time;
            }
            else
            {
                seePlayer = false;
            }





            // Running steps are heard only if the player is unseen, running, moving, inside the
            // loud-step range, and was last seen more than 7 seconds ago.
            if (!seePlayer
                && Player.playerInfo.isPlayerRun
                && Player.playerInfo.isPlayerMoveing
                && lastDistanceToTargetSqr < modifiers.RangeToHearLoudStepsSqr
                && (Time.time - playerLastSeen) > 7
                )//hear ?
            {

                if (HearPlayer())
                {
                    playerOnMyBack = true;
                }
                else
                {
                    playerOnMyBack = false;
                }
            }
            else
            {
                playerOnMyBack = false;
            }


            if (Player.playerInfo.isPlayerShooting > 0.1f && lastDistanceToTargetSqr < modifiers.RangeToHearShootsSqr)
            {
                hearPlayer = true;
            }
            else
            {
                hearPlayer = false;
            }



            //is hurt?
            if (soldier.MaxHealth > soldier.Health)
            {
                // Nothing here resets this flag, so it stays true after health first drops below
                // the maximum.
                isHarmed = true;
            }
        }
        else
        {
            // playerOnMyBack and isHarmed keep their previous values while the renderer is off.
            seePlayer = false;
            hearPlayer = false;
        }

        var randTime = 0.3f;
        if (isAlive)
        {
            // Each pass schedules the next one, so the loop ends only when isAlive is false or
            // CancelInvoke runs.
            Invoke("SensePlayer", randTime);
        }
    }

    bool HearPlayer()
    {
        // Linecast returns true when it hits something, so an unblocked line means the player is
        // heard.
        if (!Physics.Linecast(myEye.position, Singles.PlayerHeadTracer.position, EarMask))
        {
            return true;
        }
        else
        {
            return false;
        }
    }


    public bool HearPoint(Vector3 point)
    {
        if (!Physics.Linecast(myEye.position, point, EarMask))
        {
            return true;
        }
        else
        {
            return false;
        }
    }


    bool SeeTarget(Transform target)
    {
        if (!Physics.Linecast(myEye.position, target.position, layerMask))
        {
            return true;
        }
        else
        {
            return false;
        }
    }


    public bool SeeBody(Transform deadBody)
    {
        if (!isAlive || !gameO.activeInHierarchy)
        {
            return false;
        }

        var bodyPos = deadBody.position;
        // The sight line aims 0.2 units above the body's pivot.
        bodyPos.y += 0.2f;



        //short range dedection 400
        var ray = bodyPos - myEye.position;
        // Bodies beyond 20 units are rejected before the cheaper angle check and the line cast.
        if (ray.sqrMagnitude > deadBodyDistance)
        {
            return false;
        }

        //front angle 70
        if (Vector3.Angle(myEye.forward, ray) > 70)
        {
            return false;
        }


        // A hit on layer 0 or 16 blocks the view, so the method returns false.
        var see = Physics.Linecast(myEye.position, bodyPos, DeadBodyMask);

        if (see)
        {
            return false;
        }


        return true;
    }

    public Vector3 GetEyePosition()
    {
        return myEye.position;
    }

}

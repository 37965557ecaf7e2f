/*
 * Lets a patrolling soldier recognise the player while Player.playerInfo.isOfficer is set. When
 * the soldier sees the player within 10 units, it pauses EnamyPatrol, triggers Think and turns
 * toward the player every frame. If sight is lost, patrol and the saved facing come back. If the
 * soldier still sees the player once the PointPlayer-tagged state is 40% through, EnamyBeAgresive
 * takes over and a message appears. The script disables itself as soon as EnamyShooter is enabled.
 */
using UnityEngine;

public class OfficerAgresive : MonoBehaviour
{
    public bool ignorePlayer; //in cases when this script only need to show message on UI

    public EnamyAI ai; //player watcher
    EnamyBeAgresive aggerss; //set agressive action
    EnamyShooter shooter;
    EnamyPatrol patrol;

    Animator animControler;
    int thinkHash;
    int pointPlayerHash;

    bool thinking;
    bool once; //true it is set agresive
    public float PlayerTargetingTime; //how long it take the soldir to recognized the player
#region  tweak variables
    public Transform head; //to rotate up and down

    public float rotationYSpeed = 600;
    public float lerpingYSpeed = 1f;
#endregion

    Quaternion patrolRotation;
    private void Awake()
    {
        ai = GetComponent<EnamyAI>();
        patrol = GetComponent<EnamyPatrol>();       
        aggerss = GetComponent<EnamyBeAgresive>();
        shooter = GetComponent<EnamyShooter>();

        animControler = GetComponent<Animator>();
        pointPlayerHash = Animator.StringToHash("PointPlayer");
        thinkHash = Animator.StringToHash("Think");

        EnamyEye eye = GetComponentInChildren<EnamyEye>();
        head = eye.transform.parent;   
    }

    /// <summary>
    /// Turns yaw toward point and returns the unsigned angle between the current facing and point.
    /// Under 0.5 degrees it snaps. Under 5 it steps at rotationYSpeed degrees per second. Otherwise
    /// it lerps by lerpingYSpeed times deltaTime. For example, a point offset (-1,0,1) gives angle
    /// 45, signed by x to a target yaw of -45.
    /// </summary>
    float RotateYToPoint(Vector3 point)
    {
        Vector3 delta = point - transform.position;
        delta.y = 0;
        float angle = Vector3.Angle(Vector3.forward, delta);
        float angle2 = Vector3.Angle(transform.forward, delta);
        angle *= Mathf.Sign(delta.x);

        delta = transform.eulerAngles;
        if (angle2 < 0.5f)
        {
            delta.y = angle;
            transform.eulerAngles = delta;
            return angle2;
        }

        if (angle2 < 5f)
        {
            delta.y = Mathf.MoveTowardsAngle(delta.y, angle, rotationYSpeed * Time.deltaTime);

        }
        else
        {
            delta.y = Mathf.LerpAngle(delta.y, angle, lerpingYSpeed * Time.deltaTime);
        }

        transform.eulerAngles = delta;
        return angle2;
    }

    void BackToPatrol()
    {
        patrol.enabled = true;
        transform.rotation = patrolRotation;
    }
    void Update()
    {
        if (shooter.enabled)
        {
            enabled = false;
            return;
        }

        // lastDistanceToTargetSqr is squared, so the 10 * 10 test means within 10 units.
        if (!thinking && Player.playerInfo.isOfficer && ai.seePlayer && ai.lastDistanceToTargetSqr < 10 * 10)
        {
            thinking = true;
            patrol.enabled = false;
            animControler.SetTrigger(thinkHash);
            patrolRotation = transform.rotation;
            // Holds the Time.time at which thinking began.
            PlayerTargetingTime = Time.time;
            IconOfficer.Show(this);
        }

        if (thinking && !once)
        {
            RotateYToPoint(Singles.Player.position);
            AnimatorStateInfo state = animControler.GetCurrentAnimatorStateInfo(0);

            // Resets thinking but leaves once false, so the soldier can think again on the next
            // sighting in range.
            if (!ai.seePlayer) //lost player
            {
				BackToPatrol();
                thinking = false;
            }
            // tagHash matches the state's tag, not its name; normalizedTime above 0.4 means 40%
            // through the first loop.
            if (state.tagHash == pointPlayerHash && state.normalizedTime > 0.4f && ai.seePlayer)
            {
                once = true;
                aggerss.GoAgresive();
                MessageLabel.ShowMessage(TextsAndMessages.OfficerRecognized, Color.red, true);
            }
        }
    }
}

/*
 * Once EnamyWallCover reports Ended, plays a run animation and sets the soldier's yaw every frame.
 * It hands over to EnamyShooter when within 1 unit of point or on seeing the player.
 */
using UnityEngine;

public class RunBack : MonoBehaviour
{
    public Transform point;
    EnamyWallCover cower;
    EnamyAI ai;
    EnamyShooter shooter;

    Animator animator;
    int runTriggerHash;
    int stateHash;

    bool once;
    private void Awake()
    {
        ai = GetComponent<EnamyAI>();
        shooter = GetComponent<EnamyShooter>();
        animator = GetComponent<Animator>();
		cower = GetComponent<EnamyWallCover>();
		
		runTriggerHash = Animator.StringToHash("Run");
        stateHash = Animator.StringToHash("State");
    }
    private void Update()
    {
        // once makes state 5020 and the Run trigger fire a single time; later frames only steer.
        if(!once && cower.Ended)
        {
            once = true;           
            animator.SetInteger(stateHash, 5020);
            animator.SetTrigger(runTriggerHash);
        }

        if (once)
        {
            if(RotateYToPoint(point.position) < 1f || ai.seePlayer)
            {
                shooter.enabled = true;
                enabled = false;
            }
        }
    }

    /// <summary>
    /// Sets yaw along the horizontal vector from point to this soldier and returns that vector's
    /// squared length, so the caller's &lt; 1 means within 1 unit. For example, the soldier at
    /// (0,0,2) with point at the origin gives yaw 0 and returns 4.
    /// </summary>
    float RotateYToPoint(Vector3 point)
    {
        Vector3 delta = transform.position - point;
        delta.y = 0;
        float deltaMagnitude = delta.sqrMagnitude;
        float angle = Vector3.Angle(Vector3.forward, delta);
        angle *= Mathf.Sign(delta.x);

        delta = transform.eulerAngles;
        delta.y = angle;
        transform.eulerAngles = delta;
        return deltaMagnitude;
    }
}

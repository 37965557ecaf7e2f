/*
 * When the soldier first sees the player, stops EnamyTrigerRunner and plays a run animation. It
 * then sets yaw every frame until EnamyShooter is enabled, either within 1 unit of point or while
 * the player is seen.
 */
using UnityEngine;

public class SeePlayerRunBack : MonoBehaviour
{
    EnamyAI ai;
    EnamyTrigerRunner runner;
    EnamyShooter shooter;

    Animator animator;
    bool once;

    int runTriggerHash;
    int stateHash;
    public Transform point;
    private void Awake()
    {
        ai = GetComponent<EnamyAI>();
        runner = GetComponent<EnamyTrigerRunner>();
        shooter = GetComponent<EnamyShooter>();

        animator = GetComponent<Animator>();
        runTriggerHash = Animator.StringToHash("Run");
        stateHash = Animator.StringToHash("State");
    }
    private void Update()
    {
        // The start condition is seeing the player, so the hand-off test below already passes in
        // this same frame.
        if (!once && ai.seePlayer)
        {
            once = true;
            runner.enabled = false;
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
    /// Yaw follows the horizontal vector from point to the soldier. The return value is its squared
    /// length: a soldier 3 units away returns 9.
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

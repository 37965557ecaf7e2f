/*
 * Drives a seated radio soldier. He stands and points once he or a friend is harmed, friend dies,
 * or he sees an officer-uniformed player. Halfway through the pointing-at-player animation he
 * makes every toInform soldier aggressive. Once a pointing or thinking state is active, he keeps
 * turning toward the player.
 */
using UnityEngine;

public class Radiosoldier1 : MonoBehaviour
{
    private EnamyAI ai;
    public EnamyAI friend;
    public EnamyAI friend1;

    private int StandUpHash;
    private int pointingTriggerHash;
    private int pointingPlayerHash;
    private int thinkingOfPlayerHash;
    private Animator animControler;

    public EnamyBeAgresive[] toInform;

    bool once;
    bool once1;
    bool rotate;

    void Awake()
    {
        animControler = GetComponent<Animator>();
        StandUpHash = Animator.StringToHash("StandUp");
        pointingTriggerHash = Animator.StringToHash("Pointing");
        pointingPlayerHash = Animator.StringToHash("PointingPlayer");
        thinkingOfPlayerHash = Animator.StringToHash("ThinkingOfPlayer");
        ai = GetComponent<EnamyAI>();
    }

    void Update()
    {

        if (!once)
        {
            // once is set even when this soldier is dead, so the reaction is used up without
            // animating.
            if (ai.isHarmed || friend.isHarmed || friend1.isHarmed || !friend.isAlive)
            {
                if (ai.isAlive)
                {
                    animControler.SetTrigger(StandUpHash);
                    animControler.SetTrigger(pointingTriggerHash);
                }
                once = true;
            }
        }

        if (!once)
        {
            if (ai.seePlayer && Player.playerInfo.isOfficer)
            {
                if (ai.isAlive)
                {
                    animControler.SetTrigger(StandUpHash);
                    animControler.SetTrigger(pointingTriggerHash);
                }
                once = true;
            }
        }

        AnimatorStateInfo ActiveAnimation = animControler.GetCurrentAnimatorStateInfo(0);

        // States are matched by tagHash, so they need the PointingPlayer or ThinkingOfPlayer tag
        // in the animator. A normalizedTime of 0.5 is halfway through the state's first loop.
        if (once && !once1 && ActiveAnimation.tagHash == pointingPlayerHash &&
            ActiveAnimation.normalizedTime > 0.5f)
        {
            foreach (EnamyBeAgresive a in toInform)
                a.GoAgresiveImidietly();
            once1 = true;
        }


        if (!rotate)
        {
            if (ActiveAnimation.tagHash == pointingPlayerHash || ActiveAnimation.tagHash == thinkingOfPlayerHash)
            {
                rotate = true;
            }
        }

        if (rotate)
        {
            RotateYToPoint(Singles.Player.position);
        }
    }

    public void RotateYToPoint(Vector3 point)
    {
        Vector3 v = point - transform.position;
        v.y = 0;
        v.Normalize();
        float finalyrot, angle;
        finalyrot = Vector3.Angle(Vector3.forward, v);

        angle = Vector3.Angle(transform.forward, v);
        // Vector3.Angle is unsigned, 0 to 180, so the sign of v.x picks the side. A target along
        // +x gives +90, and one along -x gives -90.
        finalyrot *= Mathf.Sign(v.x); //sing it as -/+

        v = transform.eulerAngles;
        // Within half a degree the rotation snaps. Under 25 degrees it turns at a steady 300
        // degrees per second. Farther away, it closes 10 times deltaTime of the remaining gap each
        // frame.
        if (angle < 0.5f)
        {
            v.y = finalyrot;
            transform.eulerAngles = v;
            return;
        }

        if (angle < 25)
        {
            v.y = Mathf.MoveTowardsAngle(v.y, finalyrot, 300 * Time.deltaTime);
        }
        else
        {
            v.y = Mathf.LerpAngle(v.y, finalyrot, 10 * Time.deltaTime);
        }

        transform.eulerAngles = v;
    }
}

/*
 * Runs an enemy's cover-and-shoot loop as a numbered state machine held in action. The enemy peeks
 * after a random delay; if EnamyAI saw the player during the peek, it steps out, waits for the
 * animator's ready state, fires a burst through EnamyShooter, returns to cover and is teleported
 * back to positionToTeleport. Some steps advance through Invoke callbacks that raise action
 * themselves, while others poll the animator's state tag each frame. The first time the player
 * comes within MinDistanseSqr, the loop jumps to a quick retreat, teleports to endTeleport, sets
 * Ended and disables itself. If AgresiveOnEnd is set, it also enables the shooter.
 */
using UnityEngine;

public class EnamyWallCover : MonoBehaviour {


    /// <summary>
    /// Squared distance: 25 triggers the retreat when the player is within 5 units.
    /// </summary>
    public float MinDistanseSqr = 25;


    public Transform positionToTeleport;
    public Transform endTeleport;

    public bool Ended;
    public bool AgresiveOnEnd;

    Animator animator;
    int readyToShootHash = Animator.StringToHash("Ready");
    int buletsToShoot = 0;

    int patrolTrigerHash;
    int stateHash;
    
    public int stateInCover = 5070;
    public int stateOutCover = 5075;
    public int stateInCoverQuick = 5080;
    int peekTrigerHash;
    int inCoverTagHash;

    int peekTagHash = Animator.StringToHash("Peek");

    /// <summary>
    /// Step index of the Update switch (0 to 11); PeekCorner, OutOfCorner and the BackToCover
    /// methods advance it by one.
    /// </summary>
    public int action = 0;

    EnamyAI ai;
    EnamyShooter shooter;
    bool seePlayer;
    bool peekStarted;
    bool rot;
    /// <summary>
    /// Latches the close-range retreat so it fires only once; OnEnable does not reset it.
    /// </summary>
    bool once;
    float timeToFire;

	// Use this for initialization
	void Awake () {
        ai = GetComponent<EnamyAI>();
        shooter = GetComponent<EnamyShooter>();
        animator = GetComponent<Animator>();
        stateHash = Animator.StringToHash("State");
        patrolTrigerHash = Animator.StringToHash("Patrol");
        peekTrigerHash = Animator.StringToHash("Corner");
        inCoverTagHash = Animator.StringToHash("InCover");
    }

	// Update is called once per frame
	void Update () {
        if (!ai.isAlive) {
            return;
        }
        // CancelInvoke matters here. A pending PeekCorner or OutOfCorner would otherwise add one
        // more to action after the jump to 9, skipping the wait in step 10.
        if(!once && ai.lastDistanceToTargetSqr < MinDistanseSqr) {
            action = 9;
            once = true;
            CancelInvoke();
        }
		switch(action) {
            case 0: //Invoke PeekCorner
                // Scheduling and then moving to step 1 keeps the call from being queued again
                // every frame; PeekCorner itself moves on to step 2.
                Invoke("PeekCorner", Random.Range(1f,2f));
                action++;
                break;
            case 1: // Wait untill Peek
                break;
            case 2:// till Finished Peek
                // Step 2 ends when the peek animation finishes, and seePlayer then chooses between
                // stepping out (3) and peeking again (0).
                if (FinishPeek()) {
                    if (seePlayer) {
                        action++;
                    } else {
                        action = 0;
                    }
                }
                break;
            case 3:// Invoke OutOfCorner
                Invoke("OutOfCorner", Random.Range(1f,2f));
                action++;
                break;
            case 4:// Wait untill OutOfCorner
                break;
            case 5: // to till ready to shoot
                if (IsReadyToShoot()) {
                    // Sets the delay before the first shot once the ready pose is reached.
                    Reflex();
                    action++;
                }
                break;
            case 6: //ready to shoot to still wonna shoot(checkTime)
                if (!WonnaShoot()) {
                    action++;
                }
                break;
            case 7: // BackToCover
                // BackToCover raises action to 8 in the same frame, so this case runs only once.
                BackToCover();
                break;
            case 8: // until Teleport
                if (Teleported()) {
                    // Random.Range(1,10) returns 1 to 9, so values 1 to 3 give a one-in-three
                    // chance of peeking again. If the player was lost, it always peeks again.
                    if (Random.Range(1, 10) < 4 || !seePlayer) {
                        action = 0;
                    } else {
                        action = 3;
                    }
                    
                }
                break;
            case 9: // BackToCover Fast
                BackToCover2();

                break;
            case 10: // until Teleport
                if (TeleportedToEnd()) {
                    Ended = true;
                    action++;
                    enabled = false;
                    if (AgresiveOnEnd) {
                        shooter.enabled = true;
                    }
                }
                break;
            case 11: // You are owned
                break;
            
        }
        // rot is set on stepping out and cleared on teleport; while set, the yaw snaps toward the
        // player every frame.
        if (rot) {
            RotateYToPoint(Singles.Player.position);
        }

	}

    void PeekCorner() {
        action++;
        seePlayer = false;
        animator.SetInteger(stateHash, stateInCover);
        animator.SetTrigger(peekTrigerHash);

    }
    void OutOfCorner() {
        animator.SetInteger(stateHash, stateOutCover);
        action++;
        rot = true;
    }
    void BackToCover() {
        animator.SetInteger(stateHash, stateInCover);
        action++;
    }
    void BackToCover2() {
        animator.SetInteger(stateHash, stateInCoverQuick);
        action++;
    }
    /// <summary>
    /// Works in two phases: it first waits for a Peek-tagged state and then returns true once that
    /// state is left. Along the way it latches seePlayer if the AI spots the player at any point
    /// during the peek.
    /// </summary>
    bool FinishPeek() {
        if (ai.seePlayer) {
            seePlayer = true;
        }
        AnimatorStateInfo info = animator.GetCurrentAnimatorStateInfo(0);
        if(info.tagHash == peekTagHash) {
            peekStarted = true;
        }
        if (peekStarted && info.tagHash != peekTagHash) {
            peekStarted = false;
            return true;
        }
        return false;
    }
    bool IsReadyToShoot() {
        if(animator.GetCurrentAnimatorStateInfo(0).tagHash == readyToShootHash) {
            // The integer overload excludes the upper bound, so a burst is 5 to 9 shots.
            buletsToShoot = Random.Range(5, 10);
            return true;
        }
        return false;
    }
    /// <summary>
    /// Waits until the animator is in an InCover-tagged state before moving the enemy onto the
    /// cover point.
    /// </summary>
    bool Teleported() {
        if (animator.GetCurrentAnimatorStateInfo(0).tagHash == inCoverTagHash) {
            rot = false;
            transform.position = positionToTeleport.position;
            transform.rotation = positionToTeleport.rotation;
            return true;
        }
        return false;
    }
    bool TeleportedToEnd() {
        if (animator.GetCurrentAnimatorStateInfo(0).tagHash == inCoverTagHash) {
            rot = false;
            transform.position = endTeleport.position;
            transform.rotation = endTeleport.rotation;
            return true;
        }
        return false;
    }
    void Reflex() {
        timeToFire = Time.time + shooter.reflex.TargetSpotReflex;
    }
    /// <summary>
    /// Drops into cover with the normal in-cover state and jumps straight to the quick-retreat
    /// step.
    /// </summary>
    void PlayerToClose() {
        animator.SetInteger(stateHash, stateInCover);
        action = 9;
    }
    /// <summary>
    /// Returns true while shots remain, firing whenever timeToFire has passed and then spacing
    /// shots by the gun's FireRate. It returns false when the burst is spent or the player is not
    /// visible at firing time. The second case also clears seePlayer, so step 8 then goes back to
    /// peeking.
    /// </summary>
    bool WonnaShoot() {
        if (buletsToShoot > 0) {
            if (timeToFire < Time.time) {
                if (!ai.seePlayer) {
                    seePlayer = false;
                    return false;
                }
                shooter.FireBullet();
                timeToFire = Time.time + shooter.gunData.FireRate;
                buletsToShoot -= 1;
            }
            return true;
        }
        return false;
    }

    void OnEnable() {
        // A re-enable restarts the loop from the first peek and places the enemy back on the cover
        // point.
        action = 0;
        if (positionToTeleport != null) {
            transform.position = positionToTeleport.position;
            transform.rotation = positionToTeleport.rotation;
        }
        animator.SetTrigger(patrolTrigerHash);

        animator.SetInteger(stateHash, 5070);
    }
    private void LateUpdate() {
    }
    void RotateYToPoint(Vector3 point) {
        Vector3 delt = point - transform.position;
        delt.y = 0;     // reset the y coordinate
        // target yAngle
        float targetYAngle = Vector3.Angle(Vector3.forward, delt);
        // Vector3.Angle gives no direction, so the sign of x turns it into a left or right yaw.
        targetYAngle *= Mathf.Sign(delt.x);

        Vector3 newRotation = transform.eulerAngles;
        newRotation.y = targetYAngle;
        transform.eulerAngles = newRotation;
    }
}

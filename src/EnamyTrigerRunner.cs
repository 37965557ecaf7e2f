/*
 * Turns a character toward a fixed chain of waypoint positions, one after another. Awake caches
 * the Animator and copies each waypoint's position into an array, destroying the waypoint objects.
 * Because Unity runs Awake before OnEnable and OnEnable before Start, the Animator is ready when
 * OnEnable sets the state and the Run trigger, and Start then places the character on the first
 * waypoint. Each Update only changes rotation, aiming at the current point and advancing the index
 * once the character is close enough on the horizontal plane. After the last point it applies the
 * final waypoint's rotation, raises Finish and disables itself.
 */
using UnityEngine;

public class EnamyTrigerRunner : MonoBehaviour {

    /// <summary>
    /// Squared horizontal arrival radius: 0.0625 means within 0.25 units of the point.
    /// </summary>
    public float MinDistSqr = 0.0625f;
    public WayPoints wayPoints;

    int RunTriggerHash = Animator.StringToHash("Run");

    Animator animator;
    int patrolindex = 0;
    Vector3[] patrolPoints;

    public bool Finish;

    Vector3 initPosition;
    Quaternion initRotation;
    /// <summary>
    /// Ends up as the rotation of the last non-null waypoint, applied once the route is finished.
    /// </summary>
    Quaternion endRotation;


    int stateHash = Animator.StringToHash("State");

    public float rotationYSpeed = 600;
    public float lerpingYSpeed = 1;

    void InitPoints() {
        if (wayPoints != null && wayPoints.PatrolTransforms != null && wayPoints.PatrolTransforms.Length > 0) {

            initPosition = wayPoints.PatrolTransforms[0].position;
            initRotation = wayPoints.PatrolTransforms[0].rotation;

            patrolPoints = new Vector3[wayPoints.PatrolTransforms.Length];
            for (int x = 0; x < wayPoints.PatrolTransforms.Length; x++) {
                if (wayPoints.PatrolTransforms[x] != null) {
                    patrolPoints[x] = wayPoints.PatrolTransforms[x].position;
                    // Overwritten on every pass, so only the last non-null waypoint's rotation
                    // survives the loop.
                    endRotation = wayPoints.PatrolTransforms[x].rotation;
                    // The markers are destroyed once their positions are copied; a null entry
                    // leaves Vector3.zero in its slot.
                    Destroy(wayPoints.PatrolTransforms[x].gameObject);
                }
            }
        }
    }
    // Use this for initialization
    void Start () {
        transform.position = initPosition;
        transform.rotation = initRotation;
        // Index 0 is skipped because Start has just placed the character on that point.
        patrolindex++;
    }
    void OnEnable() {
        animator.SetInteger(stateHash, 5012);
        animator.SetTrigger(RunTriggerHash);
    }
    void Awake() {
        animator = GetComponent<Animator>();
        InitPoints();
    }
    void Update() {
        Run();
    }
    void Run() {
        if (patrolindex < patrolPoints.Length) {
            Vector3 dist = patrolPoints[patrolindex] - transform.position;
            // Height is dropped so that a vertical offset cannot stop arrival from being detected.
            dist.y = 0;
            RotateYToPoint(patrolPoints[patrolindex]);
            if (dist.sqrMagnitude < MinDistSqr) {
                patrolindex++;
            }
        } else {
            transform.rotation = endRotation;
            Finish = true;
            enabled = false;
        }
    }
    void RotateYToPoint(Vector3 point) {
        Vector3 delt = point - transform.position;
        // Measured before y is cleared, so this distance includes height; 2.25 is 1.5 units
        // squared.
        float sqrDist = delt.sqrMagnitude;
        delt.y = 0;     // reset the y coordinate;

        // target yAngle
        float targetYAngle = Vector3.Angle(Vector3.forward, delt);

        float deltAngle = Vector3.Angle(transform.forward, delt);

        // Vector3.Angle is unsigned (0 to 180), so the sign of x picks left or right; for delt
        // (-1,0,1) the angle 45 becomes -45.
        targetYAngle *= Mathf.Sign(delt.x);

        Vector3 newRotation = transform.eulerAngles;

        // Snaps straight to the target yaw when it is within half a degree or the point is within
        // 1.5 units.
        if (deltAngle < 0.5f || sqrDist < 2.25f) {
            newRotation.y = targetYAngle;
            transform.eulerAngles = newRotation;
            return;
        }

        // Below 5 degrees the turn runs at a fixed rate of rotationYSpeed degrees per second (600
        // at 60 fps is 10 per frame). Larger gaps ease in, closing a fraction
        // lerpingYSpeed*deltaTime each frame (about 1.6% at 60 fps).
        if (deltAngle < 5) {
            newRotation.y = Mathf.MoveTowardsAngle(newRotation.y, targetYAngle, rotationYSpeed * Time.deltaTime);
        } else {
            newRotation.y = Mathf.LerpAngle(newRotation.y, targetYAngle, lerpingYSpeed * Time.deltaTime);
        }

        transform.eulerAngles = newRotation;
    }

    /// <summary>
    /// Same yaw calculation as RotateYToPoint, but applied at once with no easing or distance
    /// check.
    /// </summary>
    void SetRotation(Vector3 point) {
        Vector3 delt = point - transform.position;
        delt.y = 0;     // reset the y coordinate
                        // target yAngle
        float targetYAngle = Vector3.Angle(Vector3.forward, delt);
        targetYAngle *= Mathf.Sign(delt.x);

        Vector3 newRotation = transform.eulerAngles;
        newRotation.y = targetYAngle;
        transform.eulerAngles = newRotation;
    }
}

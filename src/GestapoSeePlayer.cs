/*
 * Switches a patrolling enemy into combat and alerts others. When the player comes within 6 units
 * (36 squared) and no alarm is on, it changes the music once, and re-arms beyond about 12.2 units
 * (150 squared). Once the player is seen within 10 units, or the enemy is harmed or hears the
 * player, it swaps patrol for shooter and disables itself. Half a second later it tells every
 * ToInform entry to go aggressive.
 */
using UnityEngine;

public class GestapoSeePlayer : MonoBehaviour {

    EnamyAI ai;
    EnamyShooter shooter;
    EnamyPatrol patrol;

    bool once;

    public EnamyBeAgresive[] ToInform;
    void Awake() {
        ai = GetComponent<EnamyAI>();
        shooter = GetComponent<EnamyShooter>();
        patrol = GetComponent<EnamyPatrol>();
    }
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if(!once && ai.lastDistanceToTargetSqr < 36 && !AlarmTrigger.IsAlarmOn) {
            AmbientSound.ChangeMusic(2, 6, 0.5f);
            once = true;
        }
        if(once && ai.lastDistanceToTargetSqr > 150) {
            once = false;
        }
        if ((ai.seePlayer && ai.lastDistanceToTargetSqr < 100) || ai.isHarmed || ai.hearPlayer) {
            patrol.enabled = false;
            shooter.enabled = true;
            Invoke("Inform", 0.5f);
            enabled = false;
        }
	}
    void Inform() {
        if(ToInform != null) {
            foreach (EnamyBeAgresive agresive in ToInform) {
                // Unity's bool conversion skips empty or destroyed entries.
                if (agresive) {
                    agresive.GoAgresive();
                }
            }
        }
    }
}

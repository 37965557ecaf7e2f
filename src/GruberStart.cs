/*
 * Holds a character in a scripted intro until EnamyTrigerRunner takes over. It plays clip once
 * when the AI first sees the player. When a Gruber-tagged animator state nears its end, it enables
 * the runner and disables itself.
 */
using UnityEngine;

public class GruberStart : MonoBehaviour {

    Animator animator;
    int patrolTrigerHash;
    int stateHash;

    int gruberTagHash;
    public int state = 5050;
    public AudioClip clip;
    EnamyAI ai;

    EnamyTrigerRunner runner;

    bool spoke;

	// Use this for initialization
	void Awake () {

        animator = GetComponent<Animator>();
        stateHash = Animator.StringToHash("State");
        patrolTrigerHash = Animator.StringToHash("Patrol");
        gruberTagHash = Animator.StringToHash("Gruber");

        // Awake runs before OnEnable, so 5000 is replaced at once by state in OnEnable; only the
        // Patrol trigger lasts from here.
        animator.SetTrigger(patrolTrigerHash);
        animator.SetInteger(stateHash, 5000);

        ai = GetComponent<EnamyAI>();
        runner = GetComponent<EnamyTrigerRunner>();
    }

    // Update is called once per frame
    void Update () {
        if (ai.seePlayer && !spoke) {
            GetComponent<AudioSource>().clip = clip;
            GetComponent<AudioSource>().volume = MySettings.FxVolume;
            GetComponent<AudioSource>().Play();
            spoke = true;
        }
        AnimatorStateInfo info = animator.GetCurrentAnimatorStateInfo(0);
        // normalizedTime counts completed loops, so values above 0.99 mean the Gruber state has
        // almost finished its first play.
        if(info.tagHash == gruberTagHash && info.normalizedTime > 0.99) {
            runner.enabled = true;
            enabled = false;
        }
    }
    void OnEnable() {
        animator.SetInteger(stateHash, state);
    }
}

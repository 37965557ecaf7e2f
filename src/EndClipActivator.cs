/*
 * Each frame it checks the base-layer animator state, and once that state carries either tag it
 * marks the EnamyAI dead, activates ToActivate and deactivates its own GameObject.
 */
using UnityEngine;

public class EndClipActivator : MonoBehaviour {

    int pointingTriggerHash;
    int thinkingTriggerHash;

    Animator animControler;

    public GameObject ToActivate;

    // Use this for initialization
    void Awake () {
        animControler = GetComponent<Animator>();
        thinkingTriggerHash = Animator.StringToHash("ThinkingOfPlayer");
        pointingTriggerHash = Animator.StringToHash("PointingPlayer");
    }
	
	// Update is called once per frame
	void Update () {
        AnimatorStateInfo animInfo = animControler.GetCurrentAnimatorStateInfo(0);
        if (animInfo.tagHash == thinkingTriggerHash || animInfo.tagHash == pointingTriggerHash) {
            GetComponent<EnamyAI>().isAlive = false;
            ToActivate.SetActive(true);
            // Deactivating the object stops Update, so the swap happens a single time.
            gameObject.SetActive(false);
        }
    }
}

/*
 * Pushes the public state and fireReload values into the Animator's "state" and "FireReload"
 * integers every frame.
 */
using UnityEngine;

public class setAnimatordata : MonoBehaviour {

    private Animator anim;

    public int state;
    public int fireReload;
    int stateHash, fireHash;

	void Start ()
    {
        anim = gameObject.GetComponent<Animator>();
        // The hashes are computed once here, so Update avoids string lookups.
        stateHash = Animator.StringToHash("state");
        fireHash = Animator.StringToHash("FireReload");
	}
	
	// Update is called once per frame
	void Update ()
    {
        anim.SetInteger(stateHash, state); 
        anim.SetInteger (fireHash, fireReload);	
	}
}

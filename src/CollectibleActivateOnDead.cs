/*
 * Watches one soldier each frame; when it dies, the Pointer follows the body, the given
 * collectable component is enabled, and this watcher disables itself so it runs only once.
 */
using UnityEngine;

public class CollectibleActivateOnDead : MonoBehaviour {

	public EnamyAI soldier;
	public CollectableItem toactive;
	public Pointer pointer;

	void Start () {
	}
	
	void Update () {
		if(!soldier.isAlive){
			pointer.Follow = soldier.gameObject;
			toactive.enabled= true;
			// Disabling stops Update, so the pointer and the collectable are not set again on
			// later frames.
			this.enabled = false;
		}
	}
}

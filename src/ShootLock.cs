/*
 * A lock that can be shot. A bullet hit opens the door and locker animations, shows an effect,
 * plays two delayed sounds and removes the lock.
 */
using UnityEngine;

public class ShootLock : MonoBehaviour, IBullet {
    [SerializeField]
    Animation animationDoor, animationLocker;
    [SerializeField]
    GameObject blocker, fx;
    [SerializeField]
    AudioSource asource, rico;

	void Start ()
    {
        // The layer and tag are set here, presumably so the lock gets picked up by the same hit
        // handling as body parts.
        gameObject.layer = LayerMask.NameToLayer("BodyParts");
        tag = "SO"; 
	}

    public void HitByBullet(ref RaycastHit hit)
    {
        animationDoor.Play();
        animationLocker.Play();
        fx.SetActive(true);
        asource.PlayDelayed(0.35f);
        rico.PlayDelayed(0.25f);
        // Deactivating the lock means it can be hit only once.
        gameObject.SetActive(false); 
    }


	void Update () {
	
	}
}

/*
 * Runs a one-time door sequence when the player, or an object tagged as the player's additional
 * trigger, enters this trigger. The door animation and the delayed sounds start, and the hinge is
 * killed. Three seconds later the animator and this object are switched off.
 */
using System.Collections;
using UnityEngine;

public class BlockDoor : MonoBehaviour {

	bool once;
	[SerializeField]
	OpenDoorHinge door;
	[SerializeField]
	Animator doorAnim;
	[SerializeField]
	GameObject unter;
	[SerializeField]
	AudioSource doorAudio;
	[SerializeField]
	AudioSource unterAudio;
	[SerializeField]
	GameObject collObj;

	IEnumerator BDoor()
	{
		yield return null;
		doorAnim.enabled=true;
		doorAnim.Play("Door");
		unter.SetActive(true);
		unterAudio.PlayDelayed(0.3f);
		doorAudio.PlayDelayed(1.0f);
		door.Kill();
		collObj.SetActive(true);
		yield return new WaitForSeconds(3);
		doorAnim.enabled=false;
		this.gameObject.SetActive(false);
	}

	void Awake()
	{
		gameObject.layer = LayerMask.NameToLayer (Layers.CulingTrigers);
	}

	void OnTriggerEnter(UnityEngine.Collider other) 
	{
		if (once)
			return;

		if (other.tag != "Player" && other.tag != "PlayersAditionalTriger")
			return;

		once = true;
		StartCoroutine(BDoor());
	}
}

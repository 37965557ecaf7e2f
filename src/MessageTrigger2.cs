/*
 * Shows the PlanAttack message on the player's first entry without an alarm, then deactivates
 * itself. Entries during an alarm leave it armed.
 */
using UnityEngine;

public class MessageTrigger2 : MonoBehaviour {

	bool once;

	void Awake()
	{
		gameObject.layer = LayerMask.NameToLayer (Layers.CulingTrigers);
	}

	void OnTriggerEnter(UnityEngine.Collider other) 
	{
		if (once) return;

		if (!other.CompareTag ("Player")) return;
		if (AlarmTrigger.IsAlarmOn) return;

		once =true;
		MessageLabel.ShowMessage(TextsAndMessages.PlanAttack,true);
		gameObject.SetActive(false);
	}
}

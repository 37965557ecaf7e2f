/*
 * Removes this trigger once the player is inside it while the alarm is on. Entering deactivates
 * it, and staying destroys it.
 */
using UnityEngine;

public class MessageTrigger1 : MonoBehaviour 
{

	void OnTriggerStay(UnityEngine.Collider other) 
	{
		if (other.tag != "Player" || !AlarmTrigger.IsAlarmOn)
			return;

		Destroy(gameObject);
	}

	void OnTriggerEnter(UnityEngine.Collider other) 
	{
		if (other.tag != "Player")
			return;
		if (AlarmTrigger.IsAlarmOn)
			gameObject.SetActive(false);
	}

}

/*
 * On player entry, sets the assigned counter's StopClock to 5, then deactivates itself.
 */
using UnityEngine;

public class TriggerTimeAdd : MonoBehaviour 
{
	public misionFailCounter counter;
	void OnTriggerEnter(Collider other)
	{
		if(other.tag != "Player" && other.tag != "PlayersAditionalTriger")
			return;

		if(counter != null)
			counter.StopClock = 5;

		gameObject.SetActive(false);
	}
}

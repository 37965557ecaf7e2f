/*
 * Lets objects tagged EnamySoldier open a closed door through its Command when they enter the
 * trigger, retrying while inside if the door is unlocked.
 */
using UnityEngine;

public class OpenDoorEnamySoldier : MonoBehaviour {

	public OpenDoor door;

	void OnTriggerEnter(Collider other) 
	{
		if (other.tag == "EnamySoldier" && !door.doorOpened) {
			{
				door.Command ();
				if(door.doorOpened) door.AddToClock ();
			}
		}
	}

	void OnTriggerStay(Collider other) 
	{
		if (other.tag == "EnamySoldier" && !door.doorOpened && !door.DoorLocked) {
			door.Command ();
		}
	}
	
}

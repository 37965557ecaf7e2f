/*
 * Key pickup that sets DoorLocked to false on each door in DoorsToUnlock, then unregisters and
 * hides itself.
 */
using UnityEngine;

public class CollectibleUnlockDoors : CollectableItem {
	public OpenDoorHinge[] DoorsToUnlock;

public override void Command(){
	foreach(OpenDoorHinge op in DoorsToUnlock){
		if(op){
			op.DoorLocked = false;
		}
		// This call sits inside the loop, so it runs once per array entry, null entries included.
		MessageLabel.ShowMessage( TextsAndMessages.KeyTaken, true);
	}
	Kill();
	gameObject.SetActive(false);
}

public override bool AditionalCondition(){
	return true;
}

}

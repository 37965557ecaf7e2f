/*
 * Safe interaction: while Locked, each use shows the no-combination message and notifies
 * LockMassage with SafeLocked, and the command stays available; once unlocked, a use only
 * unregisters the item.
 */
using UnityEngine;

public class CollectableOpenSafe : CollectableItem {

public bool Locked;
[SerializeField]
private GameObject LockMassage;

public override void Start(){
	base.Start();
	CommName = TextsAndMessages.OpenSafe;
	if(label != null) label.text = CommName;
}

public override void Command(){
	if(Locked){
		MessageLabel.ShowMessage( TextsAndMessages.NoCombination, true);
		if(LockMassage){
			LockMassage.SendMessage("SafeLocked");
		}
	}else{
		// The object stays active here, unlike most other pickups.
		Kill();
	}
}

public override bool AditionalCondition(){
	return true;
}
}

/*
 * Sets the shared flag ID to true once; it is offered only while that flag is still false.
 */
using UnityEngine;

public class CollectableSetID : CollectableItem {
	
	public int ID;
	
public override void Command(){
	IDBools.SetBool(ID, true);
	Kill();
}

public override bool AditionalCondition(){
	return !IDBools.GetBool(ID);
}

}

/*
 * Behaves like the ID flag pickup, but its caption is chosen in the inspector from two texts.
 */
using UnityEngine;

public class CollectableSetID2 : CollectableItem {
	
	public int ID;
	
	enum Texts{
		ReadDocs, other
	}
	[SerializeField]
	private Texts text;

	public override void Start(){
		base.Start();
		string str = string.Empty;
		// ReadDocs shows the read-documents caption, and other shows the key-taken text.
		switch(text){
			case Texts.ReadDocs:      str = TextsAndMessages.ReadDocs; break;
			case Texts.other:         str = TextsAndMessages.KeyTaken; break;
		}
		// Assigned after base.Start, so the first UpdateComm call saw the inspector value of
		// CommName.
		CommName = str;
		if(label != null) label.text = CommName;
	}
	
public override void Command(){
	IDBools.SetBool(ID, true);
	Kill();
}

public override bool AditionalCondition(){
	return !IDBools.GetBool(ID);
}

}

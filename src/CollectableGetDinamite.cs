/*
 * Offers a one-time dynamite pickup: taking it sets the player's dynamite flag, shows a message,
 * unregisters the command and hides the object.
 */
using UnityEngine;

public class CollectableGetDinamite : CollectableItem {


public override void Command(){
	Player.playerInfo.hasDynamite = true;
	MessageLabel.ShowMessage( TextsAndMessages.BombTaken, true);
	Kill();
	gameObject.SetActive( false);
}

public override bool AditionalCondition(){
	return !Player.playerInfo.hasDynamite;
}
	
/// <summary>
/// The label text is set here because base.Start has already run UpdateComm with the inspector
/// value of CommName.
/// </summary>
public override void Start(){
	base.Start();
	CommName = TextsAndMessages.GetDynamite;
	if(label != null) label.text = CommName;
}
}

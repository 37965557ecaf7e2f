/*
 * Restores Health points to the player and is offered only while the player's health is below the
 * maximum.
 */
using UnityEngine;

public class CollectableHealth : CollectableItem {
	
	public int Health = 61;

public override void Command(){
	

	// For example, at 80 of 100 health the default 61 gives 141, which is clamped to 100.
	Player.playerInfo.Health = Mathf.Clamp( Player.playerInfo.Health + Health, 0f, Player.playerInfo.MaxHealth);
	gameObject.SetActive( false);

}

public override bool AditionalCondition(){

	return Player.playerInfo.Health < Player.playerInfo.MaxHealth;
}

}

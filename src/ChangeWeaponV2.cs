using UnityEngine;

// The weapon slots window: a slot's click selects its weapon when the player may change weapon.
public class ChangeWeaponV2 : MonoBehaviour {
	public void WeaponChange(int slot) {
		if (!Player.playerInfo.canPlayerChangeWeapon)
			return;
		PlayerClass.WeaponSelectSlot(slot);
	}
}

using UnityEngine;

// The empty hand: the slot the player holds when no weapon is drawn.
public class WeaponEmpty : Weapon {
	public override Guns GetGun() {
		return Guns.Empty;
	}
}

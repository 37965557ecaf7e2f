/*
 * Weapon pickup. It fetches the weapon for gun from WeaponHolster and adds it, or, if the player
 * already has a weapon of that gun type, drops the old one and replaces it. The dropped copy is a
 * new pickup that carries the old weapon's ammo. Any CollectableAmmo on this object then loads the
 * new weapon.
 */
using UnityEngine;

public class CollectibleWeapon : CollectableItem {
	
	public Guns gun;
	

public override void Command(){

	CollectableAmmo ammoScript;
	IWeapon newWeapon = WeaponHolster.GetWeapon(gun);
	// -1 means no weapon of this gun type is in the player's slots.
	int gunIndex = PlayerClass.WeaponHavePlayerWeaponType(newWeapon.GetGunType());

	if(gunIndex == -1){
		PlayerClass.WeaponAdd(newWeapon);
	}else{
		//czy zostawic bron
		GameObject obj =  (GameObject)Instantiate(PlayerClass.weaponSlots[gunIndex].GetPrefab(),
														Singles.PlayerHand.position,Quaternion.identity);
		// The dropped prefab must have CollectibleWeapon and CollectableAmmo components, and both
		// are enabled explicitly.
		obj.GetComponent<CollectibleWeapon>().enabled= true;
		ammoScript = obj.GetComponent<CollectableAmmo>();
		ammoScript.enabled= true;
		ammoScript.ammoType = PlayerClass.weaponSlots[gunIndex].GetAmmoType();
		ammoScript.ammo = PlayerClass.weaponSlots[gunIndex].GetAmmo();
		// The old ammo moves to the dropped pickup and the slot is zeroed before it is replaced.
		PlayerClass.weaponSlots[gunIndex].SetAmmo(0);
		
		PlayerClass.WeaponReplace(gunIndex,newWeapon);
	}

	ammoScript = gameObject.GetComponent<CollectableAmmo>();
	//dodajemy amunicje
	if(ammoScript != null){
		newWeapon.SetAmmo(ammoScript.ammo);
		// The ammo component is killed so it is not offered as a separate pickup.
		ammoScript.Kill();
	}
	Kill();
	gameObject.SetActive(false);
}

public override bool AditionalCondition(){
	// This test matches the exact gun, while Command matches by gun type, so a different gun of an
	// owned type is still offered and causes a swap.
	if(PlayerClass.WeaponHavePlayerWeapon(gun) == -1){
		return true;
	}
	return false;
}
}

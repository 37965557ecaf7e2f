/*
 * Implemented by Weapon; PlayerClass and HolsterInCower switch and hide slots through it.
 */
using UnityEngine;

public interface IWeapon {
	Guns GetGun();
	int GetGunType();
	AmmoType GetAmmoType();
	int GetAmmo();
	void SetAmmo(int ammo);
	GameObject GetPrefab();
	string GetSpriteName();
	GameObject GetGameObject();
	void DisableWeapon();
	void CancelHideWeapon();
}

using System.Collections.Generic;
using UnityEngine;

// What the player carries: the weapon slots, the active one and the ammunition of each type.
public static class PlayerClass {
	public static List<IWeapon> weaponSlots = new List<IWeapon>();
	public static int ActiveWeapon;

	public static int ammo792mm;
	public static int ammo9mm;
	public static int ammo45ACP;
	public static int ammoParabellum;
	public static int ammoSyringe;

	/// <summary>
	/// The next weapon brought in comes twice as fast.
	/// </summary>
	public static bool PullQuickly;
	public static int Mission01Progrss;

	public delegate void PlayerHited();
	public static PlayerHited PlayerWasHit;

	/// <summary>
	/// Adds ammunition of the given type; false when the type takes none.
	/// </summary>
	public static bool SetAmmo(AmmoType type, int ammo) {
		switch (type) {
		case AmmoType.ammo792mm:
			ammo792mm += ammo;
			return true;
		case AmmoType.ammo9mm:
			ammo9mm += ammo;
			return true;
		case AmmoType.ammo45ACP:
			ammo45ACP += ammo;
			return true;
		case AmmoType.ammoParabellum:
			ammoParabellum += ammo;
			return true;
		case AmmoType.siringe:
			ammoSyringe += ammo;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Puts the weapon away: the empty hand is held.
	/// </summary>
	public static void WeapoDeselect() {
		int empty = WeaponHavePlayerWeapon(Guns.Empty);
		if (empty != -1)
			WeaponSelectSlot(empty);
	}

	/// <summary>
	/// The active weapon is put away and the slot's weapon brought in after it.
	/// </summary>
	public static void WeaponSelectSlot(int slot) {
		if (slot == ActiveWeapon || slot < 0 || slot >= weaponSlots.Count)
			return;
		IWeapon old = weaponSlots[ActiveWeapon];
		ActiveWeapon = slot;
		GameObject next = weaponSlots[slot].GetGameObject();
		AnimateWeapon anim = old.GetGameObject().GetComponent<AnimateWeapon>();
		if (old.GetGameObject().activeSelf && anim) {
			anim.SetWeaponToActivate(next);
			old.DisableWeapon();
		} else {
			old.GetGameObject().SetActive(false);
			next.SetActive(true);
		}
	}

	public static void WeaponAdd(IWeapon weapon) {
		WeaponAddQuaietly(weapon);
		WeaponSelectSlot(weaponSlots.Count - 1);
	}

	public static void WeaponAddQuaietly(IWeapon weapon) {
		weaponSlots.Add(weapon);
	}

	public static void WeaponReplace(int slot, IWeapon weapon) {
		IWeapon old = weaponSlots[slot];
		weaponSlots[slot] = weapon;
		if (slot == ActiveWeapon) {
			old.GetGameObject().SetActive(false);
			weapon.GetGameObject().SetActive(true);
		}
	}

	/// <summary>
	/// The slot holding the gun, or -1.
	/// </summary>
	public static int WeaponHavePlayerWeapon(Guns gun) {
		for (int i = 0; i < weaponSlots.Count; i++) {
			if (weaponSlots[i].GetGun() == gun)
				return i;
		}
		return -1;
	}

	/// <summary>
	/// The slot holding a weapon of the gun type, or -1.
	/// </summary>
	public static int WeaponHavePlayerWeaponType(int gunType) {
		for (int i = 0; i < weaponSlots.Count; i++) {
			if (weaponSlots[i].GetGunType() == gunType)
				return i;
		}
		return -1;
	}
}

using UnityEngine;

// Holds every weapon the player can carry, as its children; only the active slot's one shows.
public class WeaponHolster : MonoBehaviour {
	static WeaponHolster instance;
	Weapon[] weapons;

	void Awake() {
		instance = this;
		weapons = GetComponentsInChildren<Weapon>(true);
	}

	void OnDestroy() {
		instance = null;
	}

	public static IWeapon GetWeapon(Guns gun) {
		foreach (Weapon w in instance.weapons) {
			if (w.GetGun() == gun)
				return w;
		}
		return null;
	}

	public static void UpdateHolster() {
		IWeapon active = null;
		if (PlayerClass.ActiveWeapon < PlayerClass.weaponSlots.Count)
			active = PlayerClass.weaponSlots[PlayerClass.ActiveWeapon];
		foreach (Weapon w in instance.weapons) {
			w.gameObject.SetActive(w == (Object)active);
		}
	}
}

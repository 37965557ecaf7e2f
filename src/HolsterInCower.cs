using UnityEngine;

// Puts the active weapon away while the player leans out of a corner, and brings it back.
public static class HolsterInCower {
	static bool hidden;

	static IWeapon Active {
		get { return PlayerClass.weaponSlots[PlayerClass.ActiveWeapon]; }
	}

	/// <summary>
	/// True once the weapon is shown again and brought in far enough to fire.
	/// </summary>
	public static bool isReady {
		get { return !hidden && Time.time >= ((Weapon)Active).timeToFire; }
	}

	public static void HideWeapon() {
		hidden = true;
		Active.DisableWeapon();
	}

	public static void ShowWeapon() {
		if (!hidden)
			return;
		hidden = false;
		Active.CancelHideWeapon();
		Active.GetGameObject().SetActive(true);
	}
}

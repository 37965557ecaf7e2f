using UnityEngine;

// One weapon of the player's holster: what it is, the rounds in it, its pickup prefab and icon.
// It hides and comes back through its AnimateWeapon.
public class Weapon : MonoBehaviour, IWeapon {
	[SerializeField]
	protected Guns gun;
	[SerializeField]
	int gunType; // 0 = dagger; 1 = standardPistol; 2 = specialPistol; 3 = standardSMG; 4 = specialSMG;
	[SerializeField]
	AmmoType ammoType;
	[SerializeField]
	int ammo;
	[SerializeField]
	GameObject prefab;
	[SerializeField]
	string spriteName;

	public AudioClip SoundReady;
	public AudioClip SoundReload;

	/// <summary>
	/// The time from which the weapon may fire (set while it is brought in or put away).
	/// </summary>
	public float timeToFire;

	public virtual Guns GetGun() {
		return gun;
	}

	public int GetGunType() {
		return gunType;
	}

	public AmmoType GetAmmoType() {
		return ammoType;
	}

	public int GetAmmo() {
		return ammo;
	}

	public void SetAmmo(int ammo) {
		this.ammo = ammo;
	}

	public GameObject GetPrefab() {
		return prefab;
	}

	public string GetSpriteName() {
		return spriteName;
	}

	public GameObject GetGameObject() {
		return gameObject;
	}

	public void SetTimeToFire(float delay) {
		timeToFire = Time.time + delay;
	}

	public void DisableWeapon() {
		GetComponent<AnimateWeapon>().HideWeapon();
	}

	public void CancelHideWeapon() {
		GetComponent<AnimateWeapon>().CancelHideWeapon();
	}
}

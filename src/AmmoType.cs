/// <summary>
/// Ammunition kinds; the empty hand weapon is set to NoAmmo.
/// </summary>
public enum AmmoType {
	NoAmmo,
	ammo792mm,
	ammo9mm,
	ammo45ACP,
	ammoParabellum,
	siringe
}

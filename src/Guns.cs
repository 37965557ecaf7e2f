/// <summary>
/// Weapon identities; Empty is the bare hand, which WeaponEmpty always reports.
/// </summary>
public enum Guns {
	Empty,
	luger,
	Mp40,
	mp44
}

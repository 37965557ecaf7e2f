/*
 * Loads a preset loadout into the static player state. Non-null weapon slots are copied in order
 * into PlayerClass.weaponSlots, the active index is clamped to that list, the holster is
 * refreshed, and then each ammo count is overwritten.
 */
using UnityEngine;

public class Action_Ammo : MonoBehaviour, IAction {
    public Weapon[] weaponSlots;
    public int ActiveWeapon;

    public int ammo792mm = 0;
    public int ammo9mm = 0;
    public int ammo45ACP = 0;
    public int ammoParabellum = 0;
    public int ammoSyringe = 0;

    public void Action() {
        PlayerClass.weaponSlots.Clear();
        for (int i = 0; i < weaponSlots.Length; i++) {
            if (weaponSlots[i] != null) {
                PlayerClass.weaponSlots.Add(weaponSlots[i]);
            }
        }

        // For example, slots {A, null, B} with ActiveWeapon 5 give a two-entry list, so the index
        // clamps to 1.
        ActiveWeapon = Mathf.Clamp(ActiveWeapon, 0, PlayerClass.weaponSlots.Count - 1);
        PlayerClass.ActiveWeapon = ActiveWeapon;
        WeaponHolster.UpdateHolster();
        PlayerClass.ammo792mm = ammo792mm;
        PlayerClass.ammo9mm = ammo9mm;
        PlayerClass.ammo45ACP = ammo45ACP;
        PlayerClass.ammoParabellum = ammoParabellum;
        PlayerClass.ammoSyringe = ammoSyringe;
    }
}

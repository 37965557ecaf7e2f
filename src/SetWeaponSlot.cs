/*
 * Shows one carried weapon's icon as a selectable slot and forwards a click on it to the shared
 * ChangeWeaponV2, passing this slot's index, so that weapon is chosen.
 */
using UnityEngine;
using System;

public class SetWeaponSlot : MonoBehaviour {
	[SerializeField] private int slotNumber; // 0 = dagger; 1 = standardPistol; 2 = specialPistol; 3 = standardSMG; 4 = specialSMG; 

	private UISprite sprite;
	[SerializeField] private ChangeWeaponV2 parent;

	void Awake () {
		sprite = this.GetComponent<UISprite> ();
	}
	
	void OnEnable () {
		if (slotNumber == -1) return; // only the prev.png and only.png and next.png sprites should have this.

		// The icon is refreshed on every enable; an index past the carried list or an empty entry
		// hides the slot instead.
		if (PlayerClass.weaponSlots.Count <= slotNumber || PlayerClass.weaponSlots [slotNumber] == null) {
			this.gameObject.SetActive (false);
		} else {
			sprite.spriteName = PlayerClass.weaponSlots [slotNumber].GetSpriteName();
			this.gameObject.SetActive (true);
		}
	}

	void OnClick() {
		parent.WeaponChange (slotNumber);
	}
}

/*
 * Previews the weapon one step after or before the active one, wrapping at the ends of the carried
 * list.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetWeaponSprite : MonoBehaviour {
	private UISprite sprite;
	public int NextPrev; // next = 1; prev = -1;

	void Awake () {
		sprite = this.GetComponent<UISprite> ();
	}
	
	void OnEnable () {
		int nextweapon = PlayerClass.ActiveWeapon + NextPrev;
		// E.g. with 3 slots: active 2 plus next gives 3, wrapping to 0; active 0 plus prev gives
		// -1, wrapping to 2.
		if (nextweapon > PlayerClass.weaponSlots.Count-1) nextweapon = 0;
		if (nextweapon < 0) nextweapon = PlayerClass.weaponSlots.Count-1;

		sprite.spriteName = PlayerClass.weaponSlots[nextweapon].GetSpriteName ();
	}
}

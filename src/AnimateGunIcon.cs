/*
 * While the wipe zone is held, blanks the weapon icon and ammo labels and shows the next weapon
 * slot on the left sprite and the previous one on the right, both wrapping around. On release it
 * restores the active weapon's icon and hides both sprites.
 */
using UnityEngine;

public class AnimateGunIcon : MonoBehaviour {
	private UIWipeZone zone;	
	public UISprite left;
	public UISprite right;
	public UISprite icon;
	public UILabel ammo;
	public UILabel totalAmmo;

	// Use this for initialization
	void Start () {
		zone = GetComponent<UIWipeZone>();
		icon = GetComponent<UISprite>();
	}
	
	/// <summary>
	/// Makes each change run once per press rather than every frame.
	/// </summary>
	bool actived = false;
	// Update is called once per frame
	void Update () {
		if (zone.isHold && actived == false) {
			icon.spriteName = "NULL_Icon";
			ammo.text = " ";
			totalAmmo.text = " ";

			{
				// For example, with three slots and ActiveWeapon 2, this wraps to slot 0.
				int next = PlayerClass.ActiveWeapon + 1;
				if (next >= PlayerClass.weaponSlots.Count) {
					next = 0;
				}
				left.spriteName = PlayerClass.weaponSlots[next].GetSpriteName();
				left.gameObject.SetActive(true);
			}

			{
				int next = PlayerClass.ActiveWeapon - 1;
				if (next < 0) {
					next = PlayerClass.weaponSlots.Count - 1;
				}
				right.spriteName = PlayerClass.weaponSlots[next].GetSpriteName();
				right.gameObject.SetActive(true);
			}
			actived = true;
		}
		if (zone.isHold == false && actived) {
			icon.spriteName = PlayerClass.weaponSlots[PlayerClass.ActiveWeapon].GetSpriteName();
			left.gameObject.SetActive(false);
			right.gameObject.SetActive(false);
			actived = false;
		}
	}
}

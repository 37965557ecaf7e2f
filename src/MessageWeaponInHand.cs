/*
 * Shows the WeaponInHand message once the player enters holding something other than an empty
 * hand, then destroys itself.
 */
using UnityEngine;

public class MessageWeaponInHand : MonoBehaviour 
{
void OnTriggerEnter(UnityEngine.Collider other) 
{
		if (other.tag != "Player")
			return;		

		if (PlayerClass.weaponSlots[PlayerClass.ActiveWeapon].GetGun()==Guns.Empty)
			return;

		MessageLabel.ShowMessage(TextsAndMessages.WeaponInHand, true);
		Destroy(gameObject);
}

}

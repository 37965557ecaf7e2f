/*
 * Shows Text once the player enters holding something other than an empty hand, then destroys
 * itself.
 */
using UnityEngine;

public class WeaponInHand : MonoBehaviour 
{

public string Text = "Mac";

void OnTriggerEnter(UnityEngine.Collider other) 
{
		if (other.tag != "Player")
			return;		

		if (PlayerClass.weaponSlots[PlayerClass.ActiveWeapon].GetGun()==Guns.Empty)
			return;

		MessageLabel.ShowMessage(Text,true);
		Destroy(gameObject);
}

}

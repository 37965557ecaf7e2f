/*
 * An ammo pickup whose prompt names its ammo type; on use it hands its count to the player and
 * then retires itself.
 */
using UnityEngine;

public class CollectableAmmo : CollectableItem
{
	public AmmoType ammoType;
	public int ammo = 25;
	[SerializeField]
	GameObject sendMessageTo;
	[SerializeField]
	string message;

	public override void Start ()
	{
		base.Start ();
		string line = TextsAndMessages.TakeAmmo;
		switch (ammoType)
		{
		case AmmoType.NoAmmo:
			line += TextsAndMessages.AmmoNoAmmo;
			break;
		case AmmoType.ammo792mm:
			line += TextsAndMessages.Ammo792mm;
			break;
		case AmmoType.ammo9mm:
			line += TextsAndMessages.Ammo9mm;
			break;
		case AmmoType.ammoParabellum:
			line += TextsAndMessages.AmmoParab;
			break;
		case AmmoType.ammo45ACP:
			line += TextsAndMessages.Ammo45ACP;
			break;
		case AmmoType.siringe:
			line += TextsAndMessages.AmmoSiringe;
			break;
		}
		CommName = line;
		if (label != null)
		{
			label.text = CommName;
		}
	}

	public override void Command ()
	{
		// The ammo is taken only if the player accepts it. Zeroing ammo makes AditionalCondition
		// false, so the same pickup cannot be collected twice.
		if (PlayerClass.SetAmmo (ammoType, ammo))
		{
			ammo = 0;
			MessageLabel.ShowMessage (TextsAndMessages.AmmoTaken, true);
			if (sendMessageTo)
			{
				sendMessageTo.SendMessage (message);
			}

			Kill ();
			// Objects that also carry a weapon pickup stay active so that the weapon can still be
			// collected.
			if (GetComponent<CollectibleWeapon> () == null)
			{
				gameObject.SetActive (false);
			}
		}
	}

	public override bool AditionalCondition ()
	{
		if (ammo > 0)
		{
			return true;
		}
		return false;
	}
}

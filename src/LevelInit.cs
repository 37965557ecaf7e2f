/*
 * Holds level loadout data set in the Inspector: the empty hand, the weapon slots, the active slot
 * and the ammo counts. It has no behaviour.
 */
using UnityEngine;

public class LevelInit : MonoBehaviour 
{

	public WeaponEmpty EmptyHand;
	public Weapon[] weaponSlots;
	public int ActiveWeapon;
	public int ammo792mm;
	public int ammo9mm;
	public int ammo45ACP;
	public int ammoParabellum;
	public int ammoSyringe;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	void Awake()
	{

	}

}

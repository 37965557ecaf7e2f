/*
 * Serializable record of the player's start state: weapon slots, spawn transform, active weapon
 * index, ammo counts per type and flags.
 */
using UnityEngine;

[System.Serializable]
public class InitData : object
{
	public WeaponEmpty EmptyHand;
	public Weapon[] weaponSlots;
	public Transform spownPoint;
	public int ActiveWeapon;
	public int ammo792mm;
	public int ammo9mm;
	public int ammo45ACP;
	public int ammoParabellum;
	public int ammoSyringe;
	public bool PlayerIsRun;
	public bool PlayerIsWermaht;
	public bool PlayerIsOfficer;
}

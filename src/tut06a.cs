/*
 * Introduces the first kill. After placing the player and topping up Parabellum ammo, the
 * coroutine waits for Ok to close the window. It then activates the pointer and the Unteroffizier
 * and polls its isAlive flag each frame. When the flag turns false, the lesson increments
 * TutorialManager.TutorialNumber and deactivates this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tut06a : MonoBehaviour
{

	public GameObject poiter;
	public EnamyAI unterOfficer;
    [SerializeField]
    private GameObject window;
    private bool ok;

    private void Start ()
	{
		Player.playerComponents.playerTrans.position = transform.position;
		Player.playerComponents.playerTrans.rotation = transform.rotation;
		Player.playerComponents.headTrans.localRotation = Quaternion.identity;
		StartCoroutine (this.Routine ());
	}

	private IEnumerator Routine ()
	{
		Player.LookON ();
		Player.MotorON ();
		yield return new WaitForSeconds (1.5f);
		// Ammo is topped up only once here, before the fight, by passing the shortfall below 12;
		// for example, 4 rounds left gives 8.
		if (PlayerClass.ammoParabellum < 12) {
			PlayerClass.SetAmmo (AmmoType.ammoParabellum, 12 - PlayerClass.ammoParabellum);
		}
		Player.playerInfo.canPlayerChangeWeapon = true;
        window.SetActive(true);
        while (!ok) {
            yield return null;
        }
        yield return new WaitForSeconds (0.5f);
		this.poiter.SetActive (true);
		this.unterOfficer.gameObject.SetActive (true);
		MessageLabel.ShowMessage ("Kill Unteroffizier.", false);
		while (this.unterOfficer.isAlive) {
			yield return null;
		}
		yield return new WaitForSeconds (1f);
		MessageLabel.ShowMessage ("Outstanding.", true);
		TutorialManager.TutorialNumber++;
		gameObject.SetActive (false);
	}

    private void Ok()
    {
        // Releases the wait loop in Routine.
        ok = true;
        window.SetActive(false);
    }
    private bool isLuger()
	{
		if (PlayerClass.weaponSlots[PlayerClass.ActiveWeapon].GetGun() == Guns.luger) {
			return true;
		}
		return false;
	}
}

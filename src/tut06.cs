/*
 * Runs the shooting lesson as a chain of waits inside one coroutine: an intro window closed by Ok,
 * a walk to pointer, a second window closed by Ok, destroying three bottles, and a walk to
 * pointer3. Both windows share the ok flag and Ok hides both, so the routine clears ok before
 * waiting on the second one. Each stage polls the player's transform or scene objects once per
 * frame and advances only when its condition holds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tut06 : MonoBehaviour
{
	[SerializeField]
	private GameObject uiRoot_06;
	[SerializeField]
	private GameObject window;
    [SerializeField]
    private GameObject window2;
    [SerializeField]
	private Transform pointer;
	[SerializeField]
	private Transform pointer2;
	[SerializeField]
	private Transform pointer3;
	[SerializeField]
	private GameObject bottle1;
	[SerializeField]
	private GameObject bottle2;
	[SerializeField]
	private GameObject bottle3;

	private bool ok;

	[SerializeField]
	private UILabel label_1;
	[SerializeField]
	private UILabel label_2;
    [SerializeField]
    private UILabel label_3;
    [SerializeField]
    private UILabel label_4;
    [SerializeField]
    private UILabel label_5;
    [SerializeField]
    private UILabel label_6;

    private void Start ()
	{

        label_1.text = TextsAndMessages.Tut6_L1;
        label_2.text = TextsAndMessages.Tut6_L2;
        label_3.text = TextsAndMessages.Tut6_L3;
        label_4.text = TextsAndMessages.Tut6_L4;
        label_5.text = TextsAndMessages.Tut6_L5;
        label_6.text = TextsAndMessages.Tut6_L6;

        TutorialManager.HudElemenst (true, false, false, true, false);
		PlayerClass.WeaponSelectSlot (1);
		Player.playerComponents.playerTrans.position = transform.position;
		Player.playerComponents.playerTrans.rotation = transform.rotation;
		Player.playerComponents.headTrans.localRotation = Quaternion.identity;
		StartCoroutine (Routine ());
	}

	private IEnumerator Routine ()
	{
		uiRoot_06.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		Player.LookOFF ();
		Player.MotorOFF ();
		Player.playerInfo.canPlayerChangeWeapon = true;
		MessageLabel.ShowMessage (string.Empty, false);
		window.SetActive (true);
		while (!ok) {
			yield return null;
		}
		Player.LookON ();
		Player.MotorON ();
		yield return new WaitForSeconds (1f);
		MessageLabel.ShowMessage (TextsAndMessages.Tutorial_GetToNextWaypoint, true);
		pointer.gameObject.SetActive (true);
		while (true) {
			// A squared distance under 3 means the player is within about 1.73 units of the
			// waypoint.
			if (Vector3.SqrMagnitude (this.pointer.position - Player.playerComponents.playerTrans.position) < 3f) {
				break;
			}
			yield return null;
		}
		pointer.gameObject.SetActive (false);
		MessageLabel.ShowMessage (TextsAndMessages.Tutorial_Good, true);
		yield return new WaitForSeconds (1.5f);
		window2.SetActive(true);
		// The flag is still true from the first window; without this reset the second wait would
		// finish at once.
		ok = false;
		while (!ok) {
			yield return null;
		}
		yield return new WaitForSeconds (1f);
		pointer2.gameObject.SetActive (true);
		MessageLabel.ShowMessage (TextsAndMessages.Tutorial_3Bottles, true);
		while (true) {
			// Unity's overloaded == treats destroyed objects as null, so the loop ends once all
			// three bottles have been destroyed.
			if (bottle1 == null && bottle2 == null && bottle3 == null) {
				break;
			}
			// Runs every frame while bottles remain and passes the shortfall below 12 to SetAmmo;
			// for example, 7 rounds left gives 5.
			if (PlayerClass.ammoParabellum < 12) {
				PlayerClass.SetAmmo (AmmoType.ammoParabellum, 12 - PlayerClass.ammoParabellum);
			}
			yield return null;
		}
		
		MessageLabel.ShowMessage (TextsAndMessages.Tutorial_Magnificent, true);
		pointer2.gameObject.SetActive (false);
		yield return new WaitForSeconds (1.5f);
		MessageLabel.ShowMessage (TextsAndMessages.Tutorial_GetToNextWaypoint, true);
		pointer3.gameObject.SetActive (true);
		while (true) {
			if (Vector3.SqrMagnitude (this.pointer3.position - Player.playerComponents.playerTrans.position) < 3f) {
				break;
			}
			yield return null;
		}
		MessageLabel.ShowMessage (TextsAndMessages.Tutorial_VeryWell, true);
		TutorialManager.TutorialNumber++;
		this.uiRoot_06.SetActive (false);
		gameObject.SetActive (false);
	}

	private void Ok ()
	{
		// Closes whichever window is open and releases the current wait in Routine.
		ok = true;
		this.window.SetActive (false);
		this.window2.SetActive (false);
    }
}

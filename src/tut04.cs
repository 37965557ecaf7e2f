/*
 * Teaches picking up the MP40 in two stages driven by one coroutine. First the player walks freely
 * until skrolIkon becomes active. Then the player is frozen and snapped to position1 while window1
 * and the hand hint show, and the routine polls HaveMp40 each frame until the weapon is owned. The
 * lesson ends by switching on the HUD's fourth flag, incrementing TutorialManager.TutorialNumber
 * and deactivating itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tut04 : MonoBehaviour
{
	public GameObject pointer1;
	public GameObject mp40;
	[SerializeField]
	private GameObject uiRoot_04;
	[SerializeField]
	private GameObject window1;
	[SerializeField]
	private GameObject skrolIkon;
	[SerializeField]
	private GameObject hand;
	[SerializeField]
	private Transform position1;
	[SerializeField]
	private UILabel label_1;
	[SerializeField]
	private UILabel label_2;

	// Use this for initialization
	private void Start ()
	{
		label_1.text = TextsAndMessages.Tut4_L1;
		label_2.text = TextsAndMessages.Tut4_L2;
		TutorialManager.HudElemenst (true, false, false, false, false);
		Player.playerComponents.playerTrans.position = transform.position;
		Player.playerComponents.playerTrans.rotation = transform.rotation;
		Player.playerComponents.headTrans.localRotation = Quaternion.identity;
		StartCoroutine (Routine ());
	}

	private IEnumerator Routine ()
	{
		uiRoot_04.SetActive (true);
		Player.MotorOFF ();
		Player.LookOFF ();
		yield return new WaitForSeconds (1.5f);
		Player.LookON ();
		Player.MotorON ();
		MessageLabel.ShowMessage (TextsAndMessages.Tutorial_PickupWeapon, true);
		pointer1.SetActive (true);
		mp40.SetActive (true);
		// Progress is read from the icon's visibility rather than an event, so the loop ends on
		// the first frame skrolIkon is active.
		while (!skrolIkon.activeSelf) {
			yield return null;
		}
		MessageLabel.ShowMessage (TextsAndMessages.Tutorial_Good, true);
		Player.MotorOFF ();
		Player.LookOFF ();
		Player.playerComponents.playerTrans.position = position1.position;
		// Only yaw is copied to the body and only pitch to the head, so the other axes keep their
		// current values; for example, position1 at angles (20, 90, 0) gives body y 90 and head x
		// 20.
		Vector3 angles = Player.playerComponents.playerTrans.eulerAngles;
		angles.y = position1.eulerAngles.y;
		Player.playerComponents.playerTrans.eulerAngles = angles;
		angles = Player.playerComponents.headTrans.localEulerAngles;
		angles.x = position1.eulerAngles.x;
		Player.playerComponents.headTrans.localEulerAngles = angles;
		this.pointer1.SetActive (false);
		yield return new WaitForSeconds (1f);
		MessageLabel.ShowMessage (string.Empty, false);
		window1.SetActive (true);
		hand.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		MessageLabel.ShowMessage (TextsAndMessages.Tutorial_PickupWeapon, true);

		while (!HaveMp40()) {
			yield return null;
		}

		window1.SetActive (false);
		hand.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		TutorialManager.HudElemenst (true, false, false, true, false);
		yield return new WaitForSeconds (1f);
		MessageLabel.ShowMessage(TextsAndMessages.Tutorial_Magnificent, true);
		TutorialManager.TutorialNumber++;
		this.uiRoot_04.SetActive (false);
		gameObject.SetActive (false);
	}

	private bool HaveMp40 ()
	{
		// Any result above -1, including 0, counts as holding the MP40.
		if (PlayerClass.WeaponHavePlayerWeapon (Guns.Mp40) > -1) {
			return true;
		}
		return false;
	}

	private void Ok ()
	{
		window1.SetActive (false);
	}
}

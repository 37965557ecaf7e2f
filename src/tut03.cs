/*
 * Runs the first movement lesson as one coroutine started from Start. The player is placed at this
 * object's transform with look and motor off, and a window stays up until Ok sets the ok flag.
 * Control then returns and the player must walk to pointer1. Reaching it shows praise, increments
 * TutorialManager.TutorialNumber and deactivates both the UI root and this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tut03 : MonoBehaviour
{
	public GameObject pointer1;
	/// <summary>
	/// Set only by Ok; Routine polls it once per frame, so the window and the frozen player stay
	/// until Ok runs.
	/// </summary>
	private bool ok;
	[SerializeField]
	private GameObject uiRoot_03;
	[SerializeField]
	private GameObject moveArea;
	[SerializeField]
	private GameObject window;

	[SerializeField]
	private UILabel label_1;
	[SerializeField]
	private UILabel label_2;

	// Use this for initialization
	private void Start ()
	{
		label_1.text = TextsAndMessages.Tut3_L1;
		label_2.text = TextsAndMessages.Tut3_L2;
		TutorialManager.HudElemenst (true, false, false, false, false);
		Player.playerComponents.playerTrans.position = transform.position;
		Player.playerComponents.playerTrans.rotation = transform.rotation;
		Player.playerComponents.headTrans.localRotation = Quaternion.identity;
		StartCoroutine (Routine ());
	}

	private IEnumerator Routine ()
	{
		uiRoot_03.SetActive (true);
		Player.LookOFF ();
		Player.MotorOFF ();
		yield return new WaitForSeconds (1f);
		MessageLabel.ShowMessage (string.Empty, false);
		window.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		moveArea.SetActive (true);
		while (!ok) {
			yield return null;
		}
		Player.LookON ();
		Player.MotorON ();
		moveArea.SetActive (false);
		yield return new WaitForSeconds (0.1f);
		MessageLabel.ShowMessage (TextsAndMessages.Tutorial_GoToPoint, true);
		pointer1.SetActive (true);
		while (true) {
			Vector3 v3 = this.pointer1.transform.position - Player.playerComponents.playerTrans.position;
			// Squared distance avoids a square root; a value under 4 means the player is within 2
			// units of pointer1.
			if (v3.sqrMagnitude < 4f) {
				break;
			}
			yield return null;
		}
		yield return new WaitForSeconds (1f);
		MessageLabel.ShowMessage (TextsAndMessages.Tutorial_VeryWell, true);
		TutorialManager.TutorialNumber++;
		this.uiRoot_03.SetActive (false);
		gameObject.SetActive (false);
	}

	private void Ok ()
	{
		ok = true;
		window.SetActive (false);
	}
}

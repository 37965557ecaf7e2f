/*
 * Drives cover combat, a cut scene and body hiding from one coroutine. The player must enter cover
 * and stay there while killing the Unteroffizier; leaving cover restarts that stage. A short
 * Gestapo cut scene then runs with fades and subtitles. Afterwards the player is moved to
 * positionAfter, must carry the body to poiterPlaceForBody, wait out gestapo2's patrol and reach
 * poiterToGo. Blink reuses the phase fields to pulse coverIkon while the player is being prompted.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tut07 : MonoBehaviour
{
	[SerializeField]
	private GameObject uiRoot_07;
	public GameObject poiter;
	public GameObject poiterCover;
	public GameObject poiterdeadBody;
	public GameObject poiterPlaceForBody;
	public GameObject poiterToGo;
	public UISprite coverIkon;
	public GameObject hand;
	private Color orginalColor;
	private Color targetColor;
	private float blinkPosition;
	private float sign = 1f;
	public PlayerCover cover;
	public EnamyAI unterOfficer;
	[SerializeField]
	private GameObject window;
    [SerializeField]
    private GameObject window2;
    /// <summary>
    /// Set by Ok; the routine waits on it only before the cover stage.
    /// </summary>
    private bool ok;
	public GameObject gestapo;
	public GameObject gestapo2;
	[SerializeField]
	private GameObject cameraOb;
	[SerializeField]
	private Transform positionAfter;
	[SerializeField]
	private UILabel label_1;
	[SerializeField]
	private UILabel label_2;
	[SerializeField]
	private UILabel label_3;
	[SerializeField]
	private UILabel label_4;
	private void Start ()
	{
		label_1.text = TextsAndMessages.Tut7_L1;
		label_2.text = TextsAndMessages.Tut7_L2;
		label_3.text = TextsAndMessages.Tut7_L3;
		label_4.text = TextsAndMessages.Tut7_L4;
		TutorialManager.HudElemenst (true, true, true, true, true);
		PlayerClass.WeaponSelectSlot (1);
		Player.playerComponents.playerTrans.position = transform.position;
		Player.playerComponents.playerTrans.rotation = transform.rotation;
		StartCoroutine (this.Routine ());
	}

	private IEnumerator Routine ()
	{
		uiRoot_07.SetActive (true);
		Player.playerInfo.canPlayerChangeWeapon = true;
		unterOfficer.gameObject.SetActive (true);
		yield return new WaitForSeconds (1f);
		window.SetActive (true);
		while (!ok) {
			yield return null;
		}
		yield return new WaitForSeconds (1f);
		Player.LookON ();
		Player.MotorON ();
		poiterCover.SetActive (true);
		bool leftCover;
		// Repeats while leftCover is set, so breaking cover mid-fight sends the player back to the
		// cover prompt.
		do {
			leftCover = false;
			// The officer cannot die until the player is in cover, so the kill has to happen from
			// cover.
			unterOfficer.soldier.isImortal = true;
			
			yield return new WaitForSeconds (0.5f);
			MessageLabel.ShowMessage (TextsAndMessages.Tutorial_EnterTheCover, true);
			
			while (!coverIkon.gameObject.activeSelf) {
				yield return null;
			}
			hand.SetActive (true);
			orginalColor = coverIkon.color;
			targetColor = Color.red;
			
			// Loops until cover.action is true, with the hand hint following the icon's visibility
			// each frame.
			while (!cover.action) {
				hand.SetActive (coverIkon.gameObject.activeSelf);
				this.coverIkon.color = this.Blink (3f);
				yield return null;
			}
			this.coverIkon.color = orginalColor;
			hand.SetActive (false);
			poiterCover.SetActive (false);
			yield return new WaitForSeconds (1f);
			poiter.SetActive (true);
			MessageLabel.ShowMessage (TextsAndMessages.Tutorial_KillUnteroffizier, true);
			unterOfficer.soldier.isImortal = false;
			while (unterOfficer.isAlive) {
				if (PlayerClass.ammoParabellum < 12) {
					PlayerClass.SetAmmo (AmmoType.ammoParabellum, 12 - PlayerClass.ammoParabellum);
				}
				// Leaving cover while the officer lives hides the kill pointer and restarts the
				// loop, which makes him immortal again.
				if (!cover.action) {
					poiter.SetActive (false);
					leftCover = true;
					break;
				}
				yield return null;
			}
		} while (leftCover);
		poiter.SetActive (false);
		yield return new WaitForSeconds (1f);
		MessageLabel.ShowMessage (TextsAndMessages.Tutorial_Outstanding, true);
		// Sends OnClick to the cover icon's components, the message NGUI uses for a click.
		this.coverIkon.SendMessage ("OnClick");
		yield return new WaitForSeconds (2f);
		// The screen goes black before gestapo and the cut-scene camera are switched on, so the
		// swap stays hidden until FadeIn.
		Fader.MakeBlack ();
		gestapo.SetActive (true);
		Player.PrepareForCutScene ();
		cameraOb.SetActive (true);
		Fader.FadeIn (0.8f);
		yield return new WaitForSeconds (0.5f);
		AmbientSound.ChangeMusic (2, 5f, 0.5f);
		yield return new WaitForSeconds (1f);
		SubtitleLabel.ShowText ("Gestapo !");
		yield return new WaitForSeconds (1.5f);
		SubtitleLabel.ShowText (TextsAndMessages.Tutorial_QuicklyHide);
		yield return new WaitForSeconds (5.5f);
		// The player is moved while the cut scene still owns the view, before FadeOut and
		// BackFromCutScene hand control back.
		Player.playerComponents.playerTrans.position = positionAfter.position;
		Player.playerComponents.playerTrans.rotation = positionAfter.rotation;
		Player.playerComponents.headTrans.localRotation = Quaternion.identity;
		MessageLabel.ShowMessage (string.Empty, false);
		Fader.FadeOut (0.8f);
		yield return new WaitForSeconds (1f);
		cameraOb.SetActive (false);
		gestapo.SetActive (false);
		gestapo2.SetActive (true);
		Player.BackFromCutScene ();
		Fader.MakeWhite ();
		SubtitleLabel.ShowText (string.Empty);
		yield return new WaitForSeconds (1f);
		ok = false;
		Player.LookOFF ();
		Player.MotorOFF ();
		Player.LookON ();
		Player.MotorON ();
		// Spine4 of the pose doll serves as the body's position for both the pickup and drop
		// checks, and the marker hovers 1 unit above it.
		Transform deadBody = unterOfficer.soldier.poseDoll.Spine4;
		poiterdeadBody.transform.position = new Vector3 (deadBody.position.x, deadBody.position.y + 1f, deadBody.position.z);
		poiterdeadBody.SetActive (true);
		Vector3 Temp;
		while (true) {
			Temp = Player.playerComponents.playerTrans.position - deadBody.position;
			if (Temp.sqrMagnitude < 4f) {
				break;
			}
			yield return null;
		}
		poiterdeadBody.SetActive (false);
		MessageLabel.ShowMessage(TextsAndMessages.Tutorial_Dragbody, true);
		poiterPlaceForBody.SetActive (true);
		while (true) {
			Temp = deadBody.position - poiterPlaceForBody.transform.position;
			// Height is ignored, so only horizontal distance counts; under the square root of 2,
			// about 1.41 units, completes the drag.
			Temp.y = 0f;
			if (Temp.sqrMagnitude < 2f) {
				break;
			}
			yield return null;
		}
		MessageLabel.ShowMessage(TextsAndMessages.Tutorial_DontLetSee, true);
		poiterPlaceForBody.SetActive (false);
		EnamyPatrol2 eP = gestapo2.GetComponent<EnamyPatrol2> ();
		EnamySoldier soldier = gestapo2.GetComponent<EnamySoldier> ();
		while (true) {
			// Ends once the patrol index passes 4 or the agent is dead; gestapo2 is switched off
			// in either case.
			if (eP.realPatrolindex > 4 || soldier.dead) {
				gestapo2.SetActive (false);
				break;
			}
			yield return null;
		}
		MessageLabel.ShowMessage (TextsAndMessages.Tutorial_GetToNextWaypoint, true);
		yield return new WaitForSeconds (0.5f);
		poiterToGo.SetActive (true);
		while (true) {
			Temp = poiterToGo.transform.position - Player.playerComponents.playerTrans.position;
			if (Temp.sqrMagnitude < 4f) {
				break;
			}
			yield return null;
		}
		MessageLabel.ShowMessage(TextsAndMessages.Tutorial_VeryWell, true);
		TutorialManager.TutorialNumber++;
		uiRoot_07.SetActive(false);
		gameObject.SetActive(false);
	}

	private void Ok ()
	{
        ok = true;
		window.SetActive (false);
		// WaitForSeconds runs on scaled time, so the routine's later waits depend on timeScale
		// being 1.
		Time.timeScale = 1f;
	}
	private bool isLuger ()
	{
		if (PlayerClass.weaponSlots[PlayerClass.ActiveWeapon].GetGun () == Guns.luger) {
			return true;
		}
		return false;
	}

	private Color Blink (float speed)
	{
		this.blinkPosition += speed * this.sign * Time.deltaTime;
		if (this.blinkPosition < 0f || this.blinkPosition > 1f) {
			this.sign *= -1f;
		}
		this.blinkPosition = Mathf.Clamp01 (this.blinkPosition);
		Color colorToRet = new Color (Mathf.MoveTowards (this.orginalColor.r, this.targetColor.r, this.blinkPosition), Mathf.MoveTowards (this.orginalColor.g, this.targetColor.g, this.blinkPosition), Mathf.MoveTowards (this.orginalColor.b, this.targetColor.b, this.blinkPosition));
		return colorToRet;
	}
}

/*
 * Teaches switching to the Luger. Start adds the MP40 through WeaponAddQuaietly and places the
 * player. The coroutine then freezes input, shows the window and allows weapon changes. It blinks
 * a HUD sprite toward red every frame until isLuger reports the Luger in the active slot. Blink
 * keeps its phase in blinkPosition and sign across calls, so successive frames form one continuous
 * pulse.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tut05 : MonoBehaviour
{
	[SerializeField]
	private GameObject uiRoot_05;
	[SerializeField]
	private UISprite gunIkon;
	[SerializeField]
	private UISprite lugerSprite;
	[SerializeField]
	private GameObject runSneak;
	[SerializeField]
	private GameObject window;

	private Color orginalColor;
	private Color targetColor;
	private float blinkPosition;
	private float sign = 1f;

	[SerializeField]
	private UILabel label_1;
	[SerializeField]
	private UILabel label_2;

	private void Start ()
	{
		label_1.text = TextsAndMessages.Tut5_L1;
		label_2.text = TextsAndMessages.Tut5_L2;
	
		IWeapon gun = WeaponHolster.GetWeapon (Guns.Mp40);
		PlayerClass.WeaponAddQuaietly (gun);

		TutorialManager.HudElemenst (true, false, false, true, false);
		Player.playerComponents.playerTrans.position = transform.position;
		Player.playerComponents.playerTrans.rotation = transform.rotation;
		Player.playerComponents.headTrans.localRotation = Quaternion.identity;
		StartCoroutine (Routine ());
		
	}

	private IEnumerator Routine ()
	{

		uiRoot_05.SetActive (true);
		Player.MotorOFF ();
		Player.LookOFF ();
		yield return new WaitForSeconds (1.5f);
		window.SetActive (true);
		Player.playerInfo.canPlayerChangeWeapon = true;
		MessageLabel.ShowMessage (TextsAndMessages.Tutorial_SelectLuger, true);
		orginalColor = gunIkon.color;
		targetColor = Color.red;

		// The Luger sprite blinks while its object is active, otherwise gunIkon does; afterwards
		// both are reset to the colour sampled from gunIkon.
		while (!isLuger()) {
			if(lugerSprite.gameObject.activeSelf)
				lugerSprite.color = this.Blink(3f);
			else
				gunIkon.color = this.Blink(3f);
			yield return null;
		}
		lugerSprite.color = orginalColor;
		gunIkon.color = orginalColor;
		yield return new WaitForSeconds (1f);
		MessageLabel.ShowMessage (TextsAndMessages.Tutorial_VeryWell, true);
		TutorialManager.TutorialNumber++;
		uiRoot_05.SetActive (false);
		gameObject.SetActive (false);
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
		// At speed 3 the phase crosses 0..1 in about a third of a second; overshooting either end
		// flips sign, and the clamp pins the phase back to that edge.
		this.blinkPosition += speed * this.sign * Time.deltaTime;
		if (this.blinkPosition < 0f || this.blinkPosition > 1f) {
			this.sign *= -1f;
		}
		this.blinkPosition = Mathf.Clamp01 (this.blinkPosition);
		// MoveTowards shifts each channel toward red by at most blinkPosition; for example, a
		// channel at 0.8 heading to 0 reads 0.3 at phase 0.5. The three-argument Color constructor
		// leaves alpha at 1.
		Color colorToRet = new Color (Mathf.MoveTowards (this.orginalColor.r, this.targetColor.r, this.blinkPosition), Mathf.MoveTowards (this.orginalColor.g, this.targetColor.g, this.blinkPosition), Mathf.MoveTowards (this.orginalColor.b, this.targetColor.b, this.blinkPosition));
		return colorToRet;
	}
}

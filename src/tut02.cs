/*
 * Guides the player through opening the restart window, then the options window, then changing
 * look sensitivity, with one coroutine polling flags and window states each frame. Ok sets the
 * shared ok flag. While the first two prompts wait, closing the restart window resets them and
 * jumps back to the start. Blink pulses a label towards red during the later waits.
 */
using UnityEngine;
using System.Collections;


/*
 category: Tutorial scripts.
*/
public class tut02 : MonoBehaviour 
{
	[SerializeField] GameObject uiRoot_02;
	public GameObject[] ToEnable;
	bool ok;
	[SerializeField] GameObject ramka1;
	[SerializeField] GameObject window1;
	[SerializeField] GameObject ramka2;
	[SerializeField] GameObject window2;
	[SerializeField] GameObject window3;
	[SerializeField] ButtonSettings buttonSettings;
	[SerializeField] GameObject restarWindow;
	[SerializeField] GameObject optionsWindow;
	[SerializeField] UIButton continueButton;
	[SerializeField] UIButton optionsDoneButton;

	[SerializeField] UISprite labelToBlink;
	[SerializeField] UILabel optionsLabel;

	Color orginalColor;
	Color targetColor;

	[SerializeField] UILabel label_1;
	[SerializeField] UILabel label_2;
	[SerializeField] UILabel label_3;
	[SerializeField] UILabel label_4;
	[SerializeField] UILabel label_5;

	void Start () 
	{
		TutorialManager.HudElemenst (true, false, false, false, false);
		Player.playerComponents.playerTrans.position = transform.position;
		Player.playerComponents.playerTrans.rotation = transform.rotation; 
		StartCoroutine (Routine ());

		label_1.text = TextsAndMessages.Tut2_OpenInfoPanel;
		label_2.text = TextsAndMessages.Tut2_OpenOptionsPanel;
		label_3.text = TextsAndMessages.Tut2_ThisIsMissionPanel;
		label_4.text = TextsAndMessages.Tut2_ThisIsOptionPanel;
		label_5.text = TextsAndMessages.Tut2_ChangeLookSensitivity;
		
	}
	System.Collections.IEnumerator Routine()
	{
		uiRoot_02.SetActive(true);
		Player.playerInfo.canPlayerChangeWeapon = false;
		
		yield return new WaitForSeconds(1.5f);
		foreach (var item in ToEnable) 
		{
			item.SetActive(true);
		}
		yield return new WaitForSeconds(0.8f);
	
		ButtonSettings.Blink();
		Player.LookOFF();
		ramka1.SetActive(true);
	// Target of both jumps: if the restart window closes during the next two waits, the prompts
	// are reset and the flow resumes waiting here.
	two:
		// Oczekiwanie na wlaczenie polecen
		while (!restarWindow.activeSelf) 
		{
			yield return null;
		}
		ramka1.SetActive(false);
		
		// WaitForSeconds counts scaled time, so the waits below could not finish while timeScale
		// is 0.
		Time.timeScale =1;
		yield return new WaitForSeconds(0.3f);

		window1.SetActive(true);
		while (!ok)
		{
		if (!restarWindow.activeSelf) 
			{
				ButtonSettings.Blink();
				ramka1.SetActive(true);
				ramka2.SetActive(false);
				window1.SetActive(false);
				ok = false;
				goto two;
			}
			yield return null;
		}
		yield return new WaitForSeconds(1);
		ramka2.SetActive (true);
		orginalColor = optionsLabel.color;
		targetColor = Color.red;
		// czekanie na wlaczenie opcji
	
		while (!optionsWindow.activeSelf) 
		{
			if 	(!restarWindow.activeSelf) 
			{
				ButtonSettings.Blink();
				ramka1.SetActive(true);
				ramka2.SetActive(false);
				
				optionsLabel.color = orginalColor;
				
				ok = false;
				goto two;
			}
			optionsLabel.color = Blink(3);
			yield return null;
		}
		// Keeps the options window open until the sensitivity changes; it is re-enabled and
		// clicked through SendMessage at the end.
		optionsDoneButton.isEnabled = false;
		float oldSensitivity = MySettings.currentSensivity;

		yield return new WaitForSeconds(0.2f);
		window2.SetActive(true);
		ramka2.SetActive(false);
		ok = false;

		while (!ok)
		{
			yield return null;
		}
		yield return new WaitForSeconds(0.5f);
		// Cleared again so the next loop waits for a change in sensitivity or a fresh Ok call.
		ok = false;
		
		orginalColor = labelToBlink.color;
		targetColor = Color.red;
		
		window2.SetActive(false);
		while (!ok)
		{
			if (oldSensitivity != MySettings.currentSensivity)
			{
				ok = true;
			}
			
			yield return null;
			labelToBlink.color = Blink(3);
		}
		yield return new WaitForSeconds(0.5f);
		labelToBlink.color = orginalColor;
		
		optionsDoneButton.isEnabled = true;
		optionsDoneButton.gameObject.SendMessage("OnClick");

		yield return new WaitForSeconds(0.5f);
		Message1();

		CleanAndExit();
	}
	void Message1()
	{
		MessageLabel.ShowMessage(TextsAndMessages.Tutorial_Magnificent,true);
	}
	void CleanAndExit()
	{
		TutorialManager.TutorialNumber++;
		uiRoot_02.SetActive(false);
		gameObject.SetActive(false);
	}

	void Ok()
	{
		ok = true;
		window1.SetActive(false);
	}

	/// <summary>
	/// Shared by both blink phases and never reset, so the second blink starts where the first one
	/// stopped.
	/// </summary>
	float blinkPosition; // 0 - to 1
	float sign = 1;
	Color Blink(float speed)
	{
		// With speed 3 and a 0.02 s frame the position moves 0.06 per frame, so one sweep from 0
		// to 1 takes about 0.33 s; leaving the range flips the sign and the clamp puts the value
		// back on the edge.
		blinkPosition += speed * sign * Time.deltaTime;
		if (blinkPosition < 0 || blinkPosition > 1)
		{

			sign *= -1;
		}
		blinkPosition = Mathf.Clamp01(blinkPosition);
		// MoveTowards moves each channel at most blinkPosition towards the target, so at 1 the
		// colour is fully red and at 0 it is the original; alpha stays at 1.
		Color tempColor = new Color(Mathf.MoveTowards(orginalColor.r, targetColor.r, blinkPosition), Mathf.MoveTowards(orginalColor.g, targetColor.g, blinkPosition), Mathf.MoveTowards(orginalColor.b, targetColor.b, blinkPosition));

		return tempColor;

	}
}

/*
 * Moves the player to this object's pose, shows the HUD and fills two labels, then runs a
 * coroutine. The coroutine opens a window and waits for Ok. It then asks the player to look at a
 * tower and waits until the tospot renderer is visible to any camera. Finally it advances
 * TutorialManager.TutorialNumber and switches its UI and itself off.
 */
using UnityEngine;
using System.Collections;


/*
 category: Tutorial scripts.
*/
public class tut01 : MonoBehaviour
{
	public Renderer tospot;
	private bool ok;
	[SerializeField] GameObject uiRoot_01;
	[SerializeField] GameObject window;
	[SerializeField] GameObject lookArea;
	[SerializeField] UILabel label_1;
	[SerializeField] UILabel label_2;

	
	// Use this for initialization
	void Start()
	{
		TutorialManager.HudElemenst(true, false, false, false, false);
		Player.playerComponents.playerTrans.position = transform.position;
		Player.playerComponents.playerTrans.rotation = transform.rotation; 
		Player.playerComponents.headTrans.localRotation = Quaternion.identity;
		// The coroutine runs up to its first yield right here, and the labels below are set in the
		// same frame, well before the window appears 0.5 s later.
		StartCoroutine(Routine());

		label_1.text = TextsAndMessages.Tutorial01_1;
		label_2.text = TextsAndMessages.Tutorial01_2;
	}

	System.Collections.IEnumerator Routine()
	{
		uiRoot_01.SetActive(true);
		Player.playerInfo.canPlayerChangeWeapon = false;
		yield return new WaitForSeconds(0.5f);
		window.SetActive(true);
		while (!ok) yield return null;
		yield return new WaitForSeconds(0.5f);
		lookArea.SetActive(true);
		yield return new WaitForSeconds(1);
		MessageLabel.ShowMessage(TextsAndMessages.Tutorial_LookAtTower,true);
		Player.LookON();
		while (!tospot.isVisible) yield return null;
		yield return new WaitForSeconds(0.5f);
		lookArea.SetActive(false);
		MessageLabel.ShowMessage(TextsAndMessages.Tutorial_Good,true);
		TutorialManager.TutorialNumber++;
		uiRoot_01.SetActive(false);
		gameObject.SetActive(false);
	}
	
	void Ok()
	{
		ok = true;
		window.SetActive(false);
	}
}

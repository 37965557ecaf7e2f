/*
 * Runs the corner-mode lesson as a state machine in Update keyed on action, not as a coroutine.
 * Most steps increment action at once to reach a waiting state. They then schedule the next
 * increment with Invoke or leave it to the message button's Notifi event, so states 1, 4, 6, 8 and
 * 10 only wait. The player must kill gestap, dismiss a message, reach pointer1 and unlock the door
 * before CleanAndExit ends the lesson.
 */
using UnityEngine;

public class tut07a : MonoBehaviour
{
	public GameObject AditionalMessageData;
	public GameObject key;
	public GameObject pointer1;
	public int action;
	public GameObject[] ToDisable;
	public EnamyAI gestap;
	public OpenDoor door;

	private bool once;

	private void Start ()
	{
		this.action = 0;
		Singles.Player.position = transform.position;
		Singles.Player.rotation = transform.rotation;
		Singles.MainCamera.localRotation = Quaternion.identity;
	}

	private void Update ()
	{
		// Trace: 0 goes to 1 now and to 2 after 1 s. State 3 waits for gestap to die, then moves
		// to 4 and, 2 s later, to 5. State 5 reaches 7 after 1 s. State 7 moves to 8 and waits for
		// Notifi. State 9 waits at the pointer until the door is unlocked. State 11 cleans up.
		switch (this.action) {
		case 0:
			PreparePlayer ();
			break;
		case 1:
			break;
		case 2:
			Invoke ("Message2", 0.2f);
			Player.playerInfo.canPlayerChangeWeapon = true;
			ActionPlus ();
			break;
		case 3:
			if (!gestap.isAlive) {
				Invoke ("ActionPlus", 2f);
				ActionPlus ();
			}
			break;
		case 4:
			break;
		case 5:
			Message1 ();
			Invoke ("ActionPlus", 1f);
			ActionPlus ();
			break;
		case 6:
			break;
		case 7:
			ShowMassage ();
			pointer1.SetActive (true);
				Message3 ();
			break;
		case 9:
			if (DisPointer()) {
				HaveKey ();
			} else if (DisPointer2 ()) {
				this.once = false;
			}
			break;
		case 10:
			break;
		case 11:
			CleanAndExit();
			break;
		default:
			return;
		}
	}

	private void ActionPlus ()
	{
		this.action++;
	}

	private void PreparePlayer ()
	{
		if (PlayerClass.ammoParabellum < 12) {
			PlayerClass.SetAmmo (AmmoType.ammoParabellum, 12 - PlayerClass.ammoParabellum);
		}
		gestap.gameObject.SetActive(true);
		key.SetActive(true);
		Player.playerInfo.canPlayerChangeWeapon = true;
		ActionPlus();
		Invoke ("ActionPlus", 1f);
	}

	private bool isLuger ()
	{
		if (PlayerClass.weaponSlots [PlayerClass.ActiveWeapon].GetGun () == Guns.luger) {
			return true;
		}
		return false;
	}

	private bool DisPointer ()
	{
		Vector3 v3 = this.pointer1.transform.position - Singles.Player.position;
		if (v3.sqrMagnitude < 4f) {
			return true;
		}
		return false;
	}

	private bool DisPointer2 ()
	{
		Vector3 v3 = this.pointer1.transform.position - Singles.Player.position;
		if (v3.sqrMagnitude > 25f) {
			return true;
		}
		return false;
	}

	private void ShowMassage ()
	{
		MessageLabel.ShowMessage (string.Empty, false);
		ActionPlus ();
		Menus.ShowMessageButton ().Notifi += this.ActionPlus;
		Menus.ShowMessage (string.Empty, "Tutorial", this.AditionalMessageData, "Ok");
	}

	private void Message1 ()
	{
		MessageLabel.ShowMessage ("Very well.", true);
	}

	private void Message4 ()
	{
		MessageLabel.ShowMessage ("Good.", true);
	}

	private void Message2 ()
	{
		MessageLabel.ShowMessage ("Use 'corner mode' and Kill gestapo agent.", false);
	}

	private void Message3 ()
	{
		MessageLabel.ShowMessage ("Take the key and go to the waypoint.", false);
	}

	private void HaveKey ()
	{
		// While the door stays locked the hint shows once, and it re-arms only after the player
		// moves more than 5 units away (a squared distance over 25).
		if (this.door.DoorLocked) {
			if (!this.once) {
				this.once = true;
				MessageLabel.ShowMessage ("Pickup the key.", true);
			}
			if (this.DisPointer2 ()) {
				this.once = false;
			}
		} else {
			Message4 ();
			Invoke ("ActionPlus", 1f);
			ActionPlus ();
		}
	}
	private void CleanAndExit ()
	{
		Menus.ShowMessageButton ().Notifi -= this.ActionPlus;
		this.enabled = false;
		// With action beyond every case, any later Update returns at once, and CancelInvoke drops
		// the pending increments.
		this.action = 1000;
		CancelInvoke ();
		PlayerClass.Mission01Progrss++;
		foreach (GameObject target in this.ToDisable) {
			target.SetActive (false);
		}
	}

}

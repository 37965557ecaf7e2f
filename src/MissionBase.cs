/*
 * Applies one mission's setup, held in the inspector-filled MInfo, to the player's static state.
 * Init copies the non-null weapons, the ammo counts and the officer and uniform flags into
 * PlayerClass and Player, and refreshes the holster. It also moves the player to this object's
 * position and rotation unless MissionManager.DontTeleport is set. RestoreCheckpoint replays
 * checkpoint actions, MissionInfo fills the briefing screen, and the cut-scene properties resolve
 * an ICutScene from the assigned objects. Init is virtual, so a subclass can add its own setup.
 */
using UnityEngine;

public class MissionBase : MonoBehaviour
{
	[System.Serializable]
	public class MInfo
	{
		public bool PlayerIsWermaht;

		public bool PlayerIsOfficer;

		public Weapon[] weaponSlots;

		public int ActiveWeapon;

		public int ammo792mm;

		public int ammo9mm;

		public int ammo45ACP;

		public int ammoParabellum;

		public int ammoSyringe;

		public GameObject cutSceneStart;

		public GameObject cutSceneEnd;

		public GameObject[] checkpoints;
	}

	[SerializeField]
	private MInfo minfo;

	protected string briefingText;

	private Transform trans;

	[SerializeField]
	protected MissionObjective[] missionObjectives = new MissionObjective[5];

	/// <summary>
	/// Null when no start cut-scene object is assigned; otherwise the first ICutScene found on that
	/// object.
	/// </summary>
	public ICutScene CutSceneStart
	{
		get
		{
			if (minfo.cutSceneStart)
			{
				return minfo.cutSceneStart.GetComponent<ICutScene>();
			}
			return null;
		}
	}

	public ICutScene CutSceneEnd
	{
		get
		{
			if (minfo.cutSceneEnd)
			{
				return minfo.cutSceneEnd.GetComponent<ICutScene>();
			}
			return null;
		}
	}

	public MissionObjective[] Objectives => missionObjectives;

	/// <summary>
	/// Replays every checkpoint before the given number, in order, by calling Action on each
	/// IAction under it, inactive children included. For 2 it runs checkpoints[0] and then
	/// checkpoints[1]. Values below 1 do nothing, and the number must not exceed the length of the
	/// checkpoints array.
	/// </summary>
	public void RestoreCheckpoint(int checkpointNumber)
	{
		if (checkpointNumber < 1)
		{
			return;
		}
		IAction[] actions = null;
		for (int i = 0; i < checkpointNumber; i++)
		{
			actions = minfo.checkpoints[i].GetComponentsInChildren<IAction>(true);
			if (actions != null)
			{
				for (int j = 0; j < actions.Length; j++)
				{
					actions[j].Action();
				}
			}
		}
	}

	public virtual void Init(MissionManager menager)
	{
		for (int i = 0; i < minfo.weaponSlots.Length; i++)
		{
			if (minfo.weaponSlots[i] != null)
			{
				PlayerClass.weaponSlots.Add(minfo.weaponSlots[i]);
			}
		}
		minfo.ActiveWeapon = Mathf.Clamp(minfo.ActiveWeapon, 0, PlayerClass.weaponSlots.Count - 1);
		PlayerClass.ActiveWeapon = minfo.ActiveWeapon;
		WeaponHolster.UpdateHolster();
		PlayerClass.ammo792mm = minfo.ammo792mm;
		PlayerClass.ammo9mm = minfo.ammo9mm;
		PlayerClass.ammo45ACP = minfo.ammo45ACP;
		PlayerClass.ammoParabellum = minfo.ammoParabellum;
		PlayerClass.ammoSyringe = minfo.ammoSyringe;
		if (!MissionManager.DontTeleport)
		{
			Player.playerComponents.playerTrans.position = transform.position;
			Player.playerComponents.playerTrans.rotation = transform.rotation;
		}
		Player.playerInfo.isOfficer = minfo.PlayerIsOfficer;
		Player.playerInfo.isWermaht = minfo.PlayerIsWermaht;
	}

	/// <summary>
	/// The three UI arrays must be at least as long as missionObjectives; a hidden objective only
	/// has its checkbox object deactivated.
	/// </summary>
	public void MissionInfo(UILabel briefingLabel, UISprite[] checkBoxSprites, UISprite[] checkTickSprites, UILabel[] objectiveLabels)
	{
		briefingLabel.text = briefingText;
		for (int i = 0; i < missionObjectives.Length; i++)
		{
			if (missionObjectives[i].isVisible)
			{
				checkBoxSprites[i].gameObject.SetActive(true);
				objectiveLabels[i].text = missionObjectives[i].text;
				objectiveLabels[i].color = missionObjectives[i].color;
				checkTickSprites[i].enabled = missionObjectives[i].isComplete;
			}
			else
			{
				checkBoxSprites[i].gameObject.SetActive(false);
			}
		}
	}
}

/*
 * Runs level 1 as a self-contained IMission with its own loadout, cut-scenes, checkpoints and five
 * objectives, instead of using MissionBase. Evaluate is the entry point for each check. Until
 * missionEnded is set, it watches for the alarm and switches the music and opens the basement once
 * the objective set is met. It completes the mission when the player then reaches the basement
 * marker. The private handlers mark objectives, unlock doors and show timed messages.
 */
using UnityEngine;

public class MissionCompleteL1 : MonoBehaviour, IMission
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

    [SerializeField]
    private GameObject cutSceneStart;

    [SerializeField]
    private GameObject cutSceneEnd;

    [SerializeField]
    private GameObject[] checkpoints;

    private bool message;

    private bool music;

    /// <summary>
    /// Set on alarm or on completion, so Evaluate cannot schedule failure or completion a second
    /// time.
    /// </summary>
    private bool missionEnded;

    [SerializeField]
    private GameObject BasementPointer;

    [SerializeField]
    private OpenDoorHinge doorToOpenA;

    [SerializeField]
    private OpenDoorHinge doorToOpenB;

    [SerializeField]
    private CollectableObjective doorToBasement;

    [SerializeField]
    private EnamySoldier General;

    [SerializeField]
    private GameObject search;

    [SerializeField]
    private GameObject pointerSearch;

    [SerializeField]
    private GameObject officersOnly;

    [SerializeField]
    private MissionObjective[] missionObjectives = new MissionObjective[5];

    public ICutScene CutSceneStart => cutSceneStart.GetComponent<ICutScene>();

    public ICutScene CutSceneEnd => cutSceneEnd.GetComponent<ICutScene>();

    public MissionObjective[] Objectives => missionObjectives;

    /// <summary>
    /// Same replay as in MissionBase: the actions of checkpoints[0] up to checkpointNumber-1 run in
    /// order, and the number must not exceed the array length.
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
            actions = checkpoints[i].GetComponentsInChildren<IAction>(true);
            if (actions != null)
            {
                for (int j = 0; j < actions.Length; j++)
                {
                    actions[j].Action();
                }
            }
        }
    }

    /// <summary>
    /// Music is retried on every call until its objective condition holds once; after that only the
    /// alarm and completion checks remain.
    /// </summary>
    public void Evaluate()
    {
        if (!missionEnded)
        {
            Alarm();
            if (!music)
            {
                Music();
            }
            MissionComplete();
        }
    }

    public void Init(MissionManager menager)
    {
        for (int i = 0; i < weaponSlots.Length; i++)
        {
            if (weaponSlots[i] != null)
            {
                PlayerClass.weaponSlots.Add(weaponSlots[i]);
            }
        }
        ActiveWeapon = Mathf.Clamp(ActiveWeapon, 0, PlayerClass.weaponSlots.Count - 1);
        PlayerClass.ActiveWeapon = ActiveWeapon;
        WeaponHolster.UpdateHolster();
        PlayerClass.ammo792mm = ammo792mm;
        PlayerClass.ammo9mm = ammo9mm;
        PlayerClass.ammo45ACP = ammo45ACP;
        PlayerClass.ammoParabellum = ammoParabellum;
        PlayerClass.ammoSyringe = ammoSyringe;
        if (!MissionManager.DontTeleport)
        {
            Player.playerComponents.playerTrans.position = transform.position;
            Player.playerComponents.playerTrans.rotation = transform.rotation;
        }
        Player.playerInfo.isOfficer = PlayerIsOfficer;
        Player.playerInfo.isWermaht = PlayerIsWermaht;
        // Objective texts are set here, after the loadout, so MissionInfo shows the
        // TextsAndMessages strings; the array must hold at least five entries.
        missionObjectives[0].text = TextsAndMessages.MissionObjectivesL1A;
        missionObjectives[1].text = TextsAndMessages.MissionObjectivesL1B;
        missionObjectives[2].text = TextsAndMessages.MissionObjectivesL1C;
        missionObjectives[3].text = TextsAndMessages.MissionObjectivesL1D;
        missionObjectives[4].text = TextsAndMessages.MissionObjectivesL1E;
    }

    public void MissionInfo(UILabel briefingLabel, UISprite[] checkBoxSprites, UISprite[] checkTickSprites, UILabel[] objectiveLabels)
    {
        briefingLabel.text = TextsAndMessages.MissionBriefingL1;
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

    private void Alarm()
    {
        // Failure is deferred: the alarm message shows after 4 seconds and
        // MissionManager.MissionFail runs after 8. Setting missionEnded stops Evaluate from
        // scheduling these again.
        if (AlarmTrigger.IsAlarmOn)
        {
            Invoke("AlarmRaisd", 4f);
            Invoke("MissionFailed", 8f);
            missionEnded = true;
        }
    }

    private void SafeLocked()
    {
        Debug.Log("  SafeLocked !!!  ");
    }

    private void MissionComplete()
    {
        // Requires the player within 2 units of the basement marker (squared distance below 4)
        // while the objective set holds.
        if ((Player.playerComponents.playerTrans.position - BasementPointer.transform.position).sqrMagnitude < 4f && ObjectiveComplete)
        {
            ObjectiveDone();
            MissionManager.MissionComplete();
            missionEnded = true;
        }
    }

    private void Music()
    {
        // When the set first holds, this switches to music track 3, activates the basement marker,
        // and removes the door collectible by killing it and deactivating its object.
        if (ObjectiveComplete)
        {
            music = true;
            AmbientSound.ChangeMusic(3, -1f, -1f);
            BasementPointer.SetActive(true);
            doorToBasement.Kill();
            doorToBasement.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// True only when objectives 0, 1 and 4 are complete and objective 3 has been made visible.
    /// </summary>
    private bool ObjectiveComplete
    {
        get
        {
            if (missionObjectives[0].isComplete && missionObjectives[1].isComplete && missionObjectives[3].isVisible && missionObjectives[4].isComplete)
            {
                return true;
            }
            return false;
        }
    }

    private void ObjectiveDone()
    {
        MessageLabel.ShowMessage(TextsAndMessages.ObjectiveDone, Color.green, true);
    }

    private void AlarmRaisd()
    {
        MessageLabel.ShowMessage(TextsAndMessages.AlarmRaised, Color.yellow, true);
    }

    private void MissionFailed()
    {
        MissionManager.MissionFail();
    }

    private void NewObjective()
    {
        MessageLabel.ShowMessage(TextsAndMessages.NewObjective, Color.green, true);
    }

    private void ObjectiveText1()
    {
        MessageLabel.ShowMessage(TextsAndMessages.MissionObjectivesL1C, true);
    }

    private void ObjectiveText2()
    {
        MessageLabel.ShowMessage(TextsAndMessages.MissionObjectivesL1D, true);
    }

    /// <summary>
    /// Marks objective 1 done, reveals objective 2, and queues the new-objective notice at 2
    /// seconds and its text at 4. If objective 0 is not done yet, checkpoints[0] is activated.
    /// </summary>
    private void Safe()
    {
        missionObjectives[1].isComplete = true;
        missionObjectives[1].color = Color.green;
        missionObjectives[2].isVisible = true;
        Invoke("NewObjective", 2f);
        Invoke("ObjectiveText1", 4f);
        ButtonSettings.Blink();
        if (!missionObjectives[0].isComplete)
        {
            checkpoints[0].SetActive(true);
        }
    }

    /// <summary>
    /// Marks objective 0 done, announces it after one second and deactivates officersOnly.
    /// </summary>
    private void GeneralDead()
    {
        missionObjectives[0].isComplete = true;
        missionObjectives[0].color = Color.green;
        Invoke("ObjectiveDone", 1f);
        officersOnly.SetActive(false);
    }

    /// <summary>
    /// Reveals objective 3, which is what ObjectiveComplete tests for that slot, with the same 2-
    /// and 4-second message pair as Safe.
    /// </summary>
    private void Docs()
    {
        missionObjectives[3].isVisible = true;
        Invoke("NewObjective", 2f);
        ButtonSettings.Blink();
        Invoke("ObjectiveText2", 4f);
    }

    /// <summary>
    /// Unlocks both doors at once.
    /// </summary>
    private void Key()
    {
        doorToOpenA.DoorLocked = false;
        doorToOpenB.DoorLocked = false;
        MessageLabel.ShowMessage(TextsAndMessages.KeyTaken, true);
    }
}

/*
 * Runs a timed failure sequence. While the alarm is on, flag 4 is unset and the player is outside
 * this trigger, two countdowns drain. The first hides the code and the collectable and fails the
 * mission three seconds later; the second shows a radio officer message. The radio officer's death
 * ends the whole check.
 */
using UnityEngine;

public class CodeDestroyed : MonoBehaviour
{
    public GameObject soldier;
    public GameObject code;
    public EnamyAI radioofficer;
    public CollectableSetID collectable;
    public AudioClip clip;

    bool playerClose;

    bool codeDestroyedShown;
    bool radioOfficerShown;

    public float StopClock = 5;
    public float StopClock2 = 3;

    void Update()
    {

        if (!radioofficer.isAlive)
        {
            enabled = false;
            MessageLabel.ShowMessage(TextsAndMessages.RadioOficerDead, true);
            return;
        }

        // The countdowns pause while the player stays inside the trigger volume, which the trigger
        // methods below track.
        if (!playerClose && AlarmTrigger.IsAlarmOn && !IDBools.GetBool(4))
        {
            StopClock -= Time.deltaTime;
            StopClock2 -= Time.deltaTime;
        }

        // The shown flags make each message fire once; with the defaults 5 and 3, the radio
        // message appears two seconds before the code is destroyed.
        if(StopClock < 0 && !codeDestroyedShown)
        {
            MessageLabel.ShowMessage(TextsAndMessages.CodeDestroyed, true);
            collectable.isDead = true;
            collectable.gameObject.SetActive(false);
            code.gameObject.SetActive(false);
            Invoke("MissionFailed", 3);
            codeDestroyedShown = true;

        }

        if(StopClock2 < 0 && !radioOfficerShown)
        {
            MessageLabel.ShowMessage(TextsAndMessages.RadioOfficer, true);
            radioOfficerShown = true;

        }

    }

    void MissionFailed()
    {
        MissionManager.MissionFail();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag != "Player")
            return;

        playerClose = true;
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag != "Player")
            return;

        playerClose = false;
    }

}

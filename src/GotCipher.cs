/*
 * A one-shot trigger for the player's entry. It swaps a living gruber and guard for their
 * replacement objects and raises the alarm if it is off. It also toggles the configured object
 * lists, disables the listed soldiers, and then destroys itself.
 */
using UnityEngine;


public class GotCipher : MonoBehaviour
{
    bool once;

    public EnamySoldier gruber;
    public EnamySoldier guard;

    public GameObject gruberNew;
    public GameObject guardNew;

    public GameObject[] toActivete;
    public GameObject[] toDisable;

    [SerializeField]
    EnamyAI[] soldiersToDisable;


    void Awake()
    {
        gameObject.layer = LayerMask.NameToLayer(Layers.CulingTrigers);
    }

    void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.tag != "Player" && other.tag != "PlayersAditionalTriger")
            return;

        if (once)
            return;

        // Each soldier is swapped only while still alive; a dead one stays as it is and no
        // replacement appears.
        if (!gruber.dead)
        {
            gruber.ai.isAlive = false;
            gruber.gameObject.SetActive(false);
            gruberNew.SetActive(true);
        }

        if (!guard.dead)
        {
            guard.ai.isAlive = false;
            guard.gameObject.SetActive(false);
            guardNew.SetActive(true);
        }

        if(!AlarmTrigger.IsAlarmOn)
            AlarmTrigger.AlarmON(true);                    

        foreach (GameObject o in toActivete)
        {
            o.SetActive(true);
        }

        foreach (GameObject o in toDisable)
        {
            o.SetActive(false);
        }

        // When this array is left unset, the step is skipped and no soldier is disabled.
        if (soldiersToDisable != null)
        {
            for (int i = 0; i < soldiersToDisable.Length; i++)
            {
                soldiersToDisable[i].isAlive = false;
                soldiersToDisable[i].gameObject.SetActive(false);
            }
        }

        once = true;
        Destroy(gameObject);
    }
}

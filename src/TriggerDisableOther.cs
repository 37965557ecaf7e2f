/*
 * When a Player or PlayersAditionalTriger collider enters, activates the listed soldiers that are
 * still alive and deactivates the listed objects. It then destroys itself, so it acts once. Null
 * entries are skipped.
 */
using UnityEngine;

public class TriggerDisableOther : MonoBehaviour
{
    public EnamyAI[] Soldiers;
    public GameObject[] ToDisable;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag != "Player" && other.tag != "PlayersAditionalTriger")
            return;

        foreach (EnamyAI soldier in Soldiers)
        {
            if (soldier != null && soldier.isAlive)
            {
                soldier.gameObject.SetActive(true);
            }
        }

        foreach (GameObject g in ToDisable)
        {
            if (g != null)
                g.SetActive(false);
        }

        Destroy(gameObject);
    }

}

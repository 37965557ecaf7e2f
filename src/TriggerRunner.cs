/*
 * Activates the listed soldiers that are still alive, either on player entry or when Action is
 * called through IAction. It then deactivates itself.
 */
using UnityEngine;

public class TriggerRunner : MonoBehaviour, IAction
{

    public EnamyAI[] Soldiers;

    bool once;
    private void Awake()
    {
        // Replaces any inspector-set tag and layer at startup.
        tag = Tags.EnamySoldier;
        gameObject.layer = LayerMask.NameToLayer(Layers.CulingTrigers);
    }

    public void Action()
    {
        foreach (EnamyAI soldier in Soldiers)
        {
            if (soldier != null && soldier.isAlive)
            {
                soldier.gameObject.SetActive(true);
            }
        }
        gameObject.SetActive(false);
        once = true;
    }

    void OnTriggerEnter(Collider other)
    {
        // Blocks a second run once Action has been called by any route.
        if (once)
            return;

        if (other.tag != "Player" && other.tag != "PlayersAditionalTriger")
            return;

        Action();
    }
}

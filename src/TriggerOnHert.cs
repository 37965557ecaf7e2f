/*
 * Activates the listed objects the first frame the watched soldier's Health drops below MaxHealth,
 * then stops checking.
 */
using UnityEngine;

public class TriggerOnHert : MonoBehaviour
{
    public EnamySoldier SoldierToWatch;
    public GameObject[] SoldiersToActivate;
    
    void Update () 
    {
		if(SoldierToWatch.ai.isHarmed)
        {
            foreach (GameObject g in SoldiersToActivate)
            {
                g.SetActive(true);
            }
			enabled = false;
		}
	}
}

/*
 * Each frame checks the watched soldier. Once it is no longer alive, activates every listed object
 * and disables itself.
 */
using UnityEngine;

public class TriggerOnDead : MonoBehaviour {
    public EnamyAI SoldierToWatch;
    public GameObject[] SoldiersToActivate;
	
	// Update is called once per frame
	void Update () 
    {
		if(!SoldierToWatch.isAlive)
        {
            foreach (GameObject g in SoldiersToActivate)
            {
                g.SetActive(true);
            }
			enabled = false;
		}
	}
}

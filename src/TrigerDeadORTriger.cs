/*
 * Activates one soldier when a player-tagged collider enters or when the watched soldier is no
 * longer alive. Either path then deactivates this object, so it fires once.
 */
using UnityEngine;

public class TrigerDeadORTriger : MonoBehaviour 
{
    public EnamyAI SoldierToWatch;
    public EnamyAI SoldierToActivate;
    // Update is called once per frame
    void Update ()
    {
		// A dead SoldierToActivate stays inactive, and the trigger keeps checking.
		if(!SoldierToWatch.isAlive && SoldierToActivate.isAlive)
        {
            SoldierToActivate.gameObject.SetActive(true);
            enabled = false;
            gameObject.SetActive(false);
        }
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag != "Player" && other.tag != "PlayersAditionalTriger")
            return;

        if(SoldierToActivate.isAlive)
            SoldierToActivate.gameObject.SetActive(true);

        enabled = false;
        gameObject.SetActive(false);
    }
}

/*
 * Hides a soldier until a Player-tagged collider enters this trigger, then shows it. The trigger
 * destroys itself, so it fires once.
 */
using UnityEngine;

public class SoldierActivator : MonoBehaviour {
   public GameObject SoldierToActivate; 

	void Start () {
        SoldierToActivate.SetActive(false); 
	}
	
	void OnTriggerEnter (Collider other) 
    {
        if (other.tag == "Player")
        {
            SoldierToActivate.SetActive(true);
            Destroy(gameObject);
        }
	}
}

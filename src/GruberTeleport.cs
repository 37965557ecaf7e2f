/*
 * Waits for EnamyTrigerRunner to raise Finish, then places the character at point, swaps the
 * runner for the shooter, makes the soldier mortal and shows the gun. It then disables itself so
 * this happens once.
 */
using UnityEngine;

public class GruberTeleport : MonoBehaviour {

    EnamyTrigerRunner runner;
    EnamyShooter shooter;
    EnamySoldier soldier;
    public Transform point;
    public GameObject gun;

	// Use this for initialization
	void Awake () {
        runner = GetComponent<EnamyTrigerRunner>();
        shooter = GetComponent<EnamyShooter>();
        soldier = GetComponent<EnamySoldier>();
	}
	
	// Update is called once per frame
	void Update () {
		if(runner.Finish) {
            transform.position = point.position;
            transform.rotation = point.rotation;
            
            runner.enabled = false;
            shooter.enabled = true;
            enabled = false;

            soldier.isImortal = false;

            gun.SetActive(true);
            
        }
	}
}

/*
 * Keeps Floor active while at least one collider tagged Player or PlayersAditionalTriger is inside
 * this trigger, counting enters and exits.
 */
using UnityEngine;

public class CulingSysFlors : MonoBehaviour {

	public GameObject Floor;
	public int trigersCount;
	private bool onces;

	void Update () {

	}
	
	void OnTriggerEnter(Collider other){
		if(other.tag != "Player" && other.tag != "PlayersAditionalTriger") return;
		
		// For example, two player colliders enter for a count of 2; after one leaves, the count is
		// 1 and the floor stays on.
		trigersCount++;
		Floor.SetActive(true);
	}

	void OnTriggerExit(Collider other){
		if(other.tag != "Player" && other.tag != "PlayersAditionalTriger") return;

		trigersCount--;
		// Only the exit that brings the count down to zero or below hides the floor.
		if(trigersCount > 0) return;
		
		Floor.SetActive(false);
	}
}

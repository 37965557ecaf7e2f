/*
 * On trigger entry, returns early unless the collider is tagged Player or PlayersAditionalTriger.
 */
using UnityEngine;

public class ChangeMusik : MonoBehaviour 
{	
	
	public MissionCompleteL1 mission;
	
			
	void OnTriggerEnter(Collider other)
	{				
		if(other.tag != "Player" && other.tag !="PlayersAditionalTriger")
			return;
	}		
}

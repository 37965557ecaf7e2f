/*
 * Once the player has entered, each frame subtracts deltaTime from the current Deleys entry. When
 * that entry drops below zero, the matching soldier is activated and the next entry becomes the
 * current one.
 */
using UnityEngine;

public class TriggerRunner2 : MonoBehaviour 
{
	public GameObject[] Soldiers;
	public float[] Deleys;

	int index;
	bool start;

	void Update()
	{
		if(!start)
			return;

		// Deleys is consumed in place and must be at least as long as Soldiers.
		Deleys[index] -= Time.deltaTime;
		if(Deleys[index] < 0)
		{			
			Soldiers[index].SetActive(true);
			index++;
			if(index >= Soldiers.Length)
				enabled = false;
		}

	}


	void OnTriggerEnter(Collider other)
    {
        if (other.tag != "Player" && other.tag != "PlayersAditionalTriger")
            return;
				
		if(!start)
		{
			start= true;
		}
	}
}

/*
 * After player entry, activates Soldiers in order, each once its own Deleys entry falls below
 * zero. Delays {1, 0.5} activate the soldiers at about 1 s and 1.5 s.
 */
using UnityEngine;

public class TriggerManyRunners : MonoBehaviour 
{
	public GameObject[] Soldiers;
	public float[] Deleys;

	int index;
	bool start;

	void Update()
	{
		if(!start)
			return;

		// Counts the stored delay down in place, so Deleys needs an entry for each soldier.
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

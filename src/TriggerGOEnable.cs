/*
 * On player entry, enables toEnable and then disables toDisable, so an object in both lists ends
 * inactive. Null arrays and entries are skipped, and the trigger destroys itself.
 */
using UnityEngine;

public class TriggerGOEnable : MonoBehaviour 
{
	public GameObject[] toEnable;
	public GameObject[] toDisable;

	void OnTriggerEnter(Collider other)
    {
        if (other.tag != "Player" && other.tag != "PlayersAditionalTriger")
            return;

        if(toEnable != null)
		{
			for (int i = 0; i < toEnable.Length; i++) 
			{
				if(toEnable[i] != null)
					toEnable[i].SetActive(true);
			}
		}
		
		if(toDisable != null)
		{
			for (int i = 0; i < toDisable.Length; i++) 
			{
				if(toDisable[i] != null)
					toDisable[i].SetActive(false);
			}
		}

		Destroy(gameObject);
	}
}

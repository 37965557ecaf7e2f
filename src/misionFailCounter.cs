using UnityEngine;
using UnityEngine.UI;

//mission fail when player enter the building when alarm is on. 
public class misionFailCounter : MonoBehaviour 
{
	public GameObject gruber;
	public GameObject soldier;
	public EnamyBeAgresive makeAggresive;
	public AudioClip clip;
	bool m_state = false;
	bool m_state2 = false;

	public float StopClock = 10;
	public float StopClock2 = 3;

	void Update()
	{
		if(AlarmTrigger.IsAlarmOn)
		{		
			StopClock -= Time.deltaTime;
			StopClock2 -= Time.deltaTime;
		}


		//counter when alarm is on for proper mission fail.
		if (StopClock < 0 && m_state==false)
		{	
			Invoke("MissionFailed", 3);
			m_state = true;
		}

		if (StopClock2 < 0 && m_state2==false)
		{
			m_state2 = true;
		}
	}

	void MissionFailed()
	{
	}

	void OnTriggerEnter (Collider other)
	{		
		if(other.tag=="Player" || other.tag=="PlayersAditionalTriger")
		{			
			//activate gruber.
			gruber.SetActive(true);
			gruber.GetComponent<GruberStart>().enabled = true;
			
			//wait half a second and then activate soldier standing in the lobby.
			Invoke ("solAc", 0.5f);

			Invoke ("aggres", 1.5f);

			AlarmTrigger.AlarmON(true);
		}
	}

	void solAc()
	{
		//activate soldier standing in the lobby.
		soldier.SetActive(true);
	}

	void aggres()
	{
		//soldier standing in the lobby go aggresive.
		makeAggresive.GoAgresive();
		Destroy(gameObject);
	}
}

using UnityEngine;

public class L0GestapoTriger : MonoBehaviour 
{

	public EnamyPatrol patrol;
	public EnamyBeAgresive gestapo;
	public int index1=5;
	public int index2=100;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter(UnityEngine.Collider other) 
	{
		if (patrol.patrolindex > index1 && patrol.patrolindex < index2)
		{
			gestapo.enabled=false;
		}
		else 
		{
			gestapo.enabled=true;
		}
	}
}

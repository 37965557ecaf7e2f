/*
 * Copies whether the attached Rigidbody is asleep into a public field every frame.
 */
using UnityEngine;

public class testRigid : MonoBehaviour
{
	public bool sleeping;
	
	void Start()
	{
		
	}

	// Update is called once per frame
	void Update()
	{
		sleeping = GetComponent<Rigidbody>().IsSleeping();
	}
}

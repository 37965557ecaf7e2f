/*
 * Each LateUpdate turns joint a further angle degrees about its own local forward axis.
 */
using UnityEngine;

public class animTest : MonoBehaviour 
{
	public Transform joint;
	public float angle = 1.0f;
	
	private void LateUpdate()
	{
		Quaternion a = joint.rotation;
		Quaternion b = Quaternion.AngleAxis(angle, Vector3.forward);
		
		joint.rotation = a * b;		
	}	
}

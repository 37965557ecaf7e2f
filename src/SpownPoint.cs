/*
 * On Start, copies the position and rotation of an object tagged SpownPoint, if one exists.
 */
using UnityEngine;

public class SpownPoint : MonoBehaviour
{					
	private void Start()
	{
		GameObject SpownPoint = GameObject.FindGameObjectWithTag( "SpownPoint" );
		if( SpownPoint )
		{
			transform.position = SpownPoint.transform.position;
			transform.rotation = SpownPoint.transform.rotation;
		}
	}
}

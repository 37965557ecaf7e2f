/*
 * Holds the patrol transforms set in the inspector, in array order.
 */
using UnityEngine;

public class WayPoints : MonoBehaviour {
	public Transform[] PatrolTransforms;
}

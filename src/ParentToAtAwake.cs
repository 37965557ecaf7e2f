/*
 * Reparents this object under Parent on Awake, then disables itself.
 */
using UnityEngine;

public class ParentToAtAwake : MonoBehaviour
{
	public Transform Parent;

	void Awake ()
	{
		transform.parent = Parent;
		enabled = false;
	}
}

/*
 * Logs an error at wake if the assigned fader is not active in the hierarchy.
 */
using UnityEngine;

public class checkFader : MonoBehaviour {
	public GameObject fader;
	
	void Awake () {
		
		if (!fader.activeInHierarchy)
		{
			Debug.LogError("Fader is Disabled");
		}
	}
}

/*
 * Turns this object each frame to face the camera under the object tagged Player, which is looked
 * up once at start.
 */
using UnityEngine;

public class LookAtPlayer : MonoBehaviour {

	Transform trans;
	Transform objectToLookAt;

	void Start () 
	{
		trans = gameObject.transform;
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		Camera cam = player.GetComponentInChildren<Camera>();
		objectToLookAt = cam.transform;

	}
	
	void Update () 
	{
	trans.LookAt(objectToLookAt);
	}
}

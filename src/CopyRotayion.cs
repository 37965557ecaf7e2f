/*
 * Each frame, copies the main camera's world rotation onto this object.
 */
using UnityEngine;

public class CopyRotayion : MonoBehaviour {
	private Transform player;
	private Transform trans;
	
	void Start () {
		player = Singles.MainCamera;
		trans = transform;
	}
	
	void Update () {
		trans.rotation = player.rotation;
	}
}

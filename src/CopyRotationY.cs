/*
 * Each frame, sets this object's world yaw to another transform's while keeping its own world
 * pitch and roll.
 */
using UnityEngine;

public class CopyRotationY : MonoBehaviour {

	public Transform ObjToCopy;
	private Transform trans;
	private Vector3 rot = Vector3.zero;

	// Use this for initialization
	void Start () {

		trans = transform;
	}
	
	// Update is called once per frame
	void Update () {
		// Reuses one cached vector each frame, so no new vector is built per update.
		rot.Set (trans.eulerAngles.x, ObjToCopy.eulerAngles.y, trans.eulerAngles.z);
		trans.eulerAngles = rot;
	}
}

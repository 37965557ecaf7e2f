/*
 * Turns this object about its local z axis at 100 degrees per second, using the transform cached
 * in Start.
 */
using UnityEngine;

public class LoadingWheelRotation : MonoBehaviour {

	private Transform trans; //caching transform is faster

	// Use this for initialization
	void Start () {
		trans = this.transform;
	}
	
	// Update is called once per frame
	void Update () {
		//rotates with a speed of 100 around the z axis, time.deltatime for frame independent movement
		trans.Rotate (0,0,100* Time.deltaTime);

	}
}

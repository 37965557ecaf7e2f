/*
 * Draws an on-screen joystick. On the first frame of a touch, the base is placed at
 * InitialPosition, converted through the parent camera at the original local depth. After that,
 * the child knob is offset by Axis times scale.
 */
using UnityEngine;

public class JoystikDrawer : MonoBehaviour {


	public SimpleJoystick JoyToObserve;
	public float scale = 0.5f;
	private Transform trans;
	private Transform child;
	private Vector3 tempV3 = Vector3.zero;
	private Camera cam;
	private Renderer r1;
	private Renderer r2;
	private bool isShow;
	private float z;


	// Use this for initialization
	void Start () {
	trans = transform;
	z = trans.localPosition.z;

	if (trans.childCount == 0)
	Debug.LogError("need child");

	child = trans.GetChild(0);

	cam = gameObject.GetComponentInParent<Camera>();
	r1 = trans.GetComponent<Renderer>();
	r2 = child.GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {

	// A zero InitialPosition means no touch. It hides both renderers and clears isShow, so the
	// next touch repositions the base.
	if (JoyToObserve.InitialPosition==Vector2.zero) 
	{
		isShow=false;
		r1.enabled = false;
		r2.enabled = false;
	}
	else 
	{
		if (!isShow)
		{
				r1.enabled = true;
				r2.enabled = true;
				isShow=true;
				tempV3.Set(JoyToObserve.InitialPosition.x,JoyToObserve.InitialPosition.y,z);
				tempV3 = cam.ScreenToWorldPoint(tempV3);
				trans.position = tempV3;
		}

		tempV3.Set(JoyToObserve.Axis.x*scale,JoyToObserve.Axis.y*scale,0);
		child.localPosition = tempV3;
	}

	}


}

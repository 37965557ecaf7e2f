/*
 * Runs an on-screen button that sits under a camera. Start works out the button's screen rectangle
 * and world box from a corner child, and returns early if something is missing. Update then checks
 * touches, the mouse and a key in that order. While any of them holds, ButtonPresed stays true.
 * ButtonTaped is true for the single frame after release, and the click sound plays once per
 * press.
 */
using UnityEngine;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class TouchButton : MonoBehaviour {

	public bool MouseCheck  = true,PlaySound = true;
	/// <summary>
	/// Never assigned or read here.
	/// </summary>
	[HideInInspector] public float ButonViewportXposition, ButonViewportYposition;
	public KeyCode Pc_Alternative = KeyCode.B;
	/// <summary>
	/// ButtonPresed means held this frame. ButtonTaped is a one-frame pulse after release.
	/// </summary>
	public bool ButtonPresed, ButtonTaped;

	Transform CornerPoint;
	/// <summary>
	/// CanPlay starts true only when PlaySound is on. It is cleared on the first Click of a press
	/// and set again on release.
	/// </summary>
	bool PresedLastFrame, AlternativeKey, CanPlay;
	Camera _camera;
	
	Rect Buttons_touch_zone;

	AudioSource audiosource;
	Bounds bound;
	// Use this for initialization
	void Start () {

		Transform _parent = transform.parent;


		if (_parent == null)
	
		{
			Debug.LogError("I need e parent with camera !",transform);
			return;
		}

		_camera = GetComponentInParent<Camera>();

		if (_camera == null) 
		{
			Debug.LogError(name + " put this button in a camera object !",transform);
			return;
		}

		// With a single child, that child is used as the corner whatever its name. With more
		// children, the one named Corner is looked up.
		if(transform.childCount == 1)
			CornerPoint = transform.GetChild(0);

		else
		{
			for(int i =0; i < transform.childCount; i++)
			{

				Transform _child = transform.GetChild(i);
				if (_child.name == "Corner")
					CornerPoint = _child;
			}

			if(CornerPoint == null)
			{
				Debug.LogError("Buton needs emptyobject named Corner in order to set touch zone (Readme.txt)",transform);
				return;
			}
		}

		if (PlaySound)
		{
			CanPlay = true;

			audiosource = gameObject.GetComponent<AudioSource>();

			if (audiosource == null)
			{
				Debug.LogError(this.transform.name+" :  AudioSource with clip is needed (Readme.txt)",transform);
				return;
			}
		}

		
		AlternativeKey = true;

		// On phones, only touch input is checked.
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
		{
			AlternativeKey = false;
			MouseCheck = false;
		}


		// The corner marks half the button's extent, so each offset is doubled to get the full
		// size of the world box used for mouse ray tests.
		Vector3 vect = new Vector3(Mathf.Abs(transform.position.x - CornerPoint.position.x) * 2,
		                           Mathf.Abs(transform.position.y - CornerPoint.position.y) * 2,
		                           Mathf.Abs(transform.position.z - CornerPoint.position.z) * 2);

		bound = new Bounds(transform.position,vect);

		Vector3 tempCorner = _camera.WorldToScreenPoint(CornerPoint.position);
		Vector3 tempCenter = _camera.WorldToScreenPoint(transform.position);
		
		// The touch rectangle is centered on the button's screen position. Example: a center at
		// (100,60) and a corner at (120,80) give a 40x40 rectangle starting at (80,40). It is
		// computed only once, in Start.
		Buttons_touch_zone = new Rect (0, 0, 0, 0);
		Buttons_touch_zone.width = 2*Mathf.Abs(tempCorner.x - tempCenter.x);
        Buttons_touch_zone.height = 2 * Mathf.Abs(tempCorner.y - tempCenter.y);
		Buttons_touch_zone.center = tempCenter;
				

	}
	
	// Update is called once per frame
	void Update () {
	


		if(Input.touchCount > 0)
		{
			foreach(Touch singleTouch in Input.touches)
			{
				// Any touch inside the rectangle counts, whatever its phase, and the rest of the
				// checks are skipped for this frame.
				if( Buttons_touch_zone.Contains(singleTouch.position))
				{
					Click();
					return;
				}
			}
		}

		if (MouseCheck)
		{
			if (Input.GetMouseButton(0))
			{
				Ray ray = _camera.ScreenPointToRay (Input.mousePosition);
				if (bound.IntersectRay(ray))
				{
					Click();
					return;
				}
			}
		}

		if(AlternativeKey)
		{
			if(Input.GetKey(Pc_Alternative))
			{
				Click();
				return;
			}
		}


		ButtonPresed = false;
		ButtonTaped = false;

		// Reached only in a frame with no input after a frame with input, so the tap pulse fires
		// once per release.
		if(PresedLastFrame)
		{
			PresedLastFrame = false;
			ButtonTaped = true;
			CanPlay = true;
		}
	}

	void Click()
	{
		ButtonPresed = true;
		ButtonTaped = false;
		PresedLastFrame = true;

		if(PlaySound)
		{
			if(CanPlay)
			{
				audiosource.Play();
				CanPlay = false;
			}

		}
	}

	
}

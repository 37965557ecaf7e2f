/*
 * Turns touches inside a screen zone into tap counts and swipe pulses for subclasses. Update
 * follows one finger at a time. A touch that begins inside the zone claims touchId. While that
 * finger moves, the position is stored and TouchChanged runs. When the finger is gone, the press
 * ends and WasSlashed classifies it. SlashV and SlashH are cleared every frame, so a swipe shows
 * for one frame only. TouchZone turns screen fractions into pixel rectangles, and SlashData holds
 * the swipe thresholds.
 */
using UnityEngine;
using System;

public abstract class TouchJoystickBase : MonoBehaviour
{
	public		TouchZone	touchZone = new TouchZone();
	public SlashData slashData = new SlashData();
							
	public		int			taps;
	public		int			SlashV, SlashH;		
	public		bool		isTouched;
	public	float TapTimeWindow = 0.5f;

	/// <summary>
	/// Screen size recorded in Start. Update recomputes the zone whenever the current size differs
	/// from it.
	/// </summary>
	public		float       ScreenWidth, ScreenHeight;
	
	protected	int			touchId = -1;
	protected	Vector2		deltaPosition = Vector2.zero;

	protected abstract void	TouchChanged();

	Rect _touchZone;

	float touchEndTime, lastTouchTime, curentTouchStartTime;
	protected Vector2 curentTouchStartPosition,touchLastPosition;
	
	public virtual void	Start()
	{
		ScreenWidth = Screen.width;
		ScreenHeight = Screen.height;

		_touchZone =  touchZone.GetTouchZone();
	}
	
	public virtual void	Update()
	{
		if (ScreenWidth != Screen.width || ScreenHeight != Screen.height)
		{
			_touchZone =  touchZone.GetTouchZone();
		}

		SlashV = 0;
		SlashH = 0;

		
		foreach(Touch t in Input.touches)
		{ 
			// A new touch inside the zone takes over tracking even if another finger is already
			// held. A tap is counted when it starts within TapTimeWindow of the previous touch's
			// start.
			if(t.phase == TouchPhase.Began && _touchZone.Contains(t.position))
			{
				isTouched = true;
				touchId = t.fingerId;
				curentTouchStartPosition = t.position;
				curentTouchStartTime = Time.time;


				if (curentTouchStartTime - lastTouchTime < TapTimeWindow )
				{
					taps ++;
				}
				
				return;
			}
			
			// A held finger stops the tap streak once it lasts longer than TapTimeWindow.
			if (touchId == t.fingerId)
			{
				if (t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)
				{
					if (Time.time - curentTouchStartTime > TapTimeWindow)
					{
						taps = 0;
					}
					
					touchLastPosition = t.position;
					deltaPosition = t.deltaPosition;
					TouchChanged();
					return;
				}
			}
		}

		// Reached only when the tracked finger is no longer active. Its start time becomes
		// lastTouchTime for the next tap check.
		if(touchId >-1)
		{
			touchEndTime = Time.time;
			lastTouchTime = curentTouchStartTime;
	        WasSlashed();
		}

		// Taps also reset after TapTimeWindow passes without a new touch.
		if (Time.time - touchEndTime > TapTimeWindow)
		{
			taps = 0;
		}

		touchId = -1;
		isTouched = false;
	}

	void WasSlashed()
	{


		// Only presses that last at most SlashWindow seconds, from start to release, can be
		// swipes.
		if (touchEndTime -  lastTouchTime > slashData.SlashWindow) 
		{
			return;
		}

		
		float deltaX = Mathf.Abs(curentTouchStartPosition.x - touchLastPosition.x);
		float deltaY = Mathf.Abs(curentTouchStartPosition.y - touchLastPosition.y);


		//vertical
		if (deltaY > slashData.VSlashMinSize * (_touchZone.height) && (deltaY / deltaX)  > slashData.VSlashTolerance )
		{
            SlashV = 1;
        }

		// A downward swipe becomes -1. Flipping a zero leaves it at zero.
		if(touchLastPosition.y < curentTouchStartPosition.y)
			SlashV *= -1;

        if (SlashV != 0)
            Debug.Log("SlashV  " + SlashV);

		//horizontal
		if (deltaX > slashData.HSlashMinSize * (_touchZone.width) && (deltaX / deltaY)> slashData.HSlashTolerance)
		{
            SlashH = 1;
        }

		if(touchLastPosition.x < curentTouchStartPosition.x)
			SlashH *= -1 ;

        if(SlashH != 0)
            Debug.Log("SlashH  " + SlashH);
	}
	
	/// <summary>
	/// Makes the next touch's start be measured against time zero for tap counting.
	/// </summary>
	public void SetLastTouchToZero()
	{
		lastTouchTime = 0;
	}
}


/************************************************************/
[Serializable]
public class TouchZone
{
	public float	y = 0.000f;
	public float	x = 0.6f;
	public float	x1 = 1f;
	public float	y1 = 0.9f;
	public bool		showTouchZone = true;

	Rect r = new Rect();
	
	/// <summary>
	/// The fields are fractions of the screen and are clamped to 0..1 in place. Example: on a
	/// 1000x500 screen, x=0.6, x1=1, y=0 and y1=0.9 give a rectangle at (600,0) of size 400x450,
	/// with y measured from the bottom as touch positions are.
	/// </summary>
	public Rect GetTouchZone()
	{
		x = Mathf.Clamp01(x);
		y = Mathf.Clamp01(y);
		x1 =  Mathf.Clamp01(x1);
		y1 = Mathf.Clamp01(y1);

		float _x =  Screen.width * x;
		float _width =  Mathf.Abs((x - x1) * Screen.width);

		_x =  Mathf.Clamp(_x,0,Screen.width);
		_width =  Mathf.Clamp(_width,0,Screen.width-_x);

		float _y = Screen.height * y;
		float _height = Mathf.Abs(_y - (y1* Screen.height));

		_y = Mathf.Clamp(_y,0,Screen.height);
		
		
		_height =  Mathf.Clamp(_height,0,Screen.height - _y );

		r.Set (_x, _y, _width, _height );

		return r;
	}

	/// <summary>
	/// Uses the rectangle from the last GetTouchZone call and flips its y for IMGUI's top-left
	/// origin. The example above becomes y=50.
	/// </summary>
	public Rect GetGuiRect()
	{
		float _y = Screen.height - r.y - r.height;
		_y = Mathf.Clamp(_y,0,Screen.height);

		Rect result = new Rect (r.x, _y, r.width, r.height);
		return result;
	}
	
	public void ShowTouchZone()
	{
		if (showTouchZone) 
		{
			//ShowTouchZone supported only in the editor;
			if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) 
			{
				GUI.Box (GetGuiRect (), "Touch zone editor test");
			}
		}
	}
	

}
/************************************************************/


[Serializable]
public class SlashData
{
	/// <summary>
	/// SlashWindow is in seconds. The MinSize values are fractions of the zone's width or height.
	/// The Tolerance values are the least ratio of main-axis travel to cross-axis travel.
	/// </summary>
	public float SlashWindow = 0.5f;
	public float HSlashMinSize = 0.5f, VSlashMinSize = 0.5f;
	public float HSlashTolerance = 2, VSlashTolerance = 2;
}

/************************************************************/

/*
 * Shares a fixed pool of sense bars among callers that draw once per frame. The first
 * DrawSenseProgresBar call in a new frame hides all bars and restarts the index, and each later
 * call claims the next bar.
 */
using UnityEngine;

public class HUD : MonoBehaviour {

	
	[SerializeField]
	SenseProgresBar[] senseBars;
	static HUD instance;
	public static GameObject GO;
	static float lastFrame;
	static int barIndex;

	public static void Disable()
	{
		instance.gameObject.SetActive(false);
	}

	public static void Enable()
	{
		instance.gameObject.SetActive(true);
	}

	void Awake()
	{
		instance = this;
		lastFrame = 0;
		barIndex = -1;
		GO = gameObject;
	}

	void Start()
	{
		int leng = instance.senseBars.Length;
		for (int i = 0; i < leng; i++)
		{
			senseBars[i].Awake();
		}
	}

	void OnDestroy()
	{
		instance = null;	
		GO = null;
	}




	/// <summary>
	/// Returns the bar with the smallest sortingDistance still above sDis, or -1 if none is
	/// farther. Example: bars at 5, 8 and 12 with sDis 6 give index 1.
	/// </summary>
	static int FindFarestBar(float sDis)
	{
		SenseProgresBar[] bars = instance.senseBars;
		int leng = bars.Length;
		float minDist = 100000000;
		int index = -1;
		for (int i = 0; i < leng; i++)
		{
			if (bars[i].sortingDistance > sDis)
			{
				if (bars[i].sortingDistance < minDist)
				{
					index = i;
					minDist = bars[i].sortingDistance;
				}
			}
		}
		return index;
	}



	public static void HideAllBars()
	{
		SenseProgresBar[] bars = instance.senseBars;
		int leng = bars.Length;
		for (int i = 0; i < leng; i++)
		{
			bars[i].Show(false);
		}
	}

	public static bool DrawSenseProgresBar(float value, float angle, float sortingDistance)
	{
		SenseProgresBar[] bars = instance.senseBars;

		//reset
		if (lastFrame != Time.frameCount)
		{
			barIndex = -1;
			lastFrame = Time.frameCount;
			int leng = bars.Length;
			for (int i = 0; i < leng; i++)
			{
				bars[i].Show(false);
			}
		}

		barIndex++;

		// When the pool is used up, take over a farther caller's bar; with none farther, return
		// false.
		if (barIndex >= bars.Length)
		{
			barIndex = FindFarestBar(sortingDistance);
		}

		if (barIndex > -1)
		{
			// The bar hides when value is at most 0.01 or has reached 1.
			bool show = value > 0.01f && value < 1;

			bars[barIndex].Show(show);
			bars[barIndex].sortingDistance = sortingDistance;
			bars[barIndex].UpdateBar(value, angle);
			return true;
		}
		return false;
	}

}

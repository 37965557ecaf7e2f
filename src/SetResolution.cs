/*
 * While this object lives, fullscreen resolution is the start size times ResolutionMultiplier,
 * restored on destroy; a multiplier of 1 skips both. Example: 1920×1080 at 0.5 gives 960×540.
 */
using UnityEngine;

public class SetResolution : MonoBehaviour
{
	void Start()
	{
		if (MySettings.ResolutionMultiplier != 1)
		{
			Screen.SetResolution(Mathf.RoundToInt(MySettings.StartScreenWidth * MySettings.ResolutionMultiplier), Mathf.RoundToInt(MySettings.StartScreenHeight * MySettings.ResolutionMultiplier),true);
		}
	}

	void OnDestroy()
	{
		if (MySettings.ResolutionMultiplier != 1)
		{
			Screen.SetResolution(Mathf.RoundToInt(MySettings.StartScreenWidth) , Mathf.RoundToInt(MySettings.StartScreenHeight),true);
		}
	}
}

/*
 * Shows the stored cover sensitivity on a slider at half scale, and writes the slider value back
 * doubled.
 */
using UnityEngine;

public class CoverSensivityChange : MonoBehaviour {

	public UISlider coverSensivity;
	
	void OnEnable () 
	{
		coverSensivity.value = 0.5f * MySettings.coverSensivity;
	}

	void Start()
	{
		OnEnable();
	}

	public void ChangeSensivity()
	{
		MySettings.coverSensivity = coverSensivity.value * 2f;
	}
}

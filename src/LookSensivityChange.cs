/*
 * Binds a slider to look sensitivity: the slider shows half the stored value, and ChangeSensivity
 * stores the slider value doubled.
 */
using UnityEngine;

public class LookSensivityChange : MonoBehaviour {

	public UISlider lookSensivity;
	
	void OnEnable () 
	{
		lookSensivity.value = 0.5f * MySettings.lookSensivity;
	}

	void Start()
	{
		OnEnable();
	}

	public void ChangeSensivity()
	{
		MySettings.lookSensivity = lookSensivity.value * 2f ;
	}
}

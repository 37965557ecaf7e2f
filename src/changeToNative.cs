/*
 * A click restores the start-up resolution from MySettings in fullscreen, once per enable.
 * Enabling resets that guard and shows that size in label.
 */
using UnityEngine;

public class changeToNative : MonoBehaviour 
{
	
	public UILabel label;
	
	private bool once;
	
	public void OnClick()
	{
		if(once)
			return;		
		
		Screen.SetResolution(MySettings.StartScreenWidth, MySettings.StartScreenHeight, true);
		once = true;
	}

	void OnEnable()
	{
		once = false;
		
		label.text = MySettings.StartScreenWidth + " X " + MySettings.StartScreenHeight;
	}
}

/*
 * A click halves the fullscreen resolution, e.g. 1920x1080 to 960x540, once per enable. Enabling
 * resets that guard and shows the current size in label.
 */
using UnityEngine;

public class ChangeResTest : MonoBehaviour 
{
	
	public UILabel label;
		
	private bool once;
	
	public void OnClick()
	{
		if(once)
			return;
				
		Screen.SetResolution(Mathf.RoundToInt(Screen.width * .5f), Mathf.RoundToInt(Screen.height*.5f), true);
		once = true;
	}
		
	void OnDisable()
	{
	}
	
	void OnEnable()
	{
		once = false;
		label.text = Screen.width + " X " + Screen.height;
	}
}

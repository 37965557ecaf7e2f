/*
 * While the game is unpaused and the player is alive, holding Escape calls
 * settingIcon.Settings(false) every frame.
 */
using UnityEngine;

public class AppEscape : MonoBehaviour {
	public ButtonSettings settingIcon;
	
	void Update () 
	{		
		if(!MySettings.Pause && Player.playerInfo.Health > 0 &&  Input.GetKey(KeyCode.Escape))
			settingIcon.Settings(false);
	}
}

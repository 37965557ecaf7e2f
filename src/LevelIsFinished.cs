/*
 * On start, records the level as finished, disables player movement and look, and fills both
 * labels from TextsAndMessages.
 */
using UnityEngine;

public class LevelIsFinished : MonoBehaviour {

	[SerializeField]
	UILabel mainMenu;
	[SerializeField]
	UILabel nextMission;

	void Start () 
	{
		MySettings.LevelWasFinish();
		Player.MotorOFF();
		Player.LookOFF();
		mainMenu.text=TextsAndMessages.MainMenu;
		nextMission.text=TextsAndMessages.NextMission;
	}
}

/*
 * Click resets time scale to 1, passes openMissionSelect to the main menu and loads Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MissionEndMainMenu : MonoBehaviour {
	public bool openMissionSelect;

	void OnClick()
	{
		MainMenu.OpenMissionSelect = openMissionSelect;
		Time.timeScale = 1;
		MySettings.curentTimeScale = 1;
		SceneManager.LoadScene("Menu");
	}
}

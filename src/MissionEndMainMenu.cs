using UnityEngine;
using UnityEngine.SceneManagement;

public class MissionEndMainMenu : MonoBehaviour {

	void OnClick()
	{
		Time.timeScale = 1;
		MySettings.curentTimeScale = 1;
		SceneManager.LoadScene("Menu");
	}
}

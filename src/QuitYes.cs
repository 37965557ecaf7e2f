/*
 * Quits. If the rated flag is 0 and one or more missions are finished, it loads RateQuit instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class QuitYes : MonoBehaviour {

	public void QuitApp()
	{
		int x = PlayerPrefs.GetInt(MySettings.GameRatedName, 0);
		int y = PlayerPrefs.GetInt("MissionsFinished", -1);

		if (x == 0 && y >=1  )
		{
			SceneManager.LoadScene("RateQuit");
		}
		else
		{
			Application.Quit();
		}
	}

		
}

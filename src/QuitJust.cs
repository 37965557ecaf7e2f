using UnityEngine;

/// <summary>
/// Click logs a line and quits the application.
/// </summary>
public class QuitJust : MonoBehaviour {



	public void OnClick()
	{
		Debug.Log("Selratia: Application -Quit");
		Application.Quit();	
	}

	
}

using UnityEngine;

/// <summary>
/// CancelQuit has an empty body, so calling it changes nothing.
/// </summary>
public class QuitNo : MonoBehaviour {

	public void CancelQuit()
	{
		
		
	}
}

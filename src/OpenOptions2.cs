/*
 * Click deactivates WindowsToClose, then activates WindowToOpen, skipping any unassigned one.
 */
using UnityEngine;

public class OpenOptions2 : MonoBehaviour {
	public GameObject WindowsToClose;
	public GameObject WindowToOpen;

	void OnClick()
	{
		if (WindowsToClose != null)
		{
			WindowsToClose.SetActive(false);
		}
		if(WindowToOpen!=null)
		{
			WindowToOpen.SetActive(true);
		}
		
	}
}

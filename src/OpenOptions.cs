/*
 * Click activates panel and window, skipping either one left unassigned.
 */
using UnityEngine;

public class OpenOptions : MonoBehaviour {

	public GameObject panel;
	public GameObject window;

	void OnClick()
	{
		if (panel != null)
		{
			panel.SetActive(true);
		}
		if(window!=null)
		{
			window.SetActive(true);
		}
		
	}
}

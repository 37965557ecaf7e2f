/*
 * Closes a message window on click: unpauses, hides the content from SetupClick if any, then calls
 * Notifi.
 */
using UnityEngine;

public class MessageOK : MonoBehaviour {

	public notifi Notifi;
	public delegate void notifi();
	bool motor;
	bool look;
	bool hud;
	GameObject content;

	

	void Awake()
	{
		// The empty handler keeps Notifi non-null for OnClick.
		Notifi += new notifi(empty);
	}

	public void SetupClick(GameObject messagecontent = null)
	{
		content = messagecontent;
	}

	public void OnClick()
	{
		Player.UnPause();
		if (content)
		{
			content.SetActive(false);
		}
		Menus.HideMessageWindow();

		Notifi();
	}



	void empty()
	{
		
	}
}

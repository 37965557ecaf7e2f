/*
 * Gives static access to the level's menu windows through a single instance set in Awake. It finds
 * the one MessageWindow among its children and fills the button labels from TextsAndMessages.
 * Other code can then show the message window, the restart windows and the next-mission window.
 * ShowMessage pauses the player and passes the optional content object to the OK button.
 */
using UnityEngine;

public class Menus : MonoBehaviour 
{
	MessageWindow mWindow;
	[SerializeField]
	GameObject restartWindow;
	[SerializeField]
	GameObject restartWindowDead;
    [SerializeField]
    GameObject nextMissionWindow;
	GameObject Messagecontent;

	private static Menus instance;

	[SerializeField]
	UILabel label_restartMission1;
	[SerializeField]
	UILabel label_mainMenu1;
	[SerializeField]
	UILabel label_exit1;
	[SerializeField]
	UILabel label_restartMission2;
	[SerializeField]
	UILabel label_mainMenu2;
	[SerializeField]
	UILabel label_continue;
	[SerializeField]
	UILabel label_options;
	[SerializeField]
	UILabel label_continue2;

	void Awake()
	{
		instance = this;
		// Inactive children are included, so the window is found while it is hidden.
		Component[] mWindows = gameObject.GetComponentsInChildren(typeof(MessageWindow),true);
		if (mWindows.Length==0)
			Debug.Log("Selratia: where is MessageWindow?",this);
		if (mWindows.Length>1)
			Debug.Log("Selratia: more then one MessageWindow !!!",this);
		if (mWindows[0]==null)
			Debug.Log("Selratia: MessageWindow =NULL !!!",this);
		
		mWindow=(MessageWindow)mWindows[0];
		// Assigning a do-nothing handler gives the button a non-null Notifi before any message is
		// shown.
		mWindow.ButtonClick.Notifi= empty;
	}
	
	void Start () 
	{
		label_restartMission1.text = TextsAndMessages.RestartMission;
		label_mainMenu1.text = TextsAndMessages.MainMenu;
		label_exit1.text = TextsAndMessages.Exit;
		label_restartMission2.text = TextsAndMessages.RestartMission;
		label_mainMenu2.text = TextsAndMessages.MainMenu;
		label_continue.text = TextsAndMessages.Continue;
		label_continue2.text = TextsAndMessages.Continue;
		label_options.text = TextsAndMessages.Options;
	}

	void empty(){}


	void OnDestroy()
	{
		instance = null;
	}

	public static MessageOK ShowMessageButton()
	{
		return instance.mWindow.ButtonClick;
	}
	
	public static void ShowMessage(string Text, string Caption, GameObject content=null, string Button = "Ok")
	{
		Player.Pause(true);
		instance.Messagecontent = content;
		// The button gets content before the window is activated. When content is null, the
		// SetActive below is skipped.
		instance.mWindow.ButtonClick.SetupClick(content);
		instance.mWindow.gameObject.SetActive(true);
		if (instance.Messagecontent) 
			instance.Messagecontent.SetActive(true);
		instance.mWindow.Caption.text = Caption;
		instance.mWindow.Text.text = Text;
		instance.mWindow.Buton.text = Button;

	}
	
	public static void HideMessageWindow()
	{
		instance.mWindow.gameObject.SetActive(false);
	}
	
	public static void ShowRestartWindowDead()
	{
		instance.restartWindowDead.SetActive(true);
	}
	
	public static void ShowRestartWindow()
	{
		instance.restartWindow.SetActive(true);
	}

    public static void ShowNextMissionWindow()
    {
        instance.nextMissionWindow.SetActive(true);
    }
}

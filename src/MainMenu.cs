/*
 * Sets up the main menu. Awake publishes the mission count and the finished-mission progress as
 * statics, loaded from MySettings unless a debug value is set. Start fills the localized labels,
 * hides the start button once any mission is finished, restores the first recorded screen
 * resolution and consumes the OpenMissionSelect request. Update consumes the MySettings.Credits
 * flag, so credits can be requested from another scene before Menu loads.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	/// <summary>
	/// Copied to the static MissionsCount in Awake.
	/// </summary>
	public int missionsCount = 3;

	[SerializeField]
	int debugMissionsFinished = -1;

	/// <summary>
	/// Static, so the screen size is recorded only once per run, even when Menu reloads.
	/// </summary>
	static bool once = false;
	static bool once1 = false;



	public GameObject startButton;
    [SerializeField] ShowMissionWindow selectMissionButton;
    [SerializeField] MissionSelect missionSelect;

    [SerializeField] UILabel label_start;
    [SerializeField] UILabel label_cont;
    [SerializeField] UILabel label_credits;
    [SerializeField] UILabel label_qiut;
    [SerializeField] UILabel label_options;
    [SerializeField] UILabel label_misionselect;
    [SerializeField] UILabel label_misionselect1;
    [SerializeField] UILabel label_unlock;
    [SerializeField] UILabel label_start2;
    [SerializeField] UILabel label_back;


	public static int MissionsCount = 3;
	/// <summary>
	/// Index of the highest finished mission, where -1 means none; MissionSelect uses it to decide
	/// how many missions to list.
	/// </summary>
	public static int MissionsFinished = -1;

    public static bool OpenMissionSelect = false;

    void Awake() {
		MissionsCount = missionsCount;

		if (debugMissionsFinished < 0) {
			MySettings.LoadGameSettings();
			MissionsFinished = MySettings.MissionsFinished;
			AudioListener.volume = 1;
			AudioListener.pause = false;
		}
		else {
			MissionsFinished = debugMissionsFinished;
			Debug.LogError("Jordan: Debug is on !!!");
		}
	}
	
	void OnDestroy() {
	}
	
	void Start () {
        // Only a fresh game with no finished mission keeps the start button.
        if (MissionsFinished < 0) {
            startButton.GetComponentInChildren<UILabel>().text = TextsAndMessages.Start;
        }
        else {
            startButton.SetActive(false);
        }

        // Values already stored in MySettings are kept; only zeros are replaced by the current
        // size.
        if (!once) {
            if (MySettings.StartScreenWidth == 0) {
                MySettings.StartScreenWidth = Screen.width;
            }
            if (MySettings.StartScreenHeight == 0) {
                MySettings.StartScreenHeight = Screen.height;
            }

            once = true;
        }		

		// Returns to the recorded size in fullscreen whenever the current screen differs, on every
		// menu start.
		if (MySettings.StartScreenWidth != Screen.width || MySettings.StartScreenHeight != Screen.height) {
			Screen.SetResolution(MySettings.StartScreenWidth, MySettings.StartScreenHeight, true);
		}

        // One-shot request, cleared before use, to reopen the mission window.
        if (OpenMissionSelect) {
            OpenMissionSelect = false;
            selectMissionButton.OnClick();
        }

        label_start.text = TextsAndMessages.Start;
		label_start2.text = TextsAndMessages.Start;
		label_back.text = TextsAndMessages.Back;
        label_credits.text = TextsAndMessages.Credits;
        label_qiut.text = TextsAndMessages.Quit;
        label_options.text = TextsAndMessages.Options;
        label_misionselect.text = TextsAndMessages.MissionSelect;
        label_unlock.text = TextsAndMessages.Unlock;
        label_misionselect1.text = TextsAndMessages.MissionSelect;
    }


	void Update () {
		if (MySettings.Credits) {
			MySettings.Credits = false;
			CreditsButton.Credits();
		}
	}

	/// <summary>
	/// Writes the current MissionsFinished to PlayerPrefs from the inspector context menu.
	/// </summary>
	[ContextMenu("SetFinishedLevels")]
	void SetFinishedLevels() {
		PlayerPrefs.SetInt("MissionsFinished", MissionsFinished);
		PlayerPrefs.Save();
	}

}

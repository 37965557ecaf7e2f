/*
 * One entry in the mission list. MissionSelect places and labels it and switches it between the
 * normal and locked looks. A click marks it selected, publishes its scene and screen names through
 * MySettings, and records MissionSelect.SelectedMission.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MissionClick : MonoBehaviour {
	
	public int MissionNumber = 1;
    public UILabel label;
    public UIButton button;
    public UISprite lockSprite;
	public bool isLocked = false;
    public MissionSelect missionSelect;

	/// <summary>
	/// Label x positions; the locked layout shifts the label right to make room for the lock
	/// sprite.
	/// </summary>
	static float xNormal = 60;
	static float xLocked = 115;

    Color oldColor;
    Color selectedColour = new Color(0.44f, 0.48f, 0.73f, 1);
    Color lockedColour = new Color(0.56f, 0.56f, 0.56f, 1);

    /// <summary>
    /// Static scratch vector shared by every entry.
    /// </summary>
    static Vector3 localPosition;

	void Start () {
        oldColor = label.color;
	}

    public void OnClick() {
        // ClearAll resets every entry's colour first, so only this one keeps the highlight.
        missionSelect.ClearAll(MissionNumber, isLocked);
        button.defaultColor = selectedColour;

        MySettings.LevelToLoad = LevelNames.SceneByNumber(MissionNumber);
        MySettings.ScreenName = LevelNames.GetScreenName(MissionNumber);

        MissionSelect.SelectedMission = MissionNumber;
    }

	public void SetMission(string name, int mission) {
        // Captures the label colour now, because this may run before Unity calls Start.
        Start();
		label.text = name;
        MissionNumber = mission;

        Vector3 p = transform.localPosition;
        // Stacks entries 50 units apart by index: mission 2 sits at y = -100.
        p.y = -50 * mission;
        transform.localPosition = p;
		lockSprite.gameObject.SetActive(false);
	}

    /// <summary>
    /// Locked entries turn grey; the others go back to the label colour captured in Start.
    /// </summary>
    public void Clear() {
        button = GetComponent<UIButton>();
        if (isLocked) {
            button.defaultColor = lockedColour;
        }
        else {
            button.defaultColor = oldColor;
        }
    }

	public void ShowLocked() {
		lockSprite.gameObject.SetActive(true);
		localPosition = label.transform.localPosition;
		localPosition.x = xLocked;
		label.transform.localPosition = localPosition;

        button.defaultColor = lockedColour;
        isLocked = true;
    }

	public void ShowNormal() {
		lockSprite.gameObject.SetActive(false);
		localPosition = label.transform.localPosition;
		localPosition.x = xNormal;
		label.transform.localPosition = localPosition;

        button.defaultColor = oldColor;
        isLocked = false;
    }
}

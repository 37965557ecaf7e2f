/*
 * Builds the mission list each time it is enabled or Redraw is called. ReDraw shows entries up to
 * one past the last finished mission and treats that next mission as the frontier. It draws the
 * frontier locked unless LevelUnlocker has unlocked it, then selects it through its own OnClick.
 * ClearAll is the callback that MissionClick uses on every click to reset the colours, update the
 * preview sprite and choose between the start and unlock buttons.
 */
using UnityEngine;

public class MissionSelect : MonoBehaviour {
    [SerializeField] MainMenu lSettings;
    public GameObject startButton;
    public GameObject unlockButton;
    public GameObject menu;
    public GameObject unlockWindow;
    public UISprite sprite;

    UIScrollView scroll;
    MissionClick[] clicks;

    public static int SelectedMission = 0;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so the static Redraw does nothing while no list
    /// exists.
    /// </summary>
    static MissionSelect instance = null;

    public void ReDraw() {
        startButton.SetActive(false);
        unlockButton.SetActive(false);

        // Includes inactive children, so hidden entries are found and reused; the hierarchy must
        // hold at least MissionsCount entries.
        clicks = GetComponentsInChildren<MissionClick>(true);

        foreach (var c in clicks) {
            c.gameObject.SetActive(false);
            c.missionSelect = this;
        }

        scroll = GetComponent<UIScrollView>();

        for (int i = 0; i < MainMenu.MissionsCount; i++) {
            // With MissionsFinished at -1 only mission 0 shows; with 1, missions 0 to 2 show.
            if (i > MainMenu.MissionsFinished + 1) break;
            clicks[i].gameObject.SetActive(true);
            clicks[i].SetMission(LevelNames.LevelsNames[i], i);
            clicks[i].ShowNormal();

            scroll.InvalidateBounds();
            scroll.ResetPosition();
        }

        // Example with 3 missions: finished 0 gives frontier 1; finished 2 gives 3, which is
        // clamped back to 2 so the last mission is selected instead.
        int frontier = MainMenu.MissionsFinished + 1;
        if (frontier >= MainMenu.MissionsCount) {
            frontier = MainMenu.MissionsFinished;
        }

        // The second check excludes the clamped case, so a fully finished list never shows a lock.
        if (LevelUnlocker.LastUnlockedLevel < frontier && frontier > MainMenu.MissionsFinished) {
            clicks[frontier].ShowLocked();
        }

        MySettings.LevelToLoad = LevelNames.SceneByNumber(MySettings.MissionsFinished);
        MySettings.ScreenName = LevelNames.GetScreenName(MySettings.MissionsFinished);

        // Selecting the frontier sets the level to load, the preview sprite and the highlighted
        // entry.
        clicks[frontier].OnClick();

        if (clicks[frontier].isLocked) {
            startButton.SetActive(false);
            unlockButton.SetActive(true);
        }
        else {
            startButton.SetActive(true);
            unlockButton.SetActive(false);
        }
    }

    /// <summary>
    /// Relies on clicks having been filled by an earlier ReDraw.
    /// </summary>
    public void ClearAll(int Who, bool locked) {
        foreach (var c in clicks) { 
            c.Clear();
        }
        sprite.spriteName = LevelNames.GetMiniScreenName(Who);

        if (locked) {
            startButton.SetActive(false);
            unlockButton.SetActive(true);
        }
        else {
            startButton.SetActive(true);
            unlockButton.SetActive(false);
        }
    }

    void OnEnable() {
        ReDraw();
    }

    public static void Redraw() {
        if (instance == null) return;
        instance.ReDraw();
    }

    void Awake() {
        instance = this;
    }

    void OnDestroy() {
        instance = null;
    }
}

/*
 * Unlocks a mission checkpoint through a rewarded video ad, or shows an error window with a
 * spinning wheel when no video is loaded. Unlock stores the checkpoint number statically and
 * either shows the ad or opens the window. OnAdFinish unlocks the checkpoint, restores normal time
 * scale and enables the component. Update then waits two seconds before showing the unlock
 * animation. All static entry points go through the single instance registered in Awake.
 */
using UnityEngine;
using System.Collections;

public class CheckpointUnlockerO : MonoBehaviour
{
    static CheckpointUnlockerO instance;

    [SerializeField]
    GameObject root, errorWindow, unlockAnim, buttonDone;
    [SerializeField]
    Transform wheel;
    [SerializeField]
    UILabel errorLabel, errorLabel2, youCan;

    bool rotate;
    static int checkNumber;
    float timer;

    /// <summary>
    /// The first instance to wake becomes the shared one; later copies return early and leave their
    /// own root untouched.
    /// </summary>
    void Awake()
    {
        if (instance != null)
        {
            return;
        }
        instance = this;

        root.SetActive(false);
        // Disabled so that Update does nothing until OnAdFinish sets the delay timer and enables
        // it.
        enabled = false;
    }
    void Update()
    {
        // For example, if the ad finishes at time 10, the timer is 12, so the animation appears on
        // the first frame at or after 12.
        if (timer > Time.time)
        {
            return;
        }

        instance.enabled = false;

        instance.unlockAnim.SetActive(true);
    }

    void Done()
    {
        rotate = false;
        errorWindow.SetActive(false);
        root.SetActive(false);
    }

    public static void Unlock(bool preferVideo, int number)
    {
        checkNumber = number;
        if (GoogleAdMob.IsVideoLoaded())
            GoogleAdMob.ShowRewardVideo(null, OnAdFinish);
        else
        {
            instance.root.SetActive(true);
            instance.ErrorWindow();
        }
    }

    IEnumerator rotatewheel()
    {
        Vector3 v = Vector3.zero;
        while (rotate)
        {
            wheel.Rotate(0, 0, 100 * RealTime.deltaTime);
            yield return null;
        }
    }
    void ErrorWindow()
    {
        rotate = true;
        errorWindow.SetActive(true);
        youCan.text = TextsAndMessages.YouCanUnlockCheckpoint;
        errorLabel2.text = TextsAndMessages.CheckConnectivity;
        errorLabel.text = "Error: " + GoogleAdMob.lastFailedMessage;
        StartCoroutine(rotatewheel());
    }
    static void OnAdFinish()
    {
        instance.timer = Time.time + 2;
        instance.enabled = true;
        MissionManager.UnlockCheckpoint(checkNumber);
        Time.timeScale = 1;
    }
}

/*
 * On click, clears consent both in memory and in the saved prefs, saves, then loads the named
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WithdrawConsent : MonoBehaviour
{
    void OnClick()
    {
        MySettings.Consent = 0;
        PlayerPrefs.SetInt(MySettings.ConsentPrefsName, 0);
        PlayerPrefs.Save();
        SceneManager.LoadScene("CompanyScreen");
    }
}

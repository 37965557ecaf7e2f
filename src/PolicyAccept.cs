/*
 * Consent screen: the button is usable only while the checkbox is ticked. Clicking it stores
 * consent 1 in PlayerPrefs and moves on to the company screen.
 */
using UnityEngine;

public class PolicyAccept : MonoBehaviour 
{
    [SerializeField]
    private CompanyScreen companyScreen;
    [SerializeField]
    private GameObject root;
    [SerializeField]
    private UIToggle checkBox;
    [SerializeField]
    private UIButton button;

    void OnClick() 
    {
        companyScreen.enabled = true;
        root.SetActive(false);

        MySettings.Consent = 1;
        PlayerPrefs.SetInt(MySettings.ConsentPrefsName, MySettings.Consent);
        PlayerPrefs.Save();

    }

    void Start() 
    {
        button.isEnabled = false;
        MySettings.Consent = PlayerPrefs.GetInt(MySettings.ConsentPrefsName, 0);

        // Any stored nonzero consent skips the screen straight away.
        if (MySettings.Consent != 0) 
        {
            companyScreen.enabled = true;
            root.SetActive(false);
        }

    }

    void Update()
    {
        button.isEnabled = checkBox.value;
    }
}

/*
 * Click handler that opens the store address for the running mobile platform; on any other
 * platform nothing opens.
 */
using UnityEngine;

public class RateMe : MonoBehaviour
{
    void OnClick ()
    {
        //show rate window
        if (Application.platform == RuntimePlatform.Android)
            Application.OpenURL(MySettings.googlePlayAdressFree);
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            Application.OpenURL(MySettings.appStoreAdress);
    }
}

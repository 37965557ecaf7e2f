/*
 * Acts on the first click only: applies the Portuguese or Spanish text override (none for
 * English), then sends "Done" to the receiver if one is set.
 */
using UnityEngine;

public class SelectLanguage : MonoBehaviour {
    bool once = false;
    static string message = "Done";

    enum Language {
        English,
        Portuguese,
        Spanish,
    }

    [SerializeField]
    Language language;

    [SerializeField]
    GameObject reciver;

    void OnClick () {
        if (once)
            return;

        once = true;
        switch (language) {
            case Language.Portuguese:
                OverridePor.Override ();
                break;
            case Language.Spanish:
                OverrideSpan.Override ();
                break;
        }

        if (reciver)
            reciver.SendMessage (message);
    }
}

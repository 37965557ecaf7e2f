/*
 * Clicking sets TutorialManager.SkipTutorial to true.
 */
using UnityEngine;

public class skipTutorial : MonoBehaviour {

    public void OnClick()
    {
        TutorialManager.SkipTutorial = true;
    }
}

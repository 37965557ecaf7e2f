using UnityEngine;

public class skipTutorial : MonoBehaviour {

    public void OnClick()
    {
        Tutoriall.SkipTutorial = true;
    }
}

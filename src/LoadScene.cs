/*
 * Shows the loading image matching MySettings.LevelToLoad, starts loading that scene
 * asynchronously, and mirrors the load progress in the slider every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadScene : MonoBehaviour {

    [SerializeField] UISlider loadingUI;
    [SerializeField] UITexture uITexture;
    [SerializeField] Texture[] screens;

    AsyncOperation async;

    void Start() {
        int num = LevelNames.SceneByName(MySettings.LevelToLoad);
        // The index returned by SceneByName must fall within the screens array.
        uITexture.mainTexture = screens[num];

        async = SceneManager.LoadSceneAsync(MySettings.LevelToLoad);
    }
	
	void Update () {
        loadingUI.value = async.progress;
    }
}

/*
 * Clicking loads the LoadScreen scene synchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSelected : MonoBehaviour {

	void OnClick() {
        SceneManager.LoadScene("LoadScreen");
    }
}

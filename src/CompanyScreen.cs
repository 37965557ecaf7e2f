/*
 * Runs the opening sequence as one coroutine: reveal and then hide the scene behind a full-screen
 * fader texture, request ads, wait for a language choice, show a timed loading counter, then load
 * the Menu scene. FadeIn and FadeOut each move the fader alpha by one frame's step and report
 * whether more steps remain, so the routine loops on them and yields a frame each time. Done is
 * the only code here that sets languageSelected, and the routine waits on it with no time limit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class CompanyScreen : MonoBehaviour {

    public UITexture texture_fader;
    public UILabel label;
    public float Deley = 3.0f;
    public float fakeDeley = 8.0f;
    public float speed = 1;

    float procent;
    static AsyncOperation async;

    bool videoFinished = false;
    bool languageSelected = false;
	public GameObject language;

    /// <summary>
    /// Lowers the fader alpha toward 0 by speed per second and returns true while still fading;
    /// below 0.01 it snaps to exactly 0 and returns false. With speed 1, a fully opaque fader
    /// clears in about one second.
    /// </summary>
    bool FadeIn() {
        Color c = texture_fader.color;
        c.a = Mathf.MoveTowards(c.a, 0, speed * Time.deltaTime);
        if (c.a < 0.01) {
            c.a = 0;
            texture_fader.color = c;
            return false;
        }
        else {
            texture_fader.color = c;
            return true;
        }
    }

    /// <summary>
    /// Mirror of FadeIn: raises alpha toward 1 and snaps to 1 above 0.99.
    /// </summary>
    bool FadeOut() {
        Color c = texture_fader.color;
        c.a = Mathf.MoveTowards(c.a, 1, speed * Time.deltaTime);
        if (c.a > 0.99) {
            c.a = 1;
            texture_fader.color = c;
            return false;
        }
        else {
            texture_fader.color = c;
            return true;
        }
    }

    void Start() {
        StartCoroutine(Routine());
    }

    IEnumerator Routine() {
        yield return null;

        yield return new WaitForSeconds(1.0f);

        while (FadeIn()) {
            yield return null;
        }

        yield return new WaitForSeconds(Deley);

        while (FadeOut()) {
            yield return null;
        }

        yield return new WaitForSeconds(0.5f);
        GoogleAdMob.RequestRewardVideo();
        GoogleAdMob.RequestInterstitial();
		language.SetActive(true);

        while (!languageSelected) {
            yield return null;
        }
		
		label.gameObject.SetActive(true);

        // The counter adds 3 per second plus a random 0 to 0.1 per frame, so it is a timed display
        // and not real load progress; the loop ends once fakeDeley seconds have passed.
        while (true) {
            yield return null;
            fakeDeley -= Time.deltaTime;
            procent += Time.deltaTime * 3.0f + Random.Range(0,0.1f);
            label.text = "Loading...... " + Mathf.RoundToInt(procent) + " %";

            if (fakeDeley < 0) {
                break;
            }
        }
        UnityEngine.SceneManagement.SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// Releases the routine's wait for a language choice and hides the picker.
    /// </summary>
    void Done() {
        languageSelected = true;
		language.SetActive(false);
    }
}

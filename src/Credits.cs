/*
 * Plays the credits screen: on each enable it resets the music volume to 0 and the text to y =
 * -400, then every frame it fades the music in, scrolls the text upward, and returns to the main
 * menu on a tap.
 */
using UnityEngine;

public class Credits : MonoBehaviour {

	public GameObject stopPanel;
	public GameObject creditsPanel;
	public GameObject mainMenuPanel;
	public GameObject text;
	public float audiofadespeed = 0.5f;
	public float textSpeed = 1;
	AudioSource _audio;
	
	private TapAnyWhere tap;
	
	void Awake() {
		tap = GetComponent<TapAnyWhere>();
		_audio = GetComponent<AudioSource>();
	}

	void OnEnable () {
		_audio.volume = 0;
		text.transform.localPosition = new Vector3(0,-400,0);
	}

	void Update() {
		_audio.volume = Mathf.Clamp01(_audio.volume + audiofadespeed*Time.deltaTime);
		text.transform.Translate(0,textSpeed*Time.deltaTime,0);

		if (tap.wasTap) {
			NGUITools.SetActive(stopPanel, false);
			NGUITools.SetActive(mainMenuPanel, true);
			NGUITools.SetActive(creditsPanel, false);
			// Clearing the flag stops the same tap from being handled again on the next frame.
			tap.wasTap = false;
		}
	}
}

/*
 * Plays the attached AudioSource at Start and on each later enable, at the music volume, ignoring
 * listener pause and listener volume.
 */
using UnityEngine;

public class AudioOnDeath : MonoBehaviour {
  AudioSource aud;

  public float volumeSpeed = 0.5f;

  void Start() {
    aud=GetComponent<AudioSource>();
    aud.ignoreListenerPause=true;
    aud.ignoreListenerVolume=true;
    aud.volume = MySettings.MusicVolume;
    aud.Play();
  }

  void OnEnable() {
    // The first OnEnable runs before Start, while aud is still unset.
    if (aud) {
      aud.volume = MySettings.MusicVolume;
      aud.Play();
    }
  }
}

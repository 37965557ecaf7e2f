/*
 * Plays background music through two AudioSources on this object, crossfading between them with a
 * state machine advanced in Update. SwitchAction holds the state: 0 starts the first clip, 1
 * fades, 2 decides whether to return, 3 waits to cross back, 4 mutes, and -1 is idle. The static
 * calls act on the single instance registered in Awake.
 */
using UnityEngine;

public class AmbientSound : MonoBehaviour {
    public AudioClip[] Clips;
    AudioSource audio1;
    AudioSource audio2;
    /// <summary>
    /// CrossClips indexes entries 0 and 1, so both sources must exist.
    /// </summary>
    AudioSource[] audios;
    int curentClip;
    /// <summary>
    /// Holds the clip that was playing before the latest crossfade; state 3 crosses back to it.
    /// </summary>
    AudioClip lastClip;
    float timeToPlay;
    float clock;
    static AmbientSound instance;

    /// <summary>
    /// Volume change per second; at 0.1, a fade from 0 up to a music volume of 1 takes ten seconds.
    /// </summary>
    public float defaultSpeed = 0.1f;

    int SwitchAction = -1;
    float crossingSpeed = 1;
    float muteSpeed = 1;

    void Awake () {
        instance = this;
        audios = GetComponents<AudioSource>();
    }

	void Start () {
		foreach (var audio in this.audios) {
			audio.volume = MySettings.MusicVolume;
		}
	}

    /// <summary>
    /// Only sources whose volume is not zero are updated, so a source that was faded out or muted
    /// stays silent.
    /// </summary>
    public static void SetVolume () {
        if (instance == null)
            return;

        foreach (var t in instance.audios) {
            if (t.volume != 0.0f)
                t.volume = MySettings.MusicVolume;
        }
    }

    /// <summary>
    /// A speed of -1 means defaultSpeed. A negative timeToCrossBack keeps the new clip; otherwise
    /// the previous clip returns that many seconds after the fade completes.
    /// </summary>
    public static void ChangeMusic (int ClipNumber, float timeToCrossBack = -1.0f, float speed = -1.0f) {
        if (speed == -1.0f) {
            speed = instance.defaultSpeed;
        }

        instance.CrossClips(instance.Clips[ClipNumber], speed, timeToCrossBack);
    }

    /// <summary>
    /// Any speed of zero or less, including the default -1, silences both sources at once; a
    /// positive speed fades them at that rate per second.
    /// </summary>
    public static void Mute (float speed = -1.0f) {
        instance.SwitchAction = 4;
        instance.muteSpeed = speed;
    }

    public static void StartPlay () {
        instance.SwitchAction = 0;
    }

    void MuteVolume () {
        if (muteSpeed > 0) {
            audio1.volume = Mathf.MoveTowards(audio1.volume, 0.0f, muteSpeed * Time.deltaTime);
            audio2.volume = Mathf.MoveTowards(audio2.volume, 0.0f, muteSpeed * Time.deltaTime);
        } else {
            audio1.volume = 0.0f;
            audio2.volume = 0.0f;
        }

        if (audio1.volume == 0.0f && audio2.volume == 0.0f)
            SwitchAction = -1;
    }

    /// <summary>
    /// The playing source becomes the outgoing audio1 and the other becomes the incoming audio2,
    /// which restarts at volume 0 with the new clip.
    /// </summary>
    void CrossClips(AudioClip Clip, float speed, float timeToCrossBack = -1.0f) {
        if (audios[0].isPlaying) {
            audio1 = audios[0];
            audio2 = audios[1];
        } else {
            audio1 = audios[1];
            audio2 = audios[0];
        }

        // The clip is matched by reference; a clip missing from Clips leaves the index at 0.
        var curClip = 0;
        for (int i = 0; i < Clips.Length; i++) {
            if (Clips[i] != null) {
                if (Clips[i] == Clip) {
                    curClip = i;
                    break;
                }
            }
        }

        curentClip = curClip;
        lastClip = audio1.clip;
        crossingSpeed = speed;
        audio2.clip = Clip;
        audio2.volume = 0;
        audio2.Play();
        timeToPlay = timeToCrossBack;
        SwitchAction = 1;
    }

    public static int GetCurrentClipNum () {
        return instance.curentClip;
    }

    void Update () {
        if (SwitchAction > -1) {
            switch (SwitchAction) {
                case 0:
                    CrossClips(Clips[0], defaultSpeed);
                    break;
                case 1:
                    if (ClipsCrosed ()) {
                        SwitchAction++;
                    }
                    break;
                case 2:
                    PreperCounting ();
                    break;
                case 3:
                    if (clock < Time.time) {                 
                        // Crossing back passes no return time, so after this fade state 2 goes
                        // idle instead of looping.
                        CrossClips(lastClip, defaultSpeed);
                    }
                    break;
                case 4:
                    MuteVolume ();
                    break;
            }
        }
    }

    void PreperCounting () {
        if (timeToPlay < 0.0f) {
            SwitchAction = -1;
            return;
        }

        // The return delay starts counting only once the crossfade has finished.
        clock = Time.time + timeToPlay;
        SwitchAction++;
    }

    bool ClipsCrosed () {
        audio1.volume = Mathf.MoveTowards(audio1.volume, 0.0f, crossingSpeed * Time.deltaTime);
        audio2.volume = Mathf.MoveTowards(audio2.volume, MySettings.MusicVolume, crossingSpeed * Time.deltaTime);

        // MoveTowards lands exactly on its target once it is within one step, so this equality
        // test does end the fade.
        if (audio1.volume == 0.0f && audio2.volume == MySettings.MusicVolume) {
            audio1.Stop();
            return true;
        }

        return false;
    }
}

/*
 * Raises the level alarm once. Shooting seen in Update, or a call to AlarmON, arms a three-second
 * delay. After the delay the alarm flag is set, the sound plays, the music may switch, and the
 * component disables itself.
 */
using UnityEngine;

public class AlarmTrigger : MonoBehaviour {
	public static bool IsAlarmOn;
	bool turnAlarm;
	float alarmStart;
	static AlarmTrigger instance;
	static bool changeMiusic;

	void Awake () {
		instance = this;
		// Resets the static flag on load, because static fields keep their values across scene
		// loads.
		IsAlarmOn = false;
	}

	void OnDestroy () {
		instance = null;
	}

	void Update () {
		GetComponent<AudioSource>().volume = MySettings.FxVolume;

		if (!turnAlarm) {
			if (Player.playerInfo.gunFired > 0 || Player.playerInfo.isPlayerShooting > 0) {
				changeMiusic = true;
				Alarm ();
			}
		}
		else if (Time.time > alarmStart) {
			IsAlarmOn = true;
			GetComponent<AudioSource> ().Play ();
			if (changeMiusic) {
				AmbientSound.ChangeMusic (1);
			}

            Player.playerInfo.alarmStarted = Time.time;
            enabled = false;
		}
	}

	public void Alarm () {
		turnAlarm = true;
		// Calling again before the alarm fires pushes the start three seconds later.
		alarmStart = Time.time + 3;
	}

	public static void AlarmON (bool changeMiusic = true) {
		AlarmTrigger.changeMiusic = changeMiusic;
		if (instance) {
			instance.Alarm ();
		} else {
			// Reached when no AlarmTrigger has run Awake in the loaded scene.
			Debug.LogError ("Selratia: Alarm is null");
		}
	}
}

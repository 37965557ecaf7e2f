/*
 * Plays random speech clips while the enemy's shooter is enabled. The first line can play on any
 * frame with the player in view. After that it speaks at most once per sighting, with a 10-second
 * personal cooldown and a 2-second gap after anyone else's speech.
 */
using UnityEngine;

public class GruberTalker : MonoBehaviour {

    EnamyAI ai;
    EnamyShooter shooter;
    float lastTalk;
    public AudioClip[] clips;
    bool first;
    bool spoke;
	// Use this for initialization
	void Awake () {
        ai = GetComponent<EnamyAI>();
        shooter = GetComponent<EnamyShooter>();
    }

    // Update is called once per frame
    void Update () {
        if(shooter && !shooter.enabled) {
            return;
        }
        if(!first) {
            if (ai.seePlayer) {
                // Random.Range(1,3) returns 1 or 2, giving a 50% chance on each frame until the
                // first line.
                if (Random.Range(1, 3) > 1) {
                    Talk();
                }
            }
        }
        // Losing sight of the player re-arms speech for the next sighting.
        if(spoke && !ai.seePlayer) {
            spoke = false;
        }
        if(!spoke && ai.seePlayer) {
            // Random.Range(0,9) returns 0 to 8, so 7 or 8 gives a 2-in-9 chance per frame.
            if(Random.Range(0, 9) > 6) {
                if((Time.time > lastTalk + 10) && (Time.time > Player.playerInfo.somebadySpoke + 2)) {
                    Talk();
                    
                }
            }
        }
        
	}

    void Talk() {
        // The upper bound is exclusive, so any clip index can be picked.
        GetComponent<AudioSource>().clip = clips[Random.Range(0, clips.Length)];
        GetComponent<AudioSource>().volume = MySettings.SpeechVolume;
        GetComponent<AudioSource>().Play();
        lastTalk = Time.time;
        first = true;
        spoke = true;
    }
}

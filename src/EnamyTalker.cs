/*
 * Plays a random clip from clips while the enemy sees the player, and bodyFoundClips from
 * BodyFound. It stays silent while an EnamyShooter is present but disabled.
 */
using UnityEngine;

public class EnamyTalker : MonoBehaviour {
	private	EnamyAI ai;
	private	EnamyShooter shooter;
	private float lastTalk;
	public AudioClip[] clips;
	public AudioClip bodyFoundClips;
	private bool first;
	private bool spoke;
	void Awake()
	{
		ai		=	GetComponent<EnamyAI>();
		shooter	=	GetComponent<EnamyShooter>();
	}
	void Update () 
	{
		if (shooter && !shooter.enabled)
			return;
		// Random.Range(1,3) returns 1 or 2, so until the first line there is a 50% chance per
		// frame.
		if (!first && ai.seePlayer	&& Random.Range(1,3)>1)
			Talk();
		if (spoke && !ai.seePlayer)
			spoke = false;
		// For later lines, 2 of 9 values pass (about 22% per frame), once per sighting. The talker
		// also waits 5 s after its own last line and 2 s after somebadySpoke.
		if (!spoke && ai.seePlayer && Random.Range(0,9)>6 && Time.time > lastTalk+5 && Time.time > Player.playerInfo.somebadySpoke+2)
		{
			Talk();
		}
	}
	private void Talk()
	{
		GetComponent<AudioSource>().clip = clips[Random.Range(0,clips.Length)];
		GetComponent<AudioSource>().volume = MySettings.SpeechVolume;
		GetComponent<AudioSource>().Play();
		lastTalk = Time.time;
		first = true;
		spoke = true;
	}
	public void BodyFound()
	{
		GetComponent<AudioSource>().clip = bodyFoundClips;
		GetComponent<AudioSource>().volume = MySettings.SpeechVolume;
		GetComponent<AudioSource>().Play();
		lastTalk = Time.time;
		spoke = true;
	}
}

/*
 * Plays the failure effect: audio volume fades toward zero from the first frame, and after one
 * second the time scale eases toward 0.25. Both use the scaled Time.deltaTime, so they slow down
 * as time slows.
 */
using UnityEngine;

public class MissionFaliTimeSlow : MonoBehaviour
{
	private bool activated;

	public float colorSpeed = 1f;

	public float timeScaleSpeed = 0.5f;

	public float volumeSpeed = 0.5f;

	private void Start()
	{
		Invoke("Activate", 1f);
	}

	private void Update()
	{
		AudioListener.volume = Mathf.MoveTowards(AudioListener.volume, 0f, volumeSpeed * Time.deltaTime);
		if (activated)
		{
			Time.timeScale = Mathf.MoveTowards(Time.timeScale, 0.25f, timeScaleSpeed * Time.deltaTime);
		}
	}

	private void Activate()
	{
		activated = true;
	}
}

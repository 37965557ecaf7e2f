/*
 * Lets any code play a 2D clip through the one AudioSource stored in a static field at Awake.
 */
using UnityEngine;

public class Audio2D : MonoBehaviour
{
	private static AudioSource audioSource;
	
	void Awake ()
	{
		audioSource = GetComponent<AudioSource>();
	}
	
	void OnDestroy()
	{
		audioSource = null;
	}

    public static void PlayClip(AudioClip clip)
    {
        if (clip == null || audioSource == null)
			return;
				
        if (clip != audioSource.clip)
        {
            audioSource.clip = clip;	
        }
		
		// Reapplied on each play so a changed FxVolume affects the next clip.
		audioSource.volume = MySettings.FxVolume;        
		audioSource.Play();
    }
}

/*
 * Holds ricochet and door clips on one scene instance and plays them at world positions through
 * static methods that call AudioSource.PlayClipAtPoint. Those methods need an instance that has
 * run Awake and not been destroyed.
 */
using UnityEngine;

public class Audio3D : MonoBehaviour
{
	public AudioClip[] ricochetAudio;
	public AudioClip doorOpen, doorClose,doorLock,metalGate;
	private AudioSource audioRicochete;
	
	private static Audio3D instance;
		
	void Awake ()
	{
		instance = this;
	}
	
	void OnDestroy()
	{
		instance = null;
	}	
	
	
	public static void PlayRicochete(Vector3 point)
	{		
		// Random.Range with int bounds excludes the maximum, so any index from 0 to Length-1 can
		// be picked.
		AudioSource.PlayClipAtPoint(instance.ricochetAudio[Random.Range(0, instance.ricochetAudio.Length)], point);
	}

	public static void PlayAtPoint(Vector3 point, Clips clip)
	{
		AudioSource.PlayClipAtPoint(instance.GetClip(clip), point);
	}
	
	private AudioClip GetClip(Clips clip)
	{
		switch(clip)
		{
		case Clips.doorOpen:
			return doorOpen;
		case Clips.doorClose:
			return doorClose;
		case Clips.doorLock:
			return doorLock;
		case Clips.metalGate:
			return metalGate;
		default:
			Debug.LogError("No audio clip.... (3d Audio)");
			return null;
		}
	}
}

/*
 * Stops a non-officer player at a restricted area with a short cut scene. While the player is in
 * the trigger, Update steps SwitchAction through playing the scene, arming a cooldown and waiting
 * RepetTime. PlayCutScene steps CutAction through prepare, wait and clean. PreparePlayer hides the
 * player and HUD and parks the camera at TeleportStart. Clean restores them and moves the player
 * to TeleportEnd. An alarm or an officer uniform pauses all of this, and a dead guard in ToDisable
 * ends it.
 */
using UnityEngine;

public class OfficerOnly : MonoBehaviour 
{


	public bool playerEnter;
	public bool sceneStarted;
	public int SwitchAction;
	public int CutAction;
	float clock;
	float sceneClock;
    public float RepetTime=5;
    public bool Sub2 = true;

	public Transform TeleportStart;
	public Transform TeleportEnd;
	public GameObject[] ToDisable;
	public GameObject[] ToEnable;
	Transform Cameraparent;
	public AudioClip noGo;
	AudioClip defuclip;

	void Start () 
	{
		defuclip =GetComponent<AudioSource>().clip;
	}

	// Update is called once per frame
	void Update () 
	{
		// If any guard in ToDisable is no longer alive, the whole trigger switches off; each entry
		// there needs an EnamyAI.
		if (areDead())
		{
			gameObject.SetActive(false);
			return;
		}

		// An alarm during the scene restores the player at once and cancels the pending subtitle
		// invokes.
		if(sceneStarted && AlarmTrigger.IsAlarmOn)
		{
			Clean();
			sceneStarted = false;
			CutAction = 0;
			CancelInvoke();
		}

		if(AlarmTrigger.IsAlarmOn || Player.playerInfo.isOfficer)
			return;
					
		if(playerEnter)
			switch(SwitchAction)
			{
			case 0:
				if (PlayCutScene())
					SwitchAction++;
				break;		
			// Runs on the frame after the scene ends and starts the RepetTime cooldown. When the
			// cooldown runs out, playerEnter is cleared. If the player is still inside,
			// OnTriggerStay sets it again, so the scene replays.
			case 1:
				clock = RepetTime;
				SwitchAction++;
				break;			
			case 2:
				clock -= Time.deltaTime;
				if(clock<0)
				{
					SwitchAction = 0;
					playerEnter = false;
				}
				break;			
			}
	}

	bool PlayCutScene()
	{
		switch(CutAction)
		{
		case 0:
				PreparePlayer();
				CutAction++;
			break;

		case 1:
			sceneClock -= Time.deltaTime;
			if (sceneClock<0)
				CutAction++;
			break;


		case 2:
				Clean();
				CutAction=0;
				return true;
		}

		return false;
	}

	void PreparePlayer()
	{
		sceneStarted = true;
	    // The scene lasts 5 seconds when the second subtitle plays, and 3 seconds without it.
	    if (Sub2)
		sceneClock = 5;
	    else
        sceneClock = 3;

		Player.playerComponents.hud.gameObject.SetActive(false);
		Player.playerComponents.WeaponCamera.gameObject.SetActive(false);
		Player.playerComponents.playerTrans.gameObject.SetActive(false);
		// The camera's parent is saved and the camera detached, so it can sit at TeleportStart
		// while the player object is inactive; Clean reattaches it.
		Cameraparent = Player.playerComponents.FpsCameraTrans.parent;
		Player.playerComponents.FpsCameraTrans.parent=null;
		Player.playerComponents.FpsCameraTrans.position = TeleportStart.position;
		Player.playerComponents.FpsCameraTrans.rotation = TeleportStart.rotation;
		foreach(GameObject g in ToDisable)
			g.SetActive(false);

		foreach(GameObject g in ToEnable)
			g.SetActive(true);

		Invoke("SubTitle1",0.1f);
        if (Sub2)
		Invoke("SubTitle2",1.5f);
	

	}

	public void Clean()
	{
		sceneStarted = false;	
		Player.playerComponents.hud.gameObject.SetActive(true);
		Player.playerComponents.WeaponCamera.gameObject.SetActive(true);
		Player.playerComponents.FpsCameraTrans.parent =  Cameraparent;
		Player.playerComponents.FpsCameraTrans.localPosition = Vector3.zero;
		Player.playerComponents.FpsCameraTrans.localRotation = Quaternion.identity;
		Player.playerComponents.playerTrans.position = TeleportEnd.position;
		Player.playerComponents.playerTrans.rotation = TeleportEnd.rotation;
		Player.playerComponents.playerTrans.gameObject.SetActive(true);
		SubtitleLabel.ShowText(string.Empty);
		foreach(GameObject g in ToDisable)
			g.SetActive(true);

		foreach(GameObject g in ToEnable)
			g.SetActive(false);
	}

	bool areDead()
	{
		foreach (GameObject o in ToDisable)
		{
			if (!o.GetComponent<EnamyAI>().isAlive)
				return true;
		}
		return false;
	}

	void OnTriggerEnter(UnityEngine.Collider other) 
	{
		if (!other.CompareTag ("Player"))
			return;

		playerEnter = true;
	}

	void OnTriggerStay(UnityEngine.Collider other) 
	{
		if (!other.CompareTag ("Player"))
			return;

		playerEnter = true;
	}

	void OnTriggerExit(UnityEngine.Collider other) 
	{
		if (!other.CompareTag ("Player"))
			return;

		playerEnter = false;
	}

	void SubTitle1()
	{
			SubtitleLabel.ShowText(TextsAndMessages.StopStay);
			GetComponent<AudioSource>().volume = MySettings.SpeechVolume;
			GetComponent<AudioSource>().clip = defuclip;
			GetComponent<AudioSource>().Play();
	}

	void SubTitle2()
	{
		SubtitleLabel.ShowText(TextsAndMessages.OnlyOficers);
		GetComponent<AudioSource>().volume = MySettings.SpeechVolume;
		GetComponent<AudioSource>().clip = noGo;
		GetComponent<AudioSource>().Play();
	}


}

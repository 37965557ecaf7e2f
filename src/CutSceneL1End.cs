/*
 * Level-end cut scene. Play moves the FPS camera onto an animated mount, hides the player, the
 * weapon camera and the HUD, and forces listed culling systems to render. It then starts the mount
 * animation and child audio, lowers ambient sound and shows the basement. Timed Invoke calls open
 * the door after one second and play footstep clips from 0.5 to 7 seconds.
 */
using UnityEngine;

public class CutSceneL1End : MonoBehaviour, ICutScene {
	[SerializeField]
	private Transform cameraParent;
	
	public Transform CameraParent{
		get{ return cameraParent;}
	}
	
public DoorOpenCutScene door;

public GameObject baseMent;
public AudioClip carpet1;
public AudioClip carpet2;
public AudioClip cement1;
public AudioClip cement2;

private int action;

public CulingSys2[] forceShow;

public void Play(){
	HUD.Disable();
	Player.playerComponents.WeaponCamera.gameObject.SetActive(false);
	// Parenting with a zeroed local pose makes the mount's animation drive the view.
	Player.playerComponents.FpsCameraTrans.parent = cameraParent;
	Player.playerComponents.FpsCameraTrans.localPosition = Vector3.zero;
	Player.playerComponents.FpsCameraTrans.localRotation = Quaternion.identity;
	Player.playerComponents.playerTrans.gameObject.SetActive(false);
	
	foreach(CulingSys2 cul in forceShow){
		// Forced so the shown rooms stay visible while the player object, whose position the
		// culling checks, is inactive.
		cul.ForceShow = true;
	}
	
	// Activated before the child AudioSource lookup, which by default skips inactive objects.
	gameObject.SetActive(true);
	cameraParent.GetComponent<Animation>().Play();
	
	AudioSource[] sources = GetComponentsInChildren<AudioSource>();
	foreach(AudioSource s in sources){
		s.Play();
	}

	AmbientSound.Mute(0.2f);
	baseMent.SetActive(true);
	
	// Each Invoke is scheduled on its own, so repeating a method name, as with StepCement1, plays
	// it several times.
	Invoke("OpenDoor", 1f);
	
	Invoke("StepCarpet1", .5f);
	Invoke("StepCarpet2", 2f);
	Invoke("StepCement1", 3f);
	Invoke("StepCement2", 4f);
	Invoke("StepCement1", 5f);
	Invoke("StepCement2", 6f);
	Invoke("StepCement1", 7f);
}

void OpenDoor(){
	door.enabled = true;
}

void StepCarpet1(){
	AudioSource.PlayClipAtPoint(carpet1, transform.position);
}

void StepCarpet2(){
	AudioSource.PlayClipAtPoint(carpet2, transform.position);
}

void StepCement1(){
	AudioSource.PlayClipAtPoint(cement1, transform.position);
}

void StepCement2(){
	AudioSource.PlayClipAtPoint(cement2, transform.position);
}

/// <summary>
/// Empty: nothing set in Play is restored here.
/// </summary>
public void Clean(){

}
	
/// <summary>
/// Matches the last footstep, scheduled at 7 seconds.
/// </summary>
public float Lenght{
	get{
		return 7;
	}
}

}

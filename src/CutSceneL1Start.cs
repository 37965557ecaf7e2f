/*
 * Level-start cut scene. Play saves the FPS camera's current parent, moves the camera onto an
 * animated mount, hides the player, the weapon camera and the HUD, and forces listed culling
 * systems on. It then starts the animation, the child audio and footsteps timed up to 2.4 seconds.
 * Clean undoes the camera, invoke and culling changes; CutSceneEnter.PreparePlayer calls it and
 * restores the player and HUD itself.
 */
using UnityEngine;

public class CutSceneL1Start : MonoBehaviour, ICutScene {
	[SerializeField]
	private Transform cameraParent;
	private Transform oldCameraParent;
	
	public Transform CameraParent{
		get{ return cameraParent;}
	}

	public AudioClip cement1;
	public AudioClip cement2;
	private int action;
	
	public float Lenght{
		get{
			return 8;
		}
	}

	public CulingSys2[] forceShow;

	public void Play(){
		HUD.Disable();
		Player.playerComponents.WeaponCamera.gameObject.SetActive(false);
		// Saved before reparenting so Clean can put the camera back.
		oldCameraParent = Player.playerComponents.FpsCameraTrans.parent;
		Player.playerComponents.FpsCameraTrans.parent = cameraParent;
		Player.playerComponents.FpsCameraTrans.localPosition = Vector3.zero;
		Player.playerComponents.FpsCameraTrans.localRotation = Quaternion.identity;
		Player.playerComponents.playerTrans.gameObject.SetActive(false);
		
		foreach(CulingSys2 cul in forceShow){
			cul.ForceShow = true;
		}
		
		// Activation comes first so GetComponentsInChildren below finds the audio sources.
		gameObject.SetActive(true);
		cameraParent.GetComponent<Animation>().Play();
		
		AudioSource[] sources = GetComponentsInChildren<AudioSource>();
		foreach(AudioSource s in sources){
			s.Play();
		}

		Invoke("StepCement1", .5f);
		Invoke("StepCement2", 1f);
		Invoke("StepCement1", 1.5f);
		Invoke("StepCement1", 2f);
		Invoke("StepCement2", 2.4f);
	}

	public void Clean(){
		// Clean restores through Singles.MainCamera, while Play moved FpsCameraTrans, so both must
		// refer to the same camera transform.
		Singles.MainCamera.parent = oldCameraParent;
		Singles.MainCamera.localPosition = Vector3.zero;
		Singles.MainCamera.localRotation = Quaternion.identity;
		// Stops footsteps that are still pending if Clean runs before 2.4 seconds.
		CancelInvoke();
		gameObject.SetActive(false);
		
		foreach(CulingSys2 cul in forceShow){
			// Releases the culling systems so they resume player-based checks.
			cul.ForceShow = false;
		}
	}

	void StepCement1(){
		AudioSource.PlayClipAtPoint(cement1, transform.position);
	}
	
	void StepCement2(){
		AudioSource.PlayClipAtPoint(cement2, transform.position);
	}
}

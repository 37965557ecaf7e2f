/*
 * Runs the level-entry sequence as a per-frame state machine once no LoadScene component is
 * present. On the first step it hides the weapon camera, the HUD and the player and detaches the
 * main camera. A few frames later it reattaches the camera, calls the child ICutScene's Clean and
 * restores the player and HUD. It then shows the briefing, starts ambient sound and deactivates
 * itself.
 */
using UnityEngine;

public class CutSceneEnter : MonoBehaviour {
public bool Skip;
public Fader fader;
public GameObject WeaponCamera;
public GameObject Hud;
public GameObject Player;

private GameObject Loader;
private LoadScene LScript;
	
private ICutScene scene;
private int action;
private bool once;
	
private Transform cameraParent;

void Awake(){
	Loader = GameObject.FindWithTag("LoadingScreen");
	if (Loader != null){
		// Kept only to hold the state machine until the loader is gone.
		LScript = Loader.GetComponent<LoadScene>();
	}	
}

void Start(){
	if(Skip){
		// Skip only logs an error; nothing else reads it.
		Debug.LogError("Cut scene set to skip");
	}
	// PreparePlayer calls Clean on this, so a child implementing ICutScene is required.
	scene = GetComponentInChildren(typeof(ICutScene)) as ICutScene;
}

void Update(){
	
	// Unity's == null is also true for a destroyed component, so the sequence starts once the
	// loader is destroyed, for example by DestroyLoader, or at once if no loader was found.
	if(LScript == null){
		// Trace from action 0: frame 1 runs PrepereStart, frames 2 and 3 count up, frame 4 runs
		// PreparePlayer, frame 5 counts up, and frame 6 runs ShowBreafing, which deactivates this
		// object.
		switch(action){
			case 0:
				PrepereStart();			
				action++;
				break;
			case 3:
				PreparePlayer();
				action++;
				break;
			case 5:
				ShowBreafing();
				break;
			case 6:
				AmbientSound.StartPlay();
				action++;
				break;
			case 8:
				gameObject.SetActive(false);
				break;
			default:
				action++;
				break;
		}
	}
}

void PrepereStart(){
	WeaponCamera.SetActive(false);
	Hud.SetActive(false);
	cameraParent = Singles.MainCamera.parent;
	// The camera parent is saved before detaching so PreparePlayer can restore it.
	Singles.MainCamera.parent = null;
	Player.SetActive(false);
}

void DestroyLoader(){
	Destroy(Loader);	
}

void PreparePlayer(){
	WeaponCamera.SetActive(true);
	Hud.SetActive(true);
	scene.Clean();
	Singles.MainCamera.parent = cameraParent;
	// Zeroing the local pose snaps the camera back onto its original mount.
	Singles.MainCamera.localPosition = Vector3.zero;
	Singles.MainCamera.localRotation = Quaternion.identity;
	Player.SetActive(true);
}

void ShowBreafing(){
	ButtonSettings.ShowBriefing();
	AmbientSound.StartPlay();
	gameObject.SetActive(false);
}




}

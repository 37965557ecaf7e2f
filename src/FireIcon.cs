using UnityEngine;

// The fire button; Show hides it while the player cannot fire.
public class FireIcon : MonoBehaviour {
	static FireIcon instance;

	public static bool Show {
		set {
			if (instance)
				instance.gameObject.SetActive(value);
		}
	}

	void Awake() {
		instance = this;
	}

	void OnDestroy() {
		instance = null;
	}
}

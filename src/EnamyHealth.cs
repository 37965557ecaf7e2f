/*
 * One bar serves every soldier. ShowHealth points the static instance at the target, sets the
 * value and restarts the showTime countdown. Update then keeps the bar Y above that target until
 * hideTime passes, and then hides it and drops the target.
 */
using UnityEngine;

// The health bar shown for a moment above the soldier who was hit.
public class EnamyHealth : MonoBehaviour {
	static EnamyHealth instance;

	public UISlider bar;
	public float Y = 0.5f;
	public float showTime = 2;

	Transform target;
	float hideTime;

	void Awake() {
		instance = this;
		bar.gameObject.SetActive(false);
	}

	void OnDestroy() {
		instance = null;
	}

	public static void ShowHealth(Transform target, float value) {
		instance.target = target;
		instance.bar.value = value;
		instance.bar.gameObject.SetActive(true);
		instance.hideTime = Time.time + instance.showTime;
	}

	void Update() {
		if (target == null)
			return;
		Vector3 pos = target.position;
		pos.y += Y;
		transform.position = pos;
		if (Time.time > hideTime) {
			bar.gameObject.SetActive(false);
			target = null;
		}
	}
}

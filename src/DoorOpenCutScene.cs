using UnityEngine;

// A door of a cut-scene: once enabled it swings open to openAngle, then stops.
public class DoorOpenCutScene : MonoBehaviour {
	public float openAngle = 90;
	public float speed = 60;
	float angle;

	void Update() {
		float step = Mathf.MoveTowards(angle, openAngle, speed * Time.deltaTime) - angle;
		angle += step;
		transform.Rotate(0, step, 0);
		if (angle == openAngle)
			enabled = false;
	}
}

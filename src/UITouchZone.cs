using UnityEngine;

// A touch zone of the HUD, fed by NGUI's press, drag and click: isHold while pressed,
// DeltaPosition the drag since the press, wasTouch for one frame after a tap.
public class UITouchZone : MonoBehaviour {
	public bool isHold;
	public bool wasTouch;
	public Vector2 DeltaPosition;
	int tapFrame;

	void OnPress(bool pressed) {
		isHold = pressed;
		if (pressed)
			DeltaPosition = Vector2.zero;
	}

	void OnDrag(Vector2 delta) {
		DeltaPosition += delta;
	}

	void OnClick() {
		wasTouch = true;
		tapFrame = Time.frameCount;
	}

	void LateUpdate() {
		if (wasTouch && Time.frameCount > tapFrame)
			wasTouch = false;
	}
}

using UnityEngine;

// The weapon icon's wipe zone: isHold while NGUI reports it pressed.
public class UIWipeZone : MonoBehaviour {
	public bool isHold;

	void OnPress(bool pressed) {
		isHold = pressed;
	}
}

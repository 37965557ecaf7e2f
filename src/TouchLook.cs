using UnityEngine;

// The look zone: a drag turns the player (yaw) and his head (pitch), or the camera alone while
// ChildOnly, by the current sensitivity. Pitch stays within XMinAndMax (down, up); yaw within
// YMinAndMax (world angles) when those are set, at a corner (ChildOnly) or in cover. When ChildOnly
// ends the camera looks straight ahead again.
public class TouchLook : TouchJoystickBase {
	public bool canControl = true;
	public bool LookEnabled = true;
	public bool ChildOnly;
	public Vector2 XMinAndMax = new Vector2(80, 80);
	public Vector2 YMinAndMax;
	public float degreesPerPixel = 0.1f;
	bool wasChildOnly;

	public override void Update() {
		if (wasChildOnly && !ChildOnly)
			Singles.MainCamera.localRotation = Quaternion.identity;
		wasChildOnly = ChildOnly;
		base.Update();
	}

	protected override void TouchChanged() {
		if (!canControl || !LookEnabled)
			return;
		float k = degreesPerPixel * MySettings.currentSensivity;
		Turn(deltaPosition.x * k, -deltaPosition.y * k);
	}

	void Turn(float yaw, float pitch) {
		Transform yawTrans = ChildOnly ? Singles.MainCamera : transform;
		Transform pitchTrans = ChildOnly ? Singles.MainCamera : Player.playerComponents.headTrans;

		Vector3 angles = yawTrans.eulerAngles;
		angles.y = ClampYaw(angles.y + yaw);
		yawTrans.eulerAngles = angles;

		angles = pitchTrans.localEulerAngles;
		angles.x = Mathf.Clamp(Mathf.DeltaAngle(0, angles.x) + pitch, -XMinAndMax.y, XMinAndMax.x);
		pitchTrans.localEulerAngles = angles;
	}

	float ClampYaw(float yaw) {
		if (YMinAndMax == Vector2.zero || !ChildOnly && !MySettings.inCover)
			return yaw;
		float range = YMinAndMax.y - YMinAndMax.x;
		float d = Mathf.Repeat(yaw - YMinAndMax.x, 360);
		if (d <= range)
			return yaw;
		return d - range < 360 - d ? YMinAndMax.y : YMinAndMax.x;
	}
}

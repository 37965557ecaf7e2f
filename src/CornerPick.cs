using UnityEngine;

// A corner the player can peek or stick around. Near it, and unless a door locks it, it hands
// itself to the corner icon and shows it. Its marker transforms give the peek and stick poses.
public class CornerPick : MonoBehaviour, ICorner {
	public bool Lock;
	public float distance = 1.5f;
	public Transform PeekPoint;
	public Transform StickPoint;
	public Transform StickPosition;
	/// <summary>
	/// How far the view may turn to each side of the peek direction while at the corner.
	/// </summary>
	public Vector2 maxY = new Vector2(45, 45);

	void Update() {
		PickCornerAction icon = PickCornerAction.CornerIcon;
		if (icon == null || icon.corData != null || !CheckPlayer())
			return;
		icon.corData = this;
		icon.corner = transform;
		icon.gameObject.SetActive(true);
	}

	public bool CheckPlayer() {
		return !Lock && Vector3.SqrMagnitude(Singles.Player.position - transform.position) < distance * distance;
	}

	public void GetPoint(ref CornerData data) {
		data.CanPeek = PeekPoint != null;
		data.CanStick = StickPoint != null;
		if (data.CanPeek) {
			data.PeekPointPosition = PeekPoint.position;
			data.PeekPointRotation = PeekPoint.rotation;
			data.maxY = new Vector2(PeekPoint.eulerAngles.y - maxY.x, PeekPoint.eulerAngles.y + maxY.y);
		}
		if (data.CanStick) {
			data.StickPointPosition = StickPoint.position;
			data.StickPointRotation = StickPoint.rotation;
			data.StickPosition = StickPosition.position;
			data.StickAngles = new Vector2(StickPosition.eulerAngles.y, StickPosition.eulerAngles.x);
		}
	}
}

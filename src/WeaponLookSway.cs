using UnityEngine;

// Sways the weapon from side to side while the player moves, at BobSpeed, and settles it after.
public class WeaponLookSway : MonoBehaviour {
	public float BobSpeed = 1.9f;
	public float SwaySize = 0.01f;
	public float ComeBackSpeed = 2f;

	float sinPos;
	Vector3 startPosition;

	void Start() {
		startPosition = transform.localPosition;
	}

	void Update() {
		if (Player.playerInfo.isPlayerMoveing)
			sinPos += BobSpeed * Time.deltaTime;
		else
			sinPos = Mathf.MoveTowards(sinPos, Mathf.Round(sinPos), ComeBackSpeed * Time.deltaTime);

		Vector3 pos = startPosition;
		pos.x += Mathf.Sin(sinPos * Mathf.PI) * SwaySize;
		pos.y -= Mathf.Abs(Mathf.Sin(sinPos * Mathf.PI)) * SwaySize * 0.5f;
		transform.localPosition = pos;
	}
}

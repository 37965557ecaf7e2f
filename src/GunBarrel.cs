using UnityEngine;

// The muzzle of a soldier's gun. A bullet fired along a direction that passes the player's head
// hurts him unless a collider is in the way; otherwise it ricochets where it ends. A trail shows.
public class GunBarrel : MonoBehaviour {
	public float Harm = 5;
	public float MileHarm = 10;
	public float HitRadius = 0.4f;
	public float Range = 100;

	static LayerMask blockMask = 1 | 1 << 9 | 1 << 16;

	public void InstantiateBullet(Vector3 direction) {
		Vector3 start = transform.position;
		Vector3 head = Singles.PlayerHeadTracer.position;
		direction.Normalize();

		float along = Vector3.Dot(head - start, direction);
		bool onTarget = along > 0 && Vector3.SqrMagnitude(start + direction * along - head) < HitRadius * HitRadius;
		Vector3 end = onTarget ? start + direction * along : start + direction * Range;

		RaycastHit hit;
		if (Physics.Linecast(start, end, out hit, blockMask)) {
			Audio3D.PlayRicochete(hit.point);
			BulletTrialManager.Mark(hit.point, Quaternion.LookRotation(hit.normal));
			BulletTrialManager.Trial(start, direction, hit.distance);
			return;
		}

		BulletTrialManager.Trial(start, direction, (end - start).magnitude);
		if (!onTarget) {
			Audio3D.PlayRicochete(end);
			return;
		}
		if (!Player.playerInfo.isPlayerImmortal)
			Player.playerInfo.Health -= Harm;
		if (PlayerClass.PlayerWasHit != null)
			PlayerClass.PlayerWasHit();
	}
}

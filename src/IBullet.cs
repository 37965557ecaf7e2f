/*
 * Implemented by whatever reacts to a bullet, given its raycast hit by reference.
 */
using UnityEngine;

public interface IBullet {
	void HitByBullet(ref RaycastHit hit);
}

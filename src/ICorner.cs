/*
 * A corner that checks the player and fills in a CornerData.
 */
using UnityEngine;

public interface ICorner {
	bool CheckPlayer();
	void GetPoint(ref CornerData data);
}

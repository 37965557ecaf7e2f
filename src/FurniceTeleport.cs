using UnityEngine;

// Takes the player through the furnace: in going up or down, then out at the far end or back.
// The furnace's command changes with where he is.
public class FurniceTeleport : MonoBehaviour {
	public Transform upPoint;
	public Transform downPoint;
	public Transform exitPoint;
	public Transform backPoint;
	public CollectableFurnice furnice;

	public void Up() {
		MovePlayer(upPoint);
		furnice.CommExit();
	}

	public void Down() {
		MovePlayer(downPoint);
		furnice.CommBack();
	}

	public void Back() {
		MovePlayer(backPoint);
		furnice.CommGetIn();
	}

	public void Exit() {
		MovePlayer(exitPoint);
		furnice.CommGetIn();
	}

	void MovePlayer(Transform point) {
		Player.playerComponents.playerTrans.position = point.position;
		Player.playerComponents.playerTrans.rotation = point.rotation;
	}
}

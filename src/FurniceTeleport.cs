using System.Collections;
using UnityEngine;

// Takes the player through the furnace: in going up or down, then out at the far end or back.
// Once he is through, the furnace offers the command for where he is.
public class FurniceTeleport : MonoBehaviour {
	public Transform upPoint;
	public Transform downPoint;
	public Transform exitPoint;
	public Transform backPoint;
	public CollectableFurnice furnice;
	public float travelTime = 0.5f;

	public void Up() {
		StartCoroutine(Travel(upPoint, furnice.CommExit));
	}

	public void Down() {
		StartCoroutine(Travel(downPoint, furnice.CommBack));
	}

	public void Back() {
		StartCoroutine(Travel(backPoint, furnice.CommGetIn));
	}

	public void Exit() {
		StartCoroutine(Travel(exitPoint, furnice.CommGetIn));
	}

	IEnumerator Travel(Transform point, System.Action offer) {
		Player.playerComponents.playerTrans.position = point.position;
		Player.playerComponents.playerTrans.rotation = point.rotation;
		yield return new WaitForSeconds(travelTime);
		offer();
	}
}

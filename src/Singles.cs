using UnityEngine;

// Publishes the player rig's parts that many scripts reach without a reference of their own.
public class Singles : MonoBehaviour {
	public static Transform Player;
	public static Transform MainCamera;
	public static Transform PlayerHand;
	public static Transform PlayerHeadTracer;
	public static GameObject PlayersAditionalTriger;

	[SerializeField]
	Transform player;
	[SerializeField]
	Transform mainCamera;
	[SerializeField]
	Transform playerHand;
	[SerializeField]
	Transform playerHeadTracer;
	[SerializeField]
	GameObject playersAditionalTriger;

	void Awake() {
		Player = player;
		MainCamera = mainCamera;
		PlayerHand = playerHand;
		PlayerHeadTracer = playerHeadTracer;
		PlayersAditionalTriger = playersAditionalTriger;
	}
}

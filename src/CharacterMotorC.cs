using UnityEngine;

// Moves its CharacterController in the input direction (a world vector no longer than 1).
[RequireComponent(typeof(CharacterController))]
public class CharacterMotorC : MonoBehaviour {
	public float maxSpeed = 4;

	[HideInInspector]
	public Vector3 inputMoveDirection = Vector3.zero;
	[HideInInspector]
	public bool inputJump = false;

	CharacterController controller;

	void Awake() {
		controller = GetComponent<CharacterController>();
	}

	void Update() {
		controller.Move(inputMoveDirection * maxSpeed * Time.deltaTime);
	}
}

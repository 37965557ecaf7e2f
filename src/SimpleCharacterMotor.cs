using UnityEngine;

// Walks the player by the joystick on the same object, at the movement's speeds, while he may move.
[RequireComponent(typeof(CharacterController))]
public class SimpleCharacterMotor : MonoBehaviour {
	[System.Serializable]
	public class Movement {
		public float maxForwardSpeed = 4;
		public float maxSidewaysSpeed = 4;
		public float maxBackwardsSpeed = 3;
	}

	public Movement movement = new Movement();

	CharacterController controller;
	SimpleJoystick joystick;

	void Awake() {
		controller = GetComponent<CharacterController>();
		joystick = GetComponent<SimpleJoystick>();
	}

	void Update() {
		if (!Player.playerInfo.canPlayerMove)
			return;
		Vector2 axis = joystick.Axis;
		float forward = axis.y * (axis.y > 0 ? movement.maxForwardSpeed : movement.maxBackwardsSpeed);
		float sideways = axis.x * movement.maxSidewaysSpeed;
		controller.Move(transform.rotation * new Vector3(sideways, 0, forward) * Time.deltaTime);
	}
}

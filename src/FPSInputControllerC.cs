/*
 * Reads the Horizontal and Vertical axes each frame, reshapes them into a movement vector whose
 * length is the square of the stick deflection, and passes it, with the Jump button state, to the
 * required CharacterMotorC.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterMotorC))]
[AddComponentMenu("Character/FPS Input Controller C")]
public class FPSInputControllerC : MonoBehaviour {
  private CharacterMotorC cmotor;

  void Awake() {
    this.cmotor = GetComponent<CharacterMotorC>();
  }

  void Update() {
    Vector3 directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
    // Zero input skips the division below, which would otherwise divide by a zero length.
    if (directionVector != Vector3.zero) {
      // Get the length of the directon vector and then normalize it
      // Dividing by the length is cheaper than normalizing when we already have the length anyway
      float directionLength = directionVector.magnitude;
      directionVector = directionVector / directionLength;

      // Make sure the length is no bigger than 1
      directionLength = Mathf.Min(1, directionLength);

      // Make the input vector more sensitive towards the extremes and less sensitive in the middle
      // This makes it easier to control slow speeds when using analog sticks
      directionLength = directionLength * directionLength;

      // Multiply the normalized direction vector by the modified length
      directionVector = directionVector * directionLength;
    }

    // Rotating by the object's own rotation turns stick-relative input into world space, so
    // forward is the way the player faces.
    cmotor.inputMoveDirection = transform.rotation * directionVector;
    cmotor.inputJump = Input.GetButton("Jump");
  }
}

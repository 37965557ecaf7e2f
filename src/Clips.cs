/// <summary>
/// Names four clips: three door sounds and one metal gate.
/// </summary>
public enum Clips {
	doorOpen,
	doorClose,
	doorLock,
	metalGate
}

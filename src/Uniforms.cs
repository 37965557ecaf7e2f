/// <summary>
/// Three uniform kinds, numbered from zero in declaration order.
/// </summary>
public enum Uniforms {
	Civil,
	Wermaht,
	Officer
}

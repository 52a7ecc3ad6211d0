/// <summary>
/// Two input modes, simple and touch, numbered from 1.
/// </summary>
public enum ControlMode {
	simple = 1,
	touch = 2,
}

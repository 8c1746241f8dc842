/// <summary>
/// Flight states run 0 to 13, with None last at 13 rather than zero.
/// </summary>
public enum FlyState
{
	OnTheGround,
	Lifting,
	Idle,
	Flying,
	Sprint_1,
	Sprint_2,
	Sprint_3,
	Falling,
	Landing,
	Jump,
	Glide,
	JumpFall,
	GlideLanding,
	None,
	/// <summary>
	/// Alias of JumpFall, value 11.
	/// </summary>
	JumpFalling = JumpFall
}
public enum FlyAnType
{
	None,
	SystemMenu,
	Activity,
	SmartMap,
	Moxi,
	KuaFu
}

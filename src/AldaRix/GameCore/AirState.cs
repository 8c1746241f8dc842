/*
 * Gives the FlyState values as byte constants, so they can be compared with RoleData.FlyState.
 */
namespace AldaRix.GameCore
{
	/// <summary>
	/// RoleData.FlyState的取值，与FlyState一致
	/// </summary>
	public static class AirState
	{
		public const byte None = (byte)FlyState.OnTheGround;
		public const byte JumpBegin = (byte)FlyState.Jump;
		public const byte Slowly = (byte)FlyState.Glide;
		public const byte Fall = (byte)FlyState.JumpFall;
	}
}

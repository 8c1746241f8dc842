/*
 * Holds client-side role state, with the bag-opened flag starting true.
 */
namespace AldaRix.GameData
{
	public class GameLocalRoleData
	{
		public bool IsFirstOpenBagTodaya = true;//今天第一次打开背包

		public GameLocalRoleData()
		{
		}
	}
}

/*
 * Asks NewServerRevelryModule through HotfixManager whether the activity is open. A null result
 * makes the bool cast throw.
 */
using Framework.Hotfix;
namespace AldaRix.GameLogic
{
	public class NewServerRevelryHotfixGameInterface
	{
		public static bool IsOpenNewServerRevelry()
		{
			return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.NewServerRevelryModule", "IsOpenNewServerRevelry", new object[0]);
		}
	}
}

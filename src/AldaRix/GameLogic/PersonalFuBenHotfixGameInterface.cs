/*
 * Queries entry counts and opens the view through the hotfix type PersonalFuBenLogic, which is
 * named without a namespace.
 */
using AldaRix.GameFramework;
namespace AldaRix.GameLogic
{
	public class PersonalFuBenHotfixGameInterface
	{
		public static int AlreadyEnterNum()
		{
			return (int)HotfixGameInterface.InvokeModuleMethod("PersonalFuBenLogic", "AlreadyEnterNum");
		}
		public static int AllEnterNum()
		{
			return (int)HotfixGameInterface.InvokeModuleMethod("PersonalFuBenLogic", "AllEnterNum");
		}
		public static void OpenPersonalFuBen(int fbID = -1)
		{
			// Calls the module's OpenView. fbID defaults to -1 when omitted.
			HotfixGameInterface.InvokeModuleMethod("PersonalFuBenLogic", "OpenView", new object[]
			{
				fbID
			});
		}
		public static void CQuerySingleFubenNum()
		{
			HotfixGameInterface.InvokeModuleMethod("PersonalFuBenLogic", "CQuerySingleFubenNum");
		}
	}
}

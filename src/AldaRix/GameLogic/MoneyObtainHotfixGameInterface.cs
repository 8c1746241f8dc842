/*
 * Forwards a money type and amount to MoneyObtainTipModule.ShowTip, so hotfix code can display the
 * tip.
 */
namespace AldaRix.GameLogic
{
	public class MoneyObtainHotfixGameInterface
	{
		public static void ShowTip(MoneyTypes moneyTypes, long num)
		{
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.MoneyObtainTipModule", "ShowTip", new object[]
			{
				moneyTypes,
				num
			});
		}
	}
}

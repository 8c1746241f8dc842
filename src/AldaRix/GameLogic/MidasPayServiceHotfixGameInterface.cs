/*
 * Forwards payment and platform-ID requests to HotfixGame.GameFramework.HotfixGlobal through
 * HotfixManager.Instance.InvokeStatic, holding no state.
 */
using Framework.Hotfix;
namespace AldaRix.GameLogic
{
	public class MidasPayServiceHotfixGameInterface
	{
		public static void BuyGameGoods(int spendRMB, string goodstokenurl)
		{
			HotfixManager.Instance.InvokeStatic("HotfixGame.GameFramework.HotfixGlobal", "BuyGameGoods", new object[]
			{
				spendRMB,
				goodstokenurl
			});
		}
		public static void BuyGameCurrency(int spendRMB)
		{
			HotfixManager.Instance.InvokeStatic("HotfixGame.GameFramework.HotfixGlobal", "BuyGameCurrency", new object[]
			{
				spendRMB
			});
		}
		public static string Get_Hotfix_PF(string pf)
		{
			// The target method is Get_PC_PF. Using as string gives null, rather than an
			// exception, when the result is null or not a string.
			return HotfixManager.Instance.InvokeStatic("HotfixGame.GameFramework.HotfixGlobal", "Get_PC_PF", new object[]
			{
				pf
			}) as string;
		}
		public static string Get_Hotfix_offerID()
		{
			return HotfixManager.Instance.InvokeStatic("HotfixGame.GameFramework.HotfixGlobal", "GetOfferId", new object[0]) as string;
		}
		public static string Get_Hotfix_ZoneID()
		{
			// Forwards to Get_PC_ZoneId, with the same null behaviour.
			return HotfixManager.Instance.InvokeStatic("HotfixGame.GameFramework.HotfixGlobal", "Get_PC_ZoneId", new object[0]) as string;
		}
	}
}

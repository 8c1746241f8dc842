/*
 * Calls AldaRix.GameLogic.OtherInfoModule through HotfixManager to load role properties, fetch a
 * property table and request another role's attributes.
 */
using System.Collections.Generic;
using Framework.Hotfix;
using AldaRix.GameFramework;
namespace AldaRix.GameLogic
{
	public class OtherInfoHotfixInterface
	{
		public static void LoadRoleProperty()
		{
			// The target method is LoadRolePropertyHotFix.
			HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.OtherInfoModule", "LoadRolePropertyHotFix", new object[0]);
		}
		public static Dictionary<int, List<string>> GetBasicProsDir()
		{
			return (Dictionary<int, List<string>>)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.OtherInfoModule", "GetBasicProsDir", new object[0]);
		}
		public static void SpriteGetOtherAttrib(long otherRoleID, bool isMarryRole = false, int serverID = -1)
		{
			// With the defaults, the call sends otherRoleID, false and -1.
			HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.OtherInfoModule", "SpriteGetOtherAttrib", Global.CreateParams(new object[]
			{
				otherRoleID,
				isMarryRole,
				serverID
			}));
		}
	}
}

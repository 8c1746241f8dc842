/*
 * Loads the goods configuration on Register, and on ReloadConfig clears it and loads it again.
 */
using AldaRix.GameFramework.Logic;

namespace AldaRix.TelnoRel
{
	public class ConfFact 
	{
		static private bool reloadStarted = false;
		public static void Register()
		{
			ConfGoods.Init();
		}
		
		public static void ReloadConfig()
		{
			ConfGoods.Clear();
			ConfGoods.Init();
			reloadStarted = true;
		}
		
		public static bool IsReloadCompleted()
		{
			return false;
		}
		
	}
}

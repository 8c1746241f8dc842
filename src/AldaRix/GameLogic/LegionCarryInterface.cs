/*
 * Forwards each legion-carry action or query to the hotfix type
 * AldaRix.GameLogic.LegionCarryModule. It does this by passing type and method names as strings to
 * HotfixGameInterface.InvokeModuleMethod, so nothing checks those names or argument counts at
 * build time, and a rename on either side fails only at run time. No state is kept here. Any
 * ordering between calls such as StartTransition and NotifyFinishTransition is left to the module.
 */
using AldaRix.GameFramework;
namespace AldaRix.GameLogic
{
	public class LegionCarryInterface
	{
		public static void NotifyFinishRob()
		{
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LegionCarryModule", "NotifyFinishRob");
		}
		public static void NotifyFinishTransition()
		{
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LegionCarryModule", "NotifyFinishTransition");
		}
		public static void StartTransition()
		{
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LegionCarryModule", "StartTransition");
		}
		public static void SubmitToServer()
		{
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LegionCarryModule", "SubmitToServer");
		}
		public static string GetHeadImageByQuality(int quality)
		{
			// The quality is boxed into an object array and wrapped by Global.CreateParams. The
			// string cast gives null for a null result and throws if the module returns another
			// type.
			return (string)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LegionCarryModule", "GetHeadImageByQuality", Global.CreateParams(new object[]
			{
				quality
			}));
		}
		public static int GetRobMinLimit()
		{
			return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LegionCarryModule", "GetRobMinLimit");
		}
		public static void GoToTransition()
		{
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LegionCarryModule", "GoToTransition");
		}
		public static void GoToSubmit(bool getAward)
		{
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LegionCarryModule", "GoToSubmit", Global.CreateParams(new object[]
			{
				getAward
			}));
		}
		public static void OpenView()
		{
			// Always passes false as the single argument, so callers cannot choose the other value
			// through this wrapper.
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LegionCarryModule", "OpenView", Global.CreateParams(new object[]
			{
				false
			}));
		}
		public static void OpenViewByNPC()
		{
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LegionCarryModule", "OpenViewByNPC");
		}
		public static void OnEnterMap()
		{
			// The target method is named StaticOnEnterMap, not OnEnterMap.
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LegionCarryModule", "StaticOnEnterMap");
		}
		public static bool CanUseNPCTeleport()
		{
			return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LegionCarryModule", "CanUseNPCTeleport", new object[0]);
		}
	}
}

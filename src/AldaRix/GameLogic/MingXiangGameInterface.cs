/*
 * Reads MingXiang state and time from AldaRix.GameLogic.MingXiangModule and sends its request, all
 * by method name through HotfixGameInterface.
 */
namespace AldaRix.GameLogic
{
	public class MingXiangGameInterface
	{
		public static bool GetMingXiangState()
		{
			// get_IsMingXianging is the getter method of an IsMingXianging property.
			return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.MingXiangModule", "get_IsMingXianging");
		}
		public static void CMD_SPR_FINDMEDITATE_Request()
		{
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.MingXiangModule", "CMD_SPR_FINDMEDITATE_Request");
		}
		public static float GetMingXiangTime()
		{
			return (float)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.MingXiangModule", "GetCurrentMingXiangTime");
		}
	}
}

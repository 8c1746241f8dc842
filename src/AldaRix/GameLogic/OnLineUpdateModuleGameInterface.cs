/*
 * Asks OnLineUpdateModule to show its online-update message, sending no arguments.
 */
namespace AldaRix.GameLogic
{
	public class OnLineUpdateModuleGameInterface
	{
		public static void ShowOnLineUpdateMessage()
		{
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.OnLineUpdateModule", "ShowOnLineUpdateMessage");
		}
	}
}

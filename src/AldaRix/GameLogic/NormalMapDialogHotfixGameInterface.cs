/*
 * Sends dialog-window commands to NormalMapDialogManager.InvokeInterface. That method receives the
 * operation name as a string, plus an argument array built by Global.CreateParams, so each call is
 * dispatched by name twice.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;
namespace AldaRix.GameLogic
{
	public class NormalMapDialogHotfixGameInterface
	{
		public static void OpenNewDialogWindow(int viewID, int priority)
		{
			HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.NormalMapDialogManager", "InvokeInterface", new object[]
			{
				"OpenNewDialogWindow",
				Global.CreateParams(new object[]
				{
					viewID,
					priority
				})
			});
		}
		public static void CloseDiglogWindow(int viewID)
		{
			HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.NormalMapDialogManager", "InvokeInterface", new object[]
			{
				"CloseDiglogWindow",
				Global.CreateParams(new object[]
				{
					viewID
				})
			});
		}
		public static void HandleShowDialog()
		{
			HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.NormalMapDialogManager", "InvokeInterface", new object[]
			{
				"HandleShowDialog",
				Global.CreateParams(new object[0])
			});
		}
		public static void ClearWaitDialog()
		{
			HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.NormalMapDialogManager", "InvokeInterface", new object[]
			{
				"ClearWaitDialog",
				Global.CreateParams(new object[0])
			});
		}
	}
}

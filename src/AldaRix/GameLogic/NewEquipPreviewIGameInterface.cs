/*
 * Calls NewEquipShowModule.Open with the preview type and config ID, in that order.
 */
namespace AldaRix.GameLogic
{
	public class NewEquipPreviewIGameInterface
	{
		public static void Open(int previewType, int configID)
		{
			HotfixGameInterface.InvokeModuleStatic("NewEquipShowModule", "Open", new object[]
			{
				previewType,
				configID
			});
		}
	}
}

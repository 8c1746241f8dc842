/*
 * Forwards Pandora UI hooks to AldaRix.GameLogic.PandoraModule through
 * HotfixGameInterface.InvokeModuleStatic. These cover widget registration, system UI, goods icons,
 * logout, map change and calls carrying JSON. Members with arguments wrap them with
 * Global.CreateParams, while LogOut and OnChangeMap send a bare empty array.
 */
using AldaRix.GameFramework;
using PELLAREX;
namespace AldaRix.GameLogic
{
	public class PandoraInterface
	{
		public static void AddWidget(PrefabWidget widget, string name)
		{
			// AddWidget and RemoveWidget take the same widget-and-name pair, so a removal is
			// identified by that same pair.
			HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.PandoraModule", "AddWidget", Global.CreateParams(new object[]
			{
				widget,
				name
			}));
		}
		public static void RemoveWidget(PrefabWidget widget, string name)
		{
			HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.PandoraModule", "RemoveWidget", Global.CreateParams(new object[]
			{
				widget,
				name
			}));
		}
		public static void OpenSystemUI(string name)
		{
			HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.PandoraModule", "OpenSystemUI", Global.CreateParams(new object[]
			{
				name
			}));
		}
		public static void LogOut()
		{
			HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.PandoraModule", "LogOut", new object[0]);
		}
		public static void SetGoodsImage(Image image, string goodsID)
		{
			HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.PandoraModule", "SetGoodsImage", Global.CreateParams(new object[]
			{
				image,
				goodsID
			}));
		}
		public static void SetGoodsIcon(Widget panel, string goodsID, string goodsCount)
		{
			// goodsCount is passed as a string, not a number.
			HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.PandoraModule", "SetGoodsIcon", Global.CreateParams(new object[]
			{
				panel,
				goodsID,
				goodsCount
			}));
		}
		public static void OnPandoraCallGame(string json)
		{
			// The JSON text is passed on as a plain string, with no parsing here.
			HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.PandoraModule", "OnPandoraCallGame", Global.CreateParams(new object[]
			{
				json
			}));
		}
		public static void OnChangeMap()
		{
			HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.PandoraModule", "OnChangeMap", new object[0]);
		}
	}
}

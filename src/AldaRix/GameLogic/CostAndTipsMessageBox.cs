/*
 * Confirmation dialog for a purchase. OnOpen loads the layout, builds the message from the
 * "ArenaBuyNum" count, and shows the currency icon and amount from "ArenaBuyConsume". It then
 * wires the left button to just close and the right button to close and send
 * JINGJI_BUY_JINGJICHANG_TIMES_Req through ArenaMainModule.
 */
using AldaRix.GameFramework;
using System;

using PELLAREX;

namespace AldaRix.GameLogic
{
	public class CostAndTipsMessageBox:UIView
	{
		public RichTextBlock mText_Content;
		public TMImage mImage_Cost;
		public TextBlock mText_Cost;
		public TextBlock mText_Tips;
		public TMButton mBtn_Left;
		public TextBlock mText_LeftBtn;
		public TMButton mBtn_Right;
		public TextBlock mText_RightBtn;

		protected internal override void OnOpen(params object[] parameters)
		{
			base.OnOpen(parameters);

			mMainWindow = LoadUI("/Game/UI/JingJiChang/XHMessageBox");
			AddToViewport();

			mText_Content = mMainWindow.GetWidgetByName ("RichTextBlock_StoreContent") as RichTextBlock;
			mImage_Cost = mMainWindow.GetWidgetByName ("FirstCurrencyIcon_Image") as TMImage;
			mText_Cost = mMainWindow.GetWidgetByName ("TextBlock_Diamond") as TextBlock;
			mText_Tips = mMainWindow.GetWidgetByName ("TextBlock") as TextBlock;

			mText_Content.text = string.Format(Global.GetLang("ArenaTime_1"),Global.ToString_Region(UnifiedConfig.SpecialPara.GetIntData("ArenaBuyNum")));

			// The comma-separated value must hold at least two numbers: the first picks the
			// currency icon, and the second is the amount shown as "x" plus the number.
			int[] mConsumeArr = ConvertExt.String2IntArray(UnifiedConfig.SpecialPara.GetStringData("ArenaBuyConsume"), ',');

			mImage_Cost.SetSprite(Global.GetMoneyIconPathByType(mConsumeArr[0]), false, false, 1f);
			mText_Cost.text = "x"+Global.ToString_Region(mConsumeArr[1]);
			mText_Tips.text = Global.GetLang("ArenaTime_2");

			mBtn_Left = mMainWindow.GetWidgetByName ("Button0") as TMButton;
			mText_LeftBtn = mMainWindow.GetWidgetByName ("ButtonText0") as TextBlock;

			mBtn_Right = mMainWindow.GetWidgetByName ("Button0_1") as TMButton;
			mText_RightBtn = mMainWindow.GetWidgetByName ("ButtonText0_1") as TextBlock;

			mBtn_Left.OnClick = CloseWindow;
			// The window closes first, then the request is sent.
			mBtn_Right.OnClick = new Action(()=>{CloseWindow();ModuleManager.Instance.GetUILogic<ArenaMainModule>().JINGJI_BUY_JINGJICHANG_TIMES_Req();});
		}
	}
}

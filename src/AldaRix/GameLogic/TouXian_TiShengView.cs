/*
 * A UIView whose OnOpen closes AwardGoodsSmallView, loads and shows its layout, and fills it from
 * TouXianModule's current and previous title IDs. The current title goes into mTouXian_Head_C_1
 * and the previous one into mTouXian_Head. With no previous title, that head and the center image
 * are hidden. OnOpen then picks the big or small entry animation and plays a sound cue. Closing
 * the view closes AwardGoodsSmallView too.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;


namespace AldaRix.GameLogic
{
	public class TouXian_TiShengView:UIView
	{
		public PrefabWidget mTouXian_Head;
		public TMImage mCenter;
		public PrefabWidget mTouXian_Head_C_1;
		public CanvasPanel mCanvasPanel_Att;
		public TMGridCanvasPanel mTMGrid_Attributes;
		public TMButton mTMButton_Close;

		protected internal override void OnOpen(params object[] paras)
		{
            AwardGoodsSmallView.CloseWindow();
            
			// The widget lookups below need mMainWindow, so the layout has to be loaded before
			// them.
			mMainWindow = LoadUI(GetUIPath(), true);

			AddToViewport();

			mTouXian_Head = this.mMainWindow.GetWidgetByName("_TouXian_Head") as PrefabWidget;
			mCenter = this.mMainWindow.GetWidgetByName("_Center") as TMImage;
			mTouXian_Head_C_1 = this.mMainWindow.GetWidgetByName("_TouXian_Head_C_1") as PrefabWidget;
			mCanvasPanel_Att = this.mMainWindow.GetWidgetByName("_CanvasPanel_Att") as CanvasPanel;
			mTMGrid_Attributes = this.mMainWindow.GetWidgetByName("_TMGrid_Attributes") as TMGridCanvasPanel;
			mTMButton_Close = this.mMainWindow.GetWidgetByName("_TMButton_Close") as TMButton;
			
			mTMButton_Close.OnClick = delegate()
			{
				UIViewManager.Instance.CloseWindow(UIViewID.TouXianTiSheng);
			};

			var current = ConfigVO<FightTitleVO>.Instance.GetData(TouXianModule.GetCurrentTitleID());
			var pre = ConfigVO<FightTitleVO>.Instance.GetData(TouXianModule.GetPreTitleID());
			if(current != null)
			{
                var i = new TouXian_Head(mTouXian_Head_C_1,current);
			}

			if(pre != null)
			{
                var i = new TouXian_Head(mTouXian_Head,pre);
			}
			else
			{
				this.mTouXian_Head.SetVisibility(false);
				this.mCenter.SetVisibility(false);
			}

			// A current ID ending in 01, such as 301, hides the attribute panel and plays
			// EnterSmallAnim. Any other ID, such as 302, lists the current title's attributes with
			// the ShuXingItem2 layout and plays EnterBigAnim.
			if(TouXianModule.GetCurrentTitleID() % 100 != 1)
			{
				this.mCanvasPanel_Att.SetVisibility(true);
				this.mTMGrid_Attributes.ClearChildren();
				foreach (var kv in current.GetAttributeDict())
				{
					TouXian_ShuXingItem item = new TouXian_ShuXingItem(kv.Key, kv.Value,"/Game/UI/TouXian/TouXian_ShuXingItem2");
					mTMGrid_Attributes.AddChildToReposition(item.PrefabWidget_TouXian_ShuXingItem);
				}

				mMainWindow.PlayUMGAnimationByName("EnterBigAnim", 0f, 1, (int)EUMGSequencePlayMode.Forward, 1f, false);
			}else
			{
				this.mCanvasPanel_Att.SetVisibility(false);

				mMainWindow.PlayUMGAnimationByName("EnterSmallAnim", 0f, 1, (int)EUMGSequencePlayMode.Forward, 1f, false);
			}

            AldaRix.Audio.TMAudioManager.PlayCue2D("UI_JL_LevelUp", 1f);
		}

		public override string GetUIPath()
		{
			return "/Game/UI/TouXian/TouXian_TiSheng";
		}

        /// <summary>
        /// The base close runs first, then AwardGoodsSmallView is closed, as it was at the start of
        /// OnOpen.
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
            AwardGoodsSmallView.CloseWindow();
        }
	}
}

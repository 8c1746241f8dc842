/*
 * Binds one day slot of the login reward panel. It finds the slot's child widgets, fills the day
 * text, gift image, description and reward icons from a LoginRewardVO, and wires the claim button
 * to send that reward's ID through DayAwardModule. The four Set methods then switch the slot's
 * state; each sets all four state widgets, so any call fully replaces the previous state.
 * DayAwardView builds a new instance over the same widget on every refresh.
 */
using System;
using System.Linq;
using PELLAREX;
using ZalbeRia;
using AldaRix.GameCore;
using Server;

namespace AldaRix.GameLogic
{
    public class DayAwardItem
    {
        public TMTextBlock mTMText_Day = null;
        public TMImage mTMImage_TitleDi = null;
        public TMImage mTMImage_LiBao = null;
        public TMTextBlock mTMText = null;
        public HorizontalBox mHorizontalBox_Icon = null;
        public TMButton mTMButton_LinQu = null;
        public CanvasPanel mTMImage_YiLinQu = null;
        public CanvasPanel mCanvasPanel_Tomorrow = null;
        public PrefabWidget CommonAnNiu_ChiXu = null;

        LoginRewardVO ThemloginrewardVO = null;

        /// <summary>
        /// prefab封装
        /// </summary>
        public PrefabWidget mDayAwardItem;
        /// <summary>
        /// prefab封装
        /// </summary>
        public PrefabWidget PrefabWidget_DayAwardItem
        {
            get { return mDayAwardItem; }
            set { mDayAwardItem = value; }
        }


        /// <summary>
        /// Loads a fresh copy of the item prefab and only looks up its widgets; no reward data,
        /// icons or click handler are set, so ThemloginrewardVO stays null.
        /// </summary>
        public DayAwardItem()
        {
            mDayAwardItem = PrefabWidget.LoadUI("/Game/UI/DayAward/DayAwardItem");
            mTMText_Day = mDayAwardItem.GetWidgetByName("_TMText_Day") as TMTextBlock;
            mTMImage_TitleDi = mDayAwardItem.GetWidgetByName("_TMImage_TitleDi") as TMImage;
            mTMImage_LiBao = mDayAwardItem.GetWidgetByName("_TMImage_LiBao") as TMImage;
            mTMText = mDayAwardItem.GetWidgetByName("_TMText") as TMTextBlock;
            mHorizontalBox_Icon = mDayAwardItem.GetWidgetByName("_HorizontalBox_Icon") as HorizontalBox;
            mTMButton_LinQu = mDayAwardItem.GetWidgetByName("_TMButton_LinQu") as TMButton;
            mTMImage_YiLinQu = mDayAwardItem.GetWidgetByName("CanvasPanel_238") as CanvasPanel;
            mCanvasPanel_Tomorrow = mDayAwardItem.GetWidgetByName("_CanvasPanel_Tomorrow") as CanvasPanel;
            CommonAnNiu_ChiXu = mDayAwardItem.GetWidgetByName("CommonAnNiu_ChiXu") as PrefabWidget;
        }

        /// <summary>
        /// 界面显示辑
        /// </summary>
        public DayAwardItem(PrefabWidget ItemWidget, LoginRewardVO mloginrewardVO)
        {
            mDayAwardItem = ItemWidget;
            mTMText_Day = mDayAwardItem.GetWidgetByName("_TMText_Day") as TMTextBlock;
            mTMImage_TitleDi = mDayAwardItem.GetWidgetByName("_TMImage_TitleDi") as TMImage;
            mTMImage_LiBao = mDayAwardItem.GetWidgetByName("_TMImage_LiBao") as TMImage;
            mTMText = mDayAwardItem.GetWidgetByName("_TMText") as TMTextBlock;
            mHorizontalBox_Icon = mDayAwardItem.GetWidgetByName("_HorizontalBox_Icon") as HorizontalBox;
            // Removes icons left from an earlier binding; without this, each refresh of the same
            // slot would append another set of reward icons.
            mHorizontalBox_Icon.ClearChildren();
            mTMButton_LinQu = mDayAwardItem.GetWidgetByName("_TMButton_LinQu") as TMButton;
            mTMImage_YiLinQu = mDayAwardItem.GetWidgetByName("CanvasPanel_238") as CanvasPanel;
            mCanvasPanel_Tomorrow = mDayAwardItem.GetWidgetByName("_CanvasPanel_Tomorrow") as CanvasPanel;
            CommonAnNiu_ChiXu = mDayAwardItem.GetWidgetByName("CommonAnNiu_ChiXu") as PrefabWidget;

            mTMText_Day.text = mloginrewardVO.TianShu;
            mTMImage_LiBao.spriteName = mloginrewardVO.Image;
            mTMText.text = mloginrewardVO.ShuoMing;
            // One icon per NeedGoodList entry, each showing its count text and a goods tip; an
            // empty list leaves the box empty.
            for (int i = 0; i < mloginrewardVO.NeedGoodList.Count; i++)
            {
                // Built with no goods data; the id and count set next decide what the icon shows.
                QuadGoodsIcon mQuadGoodsIcon = new QuadGoodsIcon((Server.Data.GoodsData)null);
                mQuadGoodsIcon.SetGoodsId(mloginrewardVO.NeedGoodList[i].ID);
                mQuadGoodsIcon.SetGoodsCount(mloginrewardVO.NeedGoodList[i].Count);
                mQuadGoodsIcon.SetGoodsCountTextVisibility(UIVisibility.SelfHitTestInvisible);
                mQuadGoodsIcon.AddGoodsTipEvent();
                mHorizontalBox_Icon.AddChild(mQuadGoodsIcon.MainWidget);
            }

            ThemloginrewardVO = mloginrewardVO;
            // The handler reads the field rather than the constructor argument, and only sends the
            // claim request without changing the slot's display itself.
            mTMButton_LinQu.OnClick = () =>
            {
                DayAwardModule.RequestCMD_SPR_GETTOTALLOGINAWARD(ThemloginrewardVO.ID);
            };
        }

        /// <summary>
        /// Claimed state: shows the marker found as CanvasPanel_238 and hides the tomorrow panel,
        /// the claim button and CommonAnNiu_ChiXu.
        /// </summary>
        public void SetHaveLinQu()
        {
            mCanvasPanel_Tomorrow.SetVisibility(false);
            mTMImage_YiLinQu.SetVisibility(true);
            mTMButton_LinQu.SetVisibility(false);
            CommonAnNiu_ChiXu.SetVisibility(false);
        }
        /// <summary>
        /// Claimable state, the only one that shows the claim button; CommonAnNiu_ChiXu is set to
        /// HitTestInvisible instead of being hidden.
        /// </summary>
        public void SetWaitLinQu()
        {
            mCanvasPanel_Tomorrow.SetVisibility(false);
            mTMImage_YiLinQu.SetVisibility(false);
            mTMButton_LinQu.SetVisibility(true);
            CommonAnNiu_ChiXu.Visibility = UIVisibility.HitTestInvisible;
        }
        /// <summary>
        /// Next-day state: only the tomorrow panel is shown.
        /// </summary>
        public void SetTomorrowLinQu()
        {
            mCanvasPanel_Tomorrow.SetVisibility(true);
            mTMImage_YiLinQu.SetVisibility(false);
            mTMButton_LinQu.SetVisibility(false);
            CommonAnNiu_ChiXu.SetVisibility(false);
        }

        /// <summary>
        /// Locked state: all four state widgets are hidden, leaving just the day text, image,
        /// description and icons.
        /// </summary>
        public void SetCantLinQu()
        {
            mCanvasPanel_Tomorrow.SetVisibility(false);
            mTMImage_YiLinQu.SetVisibility(false);
            mTMButton_LinQu.SetVisibility(false);
            CommonAnNiu_ChiXu.SetVisibility(false);
        }


    }
}

/*
 * Builds one tab entry in a title list and shows whether its title is locked, current or selected.
 * The constructor loads the entry's prefab, looks up its child widgets by name and wires the
 * click. InitData must run after the constructor, because it uses those widgets: it fills the text
 * and compares this entry's stage with the player's current title to set the lock, the
 * current-title marker and the quality animation. A click on a locked entry shows a hint instead
 * of calling the owner's callback. SetSelect and ShowEffect only toggle visibility and can be
 * called at any time after construction.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;

using PELLAREX;
using AldaRix.Audio;

#region << Corresponding definition >>
namespace AldaRix.GameLogic
{
    /// <summary>
    /// 页签 Item
    /// </summary>
    public class TouXian_YeQianItem
    {
        /// <summary>
        /// Root widget loaded by the constructor; the MainWindow property exposes it so the owner
        /// can place it.
        /// </summary>
        public PrefabWidget mMainWindow;
        public FightTitleVO mVO;

        public TMImage Img_BG;
        public TMTextBlock mTMTextBlock_WeiXuanZhong;
        public TMTextBlock mTMTextBlock_XuanZhong;
        public CanvasPanel mCanvasPanel_XuanZhong;
        public TMButton mTMButton_Dian;
        public TMImage Img_Current;
        public CanvasPanel Cp_Locked;
        public PrefabWidget Pw_Effect; 
        public CanvasPanel Cp_Effect;
        public CanvasPanel Cp_DynamicLight;

        public PrefabWidget MainWindow
        {
            get { return mMainWindow; }
            set { mMainWindow = value; }
        }

        /// <summary>
        /// Each entry starts with the current-title marker hidden and the lock shown. It stays
        /// locked until InitData finds a current title at or above its stage. The callback receives
        /// this entry and true.
        /// </summary>
        public TouXian_YeQianItem(FightTitleVO fightTitleVO, Action<TouXian_YeQianItem,bool> onClick)
        {
            mVO = fightTitleVO;
            mMainWindow = PrefabWidget.LoadUI("/Game/UI/TouXian/TouXian_YeQianItem", false, false);
            Img_BG = mMainWindow.GetWidgetByName("DiBan_Image") as TMImage;
            mTMTextBlock_WeiXuanZhong = mMainWindow.GetWidgetByName("_TMTextBlock_WeiXuanZhong") as PELLAREX.TMTextBlock;
            mTMTextBlock_XuanZhong = mMainWindow.GetWidgetByName("_TMTextBlock_XuanZhong") as PELLAREX.TMTextBlock;
            mCanvasPanel_XuanZhong = mMainWindow.GetWidgetByName("_CanvasPanel_XuanZhong") as CanvasPanel;
            mTMButton_Dian = mMainWindow.GetWidgetByName("_TMButton_Dian") as TMButton;

            Img_Current = mMainWindow.GetWidgetByName("TMImage_497") as PELLAREX.TMImage;
            Img_Current.SetVisibility(false, false, false);

            Cp_Locked = mMainWindow.GetWidgetByName("Suo_Panel") as CanvasPanel;
            Cp_Locked.SetVisibility(true, false, false);

            Pw_Effect = mMainWindow.GetWidgetByName("TouXian_AnNiuPinZhi") as PrefabWidget;
            Cp_Effect = Pw_Effect.GetWidgetByName("TeXiao") as CanvasPanel;
            Cp_DynamicLight = Pw_Effect.GetWidgetByName("ShuaGuang") as CanvasPanel;

            mTMButton_Dian.OnClick = () => {

                // The lock panel's visibility is the only lock state, so a click is accepted
                // exactly when InitData has hidden the lock.
                if (Cp_Locked.isVisibility == false)
                {
                    onClick?.Invoke(this, true);
                }
                else
                {

                    Super.HintMainText("FightTitle_2", false, false);
                }
            };
        }

        public void InitData()
        {
            Img_BG.SetSprite(mVO.TitleFightColor);
            // Drops the last character of the localized title, so a four-character string shows as
            // its first three. An empty title would make Remove throw ArgumentOutOfRangeException.
            mTMTextBlock_WeiXuanZhong.text = mVO.GetFightTitle_Language().Remove(mVO.GetFightTitle_Language().Length - 1, 1);
            mTMTextBlock_XuanZhong.text = mTMTextBlock_WeiXuanZhong.text;
            // Each entry starts unselected whenever its data is refreshed.
            SetSelect(false);
            FightTitleVO CurrentFightTitleVO = TouXianModule.GetCurrentTitleVO();
            // With no current title, the entry keeps the constructor's state: locked and unmarked.
            if(CurrentFightTitleVO != null)
            {
                Img_Current.SetVisibility(mVO.TitleStage == CurrentFightTitleVO.TitleStage, false,false);
                // With a current stage of 3, the stage 3 entry gets the marker and is unlocked,
                // stage 2 is unlocked, and stage 4 stays locked with no effect played.
                Cp_Locked.SetVisibility(mVO.TitleStage > CurrentFightTitleVO.TitleStage, false, false);
                if(!Cp_Locked.isVisibility)
                {
                    Cp_Effect.SetVisibility(true, false, false);
                    Pw_Effect.PlayUMGAnimationByName(mVO.Anim);
                }
            }
        }


        /// <summary>
        /// Both text blocks hold the same string; selecting swaps which one is visible and shows
        /// the highlight panel with the selected one.
        /// </summary>
        public void SetSelect(bool bSelect)
        {
            mTMTextBlock_WeiXuanZhong.SetVisibility(!bSelect, false, false);
            mTMTextBlock_XuanZhong.SetVisibility(bSelect, false, false);
            mCanvasPanel_XuanZhong.SetVisibility(bSelect, false, false);
        }
        /// <summary>
        /// Toggles only the sheen panel inside the quality effect, independent of the lock state.
        /// </summary>
        public void ShowEffect(bool bShow)
        {
            Cp_DynamicLight.SetVisibility(bShow, false, false);
        }
    }
}
#endregion

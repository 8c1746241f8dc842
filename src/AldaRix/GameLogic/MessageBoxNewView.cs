/*
 * Shows a confirm dialog that lists item icons with counts, can place an arrow between them, and
 * wires two caller-supplied callbacks to its buttons. ShowMessageBoxNew opens the window through
 * the view manager. Once the window is open, it passes a MessageBoxNewData to InitUIDatas, which
 * fills the texts, rebuilds the icon row and binds the buttons. OnOpen must run first, because
 * InitUIComponents looks up the widgets that InitUIDatas writes to. With an arrow index set,
 * confirming plays an arrow effect and delays the callback and close by 0.8 seconds.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.Audio;
using Server;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class MessageBoxNewView : UIView
    {
        private TMTextBlock mHintTitle_Text;

        private TMRichTextBlock mHintMsg_Text;

        private TextBlock mLeft_Text;

        private TextBlock mRight_Text;

        private HorizontalBox mGoodsIconList_Horizontal;

        private TMButton mConfirm_Btn;

        private TMButton mClose_Btn;

        private PrefabWidget mFxArrowLeft;

        private PrefabWidget mFxArrowRight;

        private List<QuadGoodsIcon> mGoodsIconForList = new List<QuadGoodsIcon>();

        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);

            mMainWindow = LoadUI(GetUIPath(), true);

            this.AddToViewport();

            InitUIComponents();
        }

        public override string GetUIPath()
        {
            return "/Game/UI/CommonUI/DaoJuMessageBox";
        }

        protected override void OnClose()
        {
            base.OnClose();
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
        }

        /// <summary>
        /// Names match the DaoJuMessageBox prefab; a name that is not found leaves its field null
        /// through the as cast.
        /// </summary>
        void InitUIComponents()
        {
            mHintTitle_Text = mMainWindow.GetWidgetByName("HintTitle_Text") as TMTextBlock;
            mHintMsg_Text = mMainWindow.GetWidgetByName("HintMsg_Text") as TMRichTextBlock;
            mGoodsIconList_Horizontal = mMainWindow.GetWidgetByName("GoodsIconList_Horizontal") as HorizontalBox;
            mConfirm_Btn = mMainWindow.GetWidgetByName("_Confirm_Btn") as TMButton;
            mClose_Btn = mMainWindow.GetWidgetByName("_Close_Btn") as TMButton;
            mRight_Text = mMainWindow.GetWidgetByName("_TextBlock_0") as TextBlock;
            mLeft_Text = mMainWindow.GetWidgetByName("TextBlock_4") as TextBlock;
            mFxArrowLeft = mMainWindow.GetWidgetByName("ZY_AdvanceQian") as PrefabWidget;
            mFxArrowRight = mMainWindow.GetWidgetByName("ZY_AdvanceHou") as PrefabWidget;
        }

        /// <summary>
        /// Left and right button texts are replaced only when non-empty, so an empty string keeps
        /// the prefab's own text. If the goods box is missing, the method returns before any button
        /// is bound or the sound is played.
        /// </summary>
        public void InitUIDatas(MessageBoxNewData vMessageData)
        {
            mHintMsg_Text.text = vMessageData.m_HintText;
            if (!string.IsNullOrEmpty(vMessageData.m_LeftBtnText))
                mLeft_Text.text = vMessageData.m_LeftBtnText;
            if (!string.IsNullOrEmpty(vMessageData.m_RightBtnText))
                mRight_Text.text = vMessageData.m_RightBtnText;

            if (mGoodsIconList_Horizontal == null) return;
            mGoodsIconList_Horizontal.ClearChildren();

            // An empty or null goods list adds no icons but still binds the buttons and plays the
            // popup sound.
            Dictionary<int, long> goodsDataList = vMessageData.m_GoodsDataList ?? new Dictionary<int, long>();

            // Icons follow the dictionary's enumeration order and currPos counts from 1. With
            // m_ArrowIndex 2 and three goods, the row becomes icon, arrow, icon, icon. An index of
            // 0, -1 or above the count adds no arrow.
            var enumerator = goodsDataList.GetEnumerator();
            int currPos = 0;
            while (enumerator.MoveNext())
            {
                currPos++;
                if (vMessageData.m_ArrowIndex > 0 && currPos == vMessageData.m_ArrowIndex)
                {
                    PrefabWidget arrow = PrefabWidget.LoadUI("/Game/UI/CommonUI/MessageArrow");
                    mGoodsIconList_Horizontal.AddChild(arrow);
                }

                PrefabWidget wapperIcon = PrefabWidget.LoadUI("/Game/UI/BagUI/Icon");
                QuadGoodsIcon goodsTemplate = new QuadGoodsIcon(wapperIcon, null);
                goodsTemplate.AddGoodsTipEvent();

                goodsTemplate.SetGoodsId(enumerator.Current.Key, 1);
                // In cost mode the value goes to NeedGoodsCount; otherwise it is set as a plain
                // count with its count text made visible. Values are cast from long to int.
                if (vMessageData.m_IsCostDisplay)
                {
                    goodsTemplate.NeedGoodsCount = (int)enumerator.Current.Value;
                }
                else
                {
                    goodsTemplate.SetGoodsCount((int)enumerator.Current.Value);
                    goodsTemplate.SetGoodsCountTextVisibility(UIVisibility.Visible);
                }
                
                mGoodsIconList_Horizontal.AddChild(wapperIcon);

                mGoodsIconForList.Add(goodsTemplate);
            }

            enumerator.Dispose();

            // The close button runs the left callback, if any, and then closes.
            mClose_Btn.OnClick = () =>
                {
                    if (vMessageData.m_LeftClickEvt != null)
                        vMessageData.m_LeftClickEvt();

                    CloseWindow();
                };

            // Captured by the confirm handler across clicks. With an arrow, only the first click
            // schedules the delayed callback, and later clicks during the 0.8 s wait are ignored.
            bool confirmPending = false;
            mConfirm_Btn.OnClick = () =>
                {
                    // Without an arrow, confirm runs the right callback and closes at once.
                    if (vMessageData.m_ArrowIndex > 0)
                    {
                        if (confirmPending)
                            return;
                        confirmPending = true;
                        PlayArrowAnim();
                        UIHelper.DelayInvokeOnlyOnce(0.8f, (o, e) => { if (vMessageData.m_RightClickEvt != null) vMessageData.m_RightClickEvt(); CloseWindow(); });
                    }
                    else
                    {
                        if (vMessageData.m_RightClickEvt != null)
                            vMessageData.m_RightClickEvt();

                        CloseWindow();
                    }
                };

            TMAudioManager.PlayCue2D("UI_Popups_Small");
        }

        /// <summary>
        /// Shows both arrow effect widgets and plays their SJAnimation once from the start.
        /// </summary>
        public void PlayArrowAnim()
        {
            mFxArrowLeft.SetVisibility(true, false);
            mFxArrowLeft.PlayUMGAnimationByName("SJAnimation", 0, 1, 0, 1, false);
            mFxArrowRight.SetVisibility(true, false);
            mFxArrowRight.PlayUMGAnimationByName("SJAnimation", 0, 1, 0, 1, false);
        }

        public static void ShowMessageBoxNew(MessageBoxNewData vMessageData)
        {
            // InitUIDatas runs in the callback after the window is open, so the widgets found in
            // OnOpen exist when the data is applied.
            UIViewManager.Instance.SafeOpenWindow(UIViewID.MessageBoxNew,
                delegate(UIView view)
                {
                    MessageBoxNewView messageBoxNewView = view as MessageBoxNewView;
                    messageBoxNewView.InitUIDatas(vMessageData);
                });
        }
    }

    /// <summary>
    /// Holds everything InitUIDatas needs; m_ArrowIndex -1 means no arrow, and m_IsCostDisplay
    /// false shows plain counts.
    /// </summary>
    public class MessageBoxNewData
    {
        public string m_HintText;
        public Dictionary<int,long> m_GoodsDataList;
        public System.Action m_LeftClickEvt;
        public System.Action m_RightClickEvt;
        public string m_LeftBtnText;
        public string m_RightBtnText;
        public bool m_IsCostDisplay = false;
        public int m_ArrowIndex = -1;

        public MessageBoxNewData()
        { 
            
        }

        public MessageBoxNewData(string hint,Dictionary<int,long> vGoodsDataList,System.Action vLeftClickEvt,System.Action vRightClickEvt,bool isCostDisplay = false,int vArrowIndex = -1,string leftBtnText = "",string rightBtnText = "" )
        {
            SetData(hint, vGoodsDataList, vLeftClickEvt, vRightClickEvt, isCostDisplay, vArrowIndex, leftBtnText, rightBtnText );
        }

        /// <summary>
        /// Overwrites every field, so optional arguments left out reset the arrow, cost mode and
        /// button texts to their defaults.
        /// </summary>
        public void SetData(string hint, Dictionary<int, long> vGoodsDataList, System.Action vLeftClickEvt, System.Action vRightClickEvt, bool isCostDisplay = false, int vArrowIndex = -1, string leftBtnText = "", string rightBtnText = "")
        {
            this.m_HintText = hint;
            this.m_GoodsDataList = vGoodsDataList;
            this.m_LeftClickEvt = vLeftClickEvt;
            this.m_RightClickEvt = vRightClickEvt;
            this.m_IsCostDisplay = isCostDisplay;
            this.m_LeftBtnText = leftBtnText;
            this.m_RightBtnText = rightBtnText;
            this.m_ArrowIndex = vArrowIndex;
        }
    }
}

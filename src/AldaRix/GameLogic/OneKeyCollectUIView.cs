/*
 * Shows a window for collecting one item in bulk. It takes the item's GoodVO from the open
 * parameters and fills in the item's icon and texts. The player picks a count with the minus, plus
 * and max buttons or with a number keyboard. The count is bounded by the smaller of the configured
 * cap and what is left after Global.Data.CollectNum. Every change goes through SetQuantityDisplay
 * and SetOperateBtnState, so the labels and button states stay in step. Collecting sends a
 * one-entry item-to-count dictionary to a hotfix module method and closes the window.
 */
using System.Collections.Generic;
using Framework.Hotfix;
using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class OneKeyCollectUIView : UIView
    {
        #region 控件声明
        private TMButton m_CloseBtn;
        private TMTextBlock m_TitleText;
        private PrefabWidget m_IconPrefab;
        private RichTextBlock m_GoodsDesText;
        private PrefabWidget mNumberKeyBoard_Prefab;
        private NumberKeyboardView mNumberKeyboardView;
        private RichTextBlock m_StoryText;
        private TMTextBlock m_RemainTimeText;
        private TMButton m_MaxBtn;
        private TMButton m_MinusBtn;
        private TMButton m_PlusBtn;
        private TMTextBlock m_CurrentNumText;
        private TMButton m_CollectBtn; 
        private TMButton m_NumBtn;
		#endregion
		#region 数据

		/// <summary>
		/// Count the player has chosen. It starts at 1 and is forced to 0 when nothing is left to
		/// collect, which Collect_Evt treats as nothing to send.
		/// </summary>
		private int m_CollectNum = 1;
        /// <summary>
        /// Total allowed collections, read from config in InitUIDatas; 0 means it has not been
        /// loaded yet.
        /// </summary>
        private int m_CollectLimitNum = 0;
        /// <summary>
        /// Cap minus what Global.Data.CollectNum says has already been collected.
        /// </summary>
        private int m_RemainCollectNum = 0;
        /// <summary>
        /// Upper bound for m_CollectNum: the smaller of the cap and the remaining count.
        /// </summary>
        private int m_MinRemainCollectNum = 0;
        private GoodVO m_GoodVo = null;
        private QuadGoodsIcon m_GooIcon = null;
        #endregion

        #region System

        /// <summary>
        /// The layout is loaded and shown before the parameters are read. Without a GoodVO in
        /// parameters[0], the method returns before any widget lookup or handler wiring.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);
            mMainWindow = LoadUI("/Game/UI/YueLi/YueLi_OneKeyCaiJi");
            this.AddToViewport();
            if (!UtilityFunctions.IsNullOrEmpty(parameters))
            {
                m_GoodVo = parameters[0] as GoodVO;
            } 
            if (m_GoodVo==null)
            {
                return;
            }

            // Components must be bound before InitUIDatas, which writes to the text widgets and
            // buttons looked up here.
            InitUIComponents();
            InitUIDatas();
        }

        protected override void OnClose()
        {
            base.OnClose();
           
        }

        protected override void OnUpdate()
        {
        }

        #endregion

        #region UI

        private void InitUIComponents()
        {
            if (mMainWindow == null)
                return;


            m_CloseBtn = mMainWindow.GetWidgetByName("_Close") as TMButton;
            m_TitleText = mMainWindow.GetWidgetByName("Title_1") as TMTextBlock;
            m_IconPrefab = mMainWindow.GetWidgetByName("YueLi_MuLuItem_2") as PrefabWidget;
            m_GoodsDesText = mMainWindow.GetWidgetByName("ItemDes") as RichTextBlock;
            m_StoryText = mMainWindow.GetWidgetByName("TextStory") as RichTextBlock;
            m_RemainTimeText = mMainWindow.GetWidgetByName("Num") as TMTextBlock;
            m_MaxBtn = mMainWindow.GetWidgetByName("MaxButton") as TMButton;
            m_MinusBtn = mMainWindow.GetWidgetByName("MinusButton") as TMButton;
            m_PlusBtn = mMainWindow.GetWidgetByName("PlusButton") as TMButton;
            m_CurrentNumText = mMainWindow.GetWidgetByName("NumberTextBlock") as TMTextBlock;
            m_CollectBtn = mMainWindow.GetWidgetByName("_OneKeyCaiJi_Btn") as TMButton;
            m_NumBtn = mMainWindow.GetWidgetByName("NumberButton") as TMButton;

            //数字键盘
            mNumberKeyBoard_Prefab = mMainWindow.GetWidgetByName("NumberKeyBoard") as PELLAREX.PrefabWidget;
            // The keyboard reports live edits and the final value through these two callbacks. It
            // starts hidden and is shown only by the number button.
            mNumberKeyboardView = new NumberKeyboardView(mNumberKeyBoard_Prefab);
            mNumberKeyboardView.OnValueChangedEvent = OnNumberKeyboardChanged;  
            mNumberKeyboardView.OnConfirmEvent = OnNumberKeyboardConfirm;
            mNumberKeyboardView.SetVisibility(UIVisibility.Hidden);

            m_CloseBtn.OnClick = delegate {CloseWindow();};  
            m_MinusBtn.OnClick = MinusOne_ClickEvt;
            m_MaxBtn.OnClick = SetMaxQuantity_ClickEvt;
            m_PlusBtn.OnClick = PlusOne_ClickEvt;
            m_NumBtn.OnClick = ShowKeyboardView_ClickEvt;
            m_CollectBtn.OnClick = Collect_Evt;
        }
        /// <summary>
        /// 获得界面所需数据
        /// </summary>
        private void InitUIDatas()
        {
            // Falls back to 100 when the config value is missing or not positive. The check on 0
            // also keeps a value that is already set.
            if(m_CollectLimitNum <= 0) m_CollectLimitNum = UnifiedConfig.SpecialPara.GetIntData("Collect_MaxNum"); //获得最大采集数
            if(m_CollectLimitNum <= 0) m_CollectLimitNum = 100;
            // For example, a cap of 100 with 30 already collected gives 70 remaining. With 0
            // remaining the chosen count drops to 0, so Collect_Evt refuses.
            m_RemainCollectNum = m_CollectLimitNum - Global.Data.CollectNum; //获得剩余采集数
            if (m_RemainCollectNum==0)
            {
                m_CollectNum = 0;
            }
            SetIconUI();
            // Takes the smaller of the cap and the remaining count. With the numbers above this is
            // 70, which the plus and max buttons will not exceed.
            m_MinRemainCollectNum =  (m_CollectLimitNum > m_RemainCollectNum)?m_RemainCollectNum:m_CollectLimitNum;
            m_CurrentNumText.text = Global.ToString_Region(m_CollectNum);
            SetOperateBtnState(); 
            SetQuantityDisplay();   
        }
        #endregion

        #region 数据处理
        /// <summary>
        /// Minus is enabled only above 1, so the buttons alone never take the count below 1. Plus
        /// and max are disabled once the count reaches m_MinRemainCollectNum.
        /// </summary>
        private void SetOperateBtnState()  
        {  
            m_MinusBtn.enabled = m_CollectNum > 1;
            m_PlusBtn.enabled = m_CollectNum < m_MinRemainCollectNum;
            m_MaxBtn.enabled = m_CollectNum < m_MinRemainCollectNum;
        }

        private void SetQuantityDisplay()   
        {
            m_CurrentNumText.text = Global.ToString_Region(m_CollectNum);
            // Shows what would be left after this collection; for example, 70 remaining with 5
            // chosen displays 65.
            m_RemainTimeText.text = Global.ToString_Region(m_RemainCollectNum - m_CollectNum);

        }

        #endregion

        #region 事件处理
        /// <summary>
        /// Each button handler changes m_CollectNum, then refreshes the labels and button states.
        /// Bounds come from the enabled state set by SetOperateBtnState, not from checks here.
        /// </summary>
        private void MinusOne_ClickEvt()
        {
            m_CollectNum--;
            SetQuantityDisplay();
            SetOperateBtnState();  
        }

        private void PlusOne_ClickEvt()
        {
            m_CollectNum++;
            SetQuantityDisplay();
            SetOperateBtnState();  
        }
        private void SetMaxQuantity_ClickEvt()      
        {
            m_CollectNum = m_MinRemainCollectNum;
            SetQuantityDisplay();   
            SetOperateBtnState();  
        }

        private void ShowKeyboardView_ClickEvt()    
        {
            if (mNumberKeyboardView != null)
            {   
                mNumberKeyboardView.SetVisibility(UIVisibility.Visible);
                // Seeds the keyboard with the current count so editing starts from it.
                mNumberKeyboardView.InitNumValue(m_CollectNum);
            } 
        }

        //计算按键操作实时数据处理
        private void OnNumberKeyboardChanged(int nSetNum)
        {
            // Only the label follows live typing. m_CollectNum and the remaining label stay
            // unchanged until confirm.
            m_CurrentNumText.text = Global.ToString_Region(nSetNum);
        }
        //计算按键决定的实时数据处理
        private void OnNumberKeyboardConfirm(int nLastNum)
        {
            // Values above the bound are clamped to it through the max handler, which also
            // refreshes the display, and a hint is shown. Values at or below the bound are taken
            // as typed.
            if (nLastNum > m_MinRemainCollectNum)
            {
                SetMaxQuantity_ClickEvt();
                Super.HintMainText("OneKeyCollectNotEnough");
            }
            else
            {
                m_CollectNum = nLastNum;
                SetQuantityDisplay();
                SetOperateBtnState();   
            }

        }
        #endregion
        //icon赋值和事件
        private void SetIconUI()
        { 
            // The icon is built only when the icon prefab exists; it shows the item with count 1
            // and no background or quality effect. The text fields are filled regardless.
            if (m_IconPrefab != null)
            {
                var WidgetByname = m_IconPrefab.GetWidgetByName("Icon");  
                var prefabWidget = WidgetByname as PrefabWidget;
                m_GooIcon = new QuadGoodsIcon(prefabWidget, null);  
                m_GooIcon.showQualityEffect = false; 
                m_GooIcon.SetGoodsDataByID(m_GoodVo.ID, 1,false);
                m_GooIcon.SetBackgroundImageVisibility(false);
   
            }

            m_TitleText.text = m_GoodVo.Title_Language;
            m_GoodsDesText.text = m_GoodVo.Description_Language;
            m_StoryText.text = m_GoodVo.UnedrText_Language;
        }

        private void Collect_Evt()
        {
            // A count of 0, which is set when nothing remains, shows the not-enough hint and
            // closes the window without sending anything.
            if (m_CollectNum == 0)
            {
                Super.HintMainText("OneKeyCollectNotEnough");
                CloseWindow();
                return;
            }
            //获得数据
            Dictionary<int, int> dictionary = new Dictionary<int, int>()    
            {
                {m_GoodVo.ID, m_CollectNum},
            }; 

            (HotfixManager.Instance).InvokeStatic("AldaRix.GameLogic.OneKeyCaiJiModule", "Collect_UpMsgHotfix", Global.CreateParams(dictionary)); 
            // The window closes right after the call, without waiting for any reply.
            CloseWindow();
        }
    }
}

/*
 * Drives an activity-point reward widget. It binds the child widgets and builds one
 * ActivityPointAwardItemView row per configured award tier, sorted by required points. It keeps
 * the total-points text, chest icon, chest shake and red dot in step with each row's claim state,
 * which each row reads from ActivityPointAwardModule. The constructor runs Init, which builds the
 * rows, registers the red-dot handler and does the first Refresh; it then registers the two event
 * observers and hides the panel. Only after that does it check whether to auto-open the sign-up
 * window, because that check reads the claimable flag Refresh has just set. Claiming a row raises
 * an event that this view handles to stop the chest shake, and Clear unregisters the observers and
 * the red-dot handler.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class ActivityPointAwardView
    {
        /// <summary>
        /// Both this button and the full-screen close button call ShowAwdPanel, which opens the
        /// sign-up window; neither one toggles m_panelAwd.
        /// </summary>
        public TMButton m_btnEnter;
        public TMTextBlock m_textTotalValue;
        public ScrollBox m_sboxAwdList;
        public CanvasPanel m_panelAwd;
        public TMImage m_imgRedDot;
        public TMButton m_btnFullScreenClose;

        /// <summary>
        /// Box effect that HandlerRedDot shows and hides together with the red dot image.
        /// </summary>
        public PrefabWidget m_widgetAwradEffect; 

        /// <summary>
        /// Chest whose DouDongAnim shake Refresh starts when any tier is claimable, and which
        /// ClickBox stops when a row is claimed.
        /// </summary>
        public PrefabWidget A_BaoXiangDouDong1;
        /// <summary>
        /// Chest icon; Refresh gives it the sprite of the highest-index unclaimed tier, or of the
        /// last tier when every tier is claimed.
        /// </summary>
        public TMImage imgAwardIcon;

        public TMButton btnCalendar;

        /// <summary>
        /// One row view per tier in ascending order of required points; Init and Refresh both index
        /// its last entry.
        /// </summary>
        public List<ActivityPointAwardItemView> m_awdItemList;

        public bool m_bShowAwdPanel = true;

        /// <summary>
        /// Points needed for the highest tier, taken from the last sorted config row in Init and
        /// shown as the denominator of the total text.
        /// </summary>
        public int m_maxPoint = 0;

        /// <summary>
        /// True when at least one tier is claimable; every Refresh resets and recomputes it, and
        /// CheckOpenSignUpView reads it for trigger type 3.
        /// </summary>
        bool bHasEnough = false;

        public ActivityPointAwardView(PrefabWidget widget, bool isFromMainUI)
        {
            m_awdItemList = new List<ActivityPointAwardItemView>();

            m_btnEnter = widget.GetWidgetByName("TMButton_ActivityPointEnter") as TMButton;
            m_btnEnter.OnClick = ShowAwdPanel;
            m_textTotalValue = widget.GetWidgetByName("TMText_TotalValue") as TMTextBlock;
            m_sboxAwdList = widget.GetWidgetByName("ScrollBox_AwdList") as ScrollBox;

            m_panelAwd = widget.GetWidgetByName("CanvasPanel_TanChuang") as CanvasPanel;

            m_imgRedDot = widget.GetWidgetByName("TMImage_HongDian") as TMImage;

            m_btnFullScreenClose = widget.GetWidgetByName("TMButton_Close") as TMButton;
            m_btnFullScreenClose.OnClick = ShowAwdPanel;

            m_widgetAwradEffect = widget.GetWidgetByName("Common_baoxiangtubiao") as PrefabWidget;

            A_BaoXiangDouDong1 = widget.GetWidgetByName("A_BaoXiangDouDong1") as PrefabWidget;
            imgAwardIcon = widget.GetWidgetByName("TMImage_206") as TMImage;

            btnCalendar = widget.GetWidgetByName("TMButton_ZhouLi") as TMButton;
            btnCalendar.OnClick = delegate()
            {
                UIViewManager.Instance.OpenWindow(UIViewID.Calendar);
            };

            // Init runs first so that the rows, m_maxPoint and bHasEnough exist before the
            // listeners are added and AutoOpenSignUpView reads the flag.
            Init();
            AddListener();
            m_panelAwd.SetVisibility(false);
            // The panel and the close button start hidden.
            m_btnFullScreenClose.SetVisibility(false, false, true);

            AutoOpenSignUpView(isFromMainUI);
        }

        /// <summary>
        /// Opens the sign-up window when the view comes from the main UI, the player's level is at
        /// least DailyGoalShowLV and at least one DailyGoalSet trigger passes. For example, with
        /// set [1,3], the first-open flag set and no claimable tier, type 1 passes and the window
        /// opens.
        /// </summary>
        public void AutoOpenSignUpView(bool isFromMainUI)
        {
            if(isFromMainUI == false)
                return;
            int level = UnifiedConfig.SpecialPara.GetIntData("DailyGoalShowLV");
            int[] set = UnifiedConfig.SpecialPara.GetIntArrData("DailyGoalSet");
            bool isOpenView = false;
            if(Global.Data.roleData.Level < level || set == null)
                return; 
            // Every trigger is evaluated with no early exit, so type 1 still clears its first-open
            // flag even when an earlier entry has already passed.
            for(int i = 0; i < set.Length; i++)
            {
                if(CheckOpenSignUpView(set[i]))
                    isOpenView = true;
            }
            if(isOpenView)
                UIViewManager.Instance.OpenWindow(UIViewID.ActivitySignUpView);
        }

        /// <summary>
        /// Type 1 passes once on the module's first-open flag and clears that flag. Type 2 asks the
        /// module whether any entry can be signed up. Type 3 uses the claimable flag from the last
        /// Refresh. Any other type returns false.
        /// </summary>
        public bool CheckOpenSignUpView(int type)
        {
            bool isOpenView = false;
            if(type == 1)
            {
                if(ActivityPointAwardModule.Instance.FirstOpenActivityMap)
                {
                    isOpenView = true;
                    ActivityPointAwardModule.Instance.FirstOpenActivityMap = false;
                }
            }
            else if(type == 2)
            {
                isOpenView = ActivityPointAwardModule.HaveOneCanSignUp();
            }
            else if(type == 3)
                    isOpenView = bHasEnough;
            return isOpenView;
        }

        public void AddListener()
        {
           // Pairs with ClearListener, which removes the same two handlers.
           UIEventCenter.Instance.RegisterObserver(EventType.RefreshActivityPointAward, EventRefresh);
           UIEventCenter.Instance.RegisterObserver(EventType.RefreshActivityPointAwardClickBox, ClickBox);
        }

        public void ClearListener()
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.RefreshActivityPointAward, EventRefresh);
            UIEventCenter.Instance.UnRegisterObserver(EventType.RefreshActivityPointAwardClickBox, ClickBox);
        }

        public void Init()
        {
            // Clears the scroll box before adding rows, so it holds only the rows built by this
            // call.
            m_sboxAwdList.ClearChildren();
            List<ActivityPointAwardVO> vos = FlatBufferVO<ActivityPointAwardVO>.Instance.GetDataList(true);
            // Sorting ascending by required points puts the highest requirement last, which
            // m_maxPoint and Refresh's default selection both rely on.
            vos.Sort((ActivityPointAwardVO left, ActivityPointAwardVO right) => left.GetActivityPoint().CompareTo(right.GetActivityPoint()));
            for (int i = 0; i < vos.Count; i++)
            {
                PrefabWidget itemWidget = PrefabWidget.LoadUI(@"/Game/UI/WorldMap/ActivityPointAwardItem");
                ActivityPointAwardItemView itemView = new ActivityPointAwardItemView(itemWidget, vos[i]);
                m_sboxAwdList.AddChild(itemWidget);
                m_awdItemList.Add(itemView);
            }
            // Needs at least one config row; with an empty list this index throws.
            m_maxPoint = vos[vos.Count - 1].GetActivityPoint();

            var m = ModuleManager.Instance.GetUILogic<RedDotModule>();
            if(m != null)
                m.RegRedDotEvent(RedDotId.Activation, HandlerRedDot, true);

            Refresh();
        }

        /// <summary>
        /// Recomputes every row's state, then derives the total text, chest icon, shake animation
        /// and red dot from those states.
        /// </summary>
        public void Refresh()
        {
            ActivityPointAwardModule module = ModuleManager.Instance.GetUILogic<ActivityPointAwardModule>();
            // For example, 45 points with a top tier of 100 shows "45/100".
            string strTotalPoint = string.Format("{0}/{1}", Global.ToString_Region(module.GetActivityPoint()), Global.ToString_Region(m_maxPoint));
            m_textTotalValue.text = strTotalPoint;

            //判断最后才是默认选择路径
            PrefabWidget effectAwdItem = null;
            int idx = -1;
            bool isDefault = true;
            bHasEnough = false;
            // Defaults to the last row in case no row is unclaimed.
            ActivityPointAwardItemView selectItem = m_awdItemList[m_awdItemList.Count - 1];
            // Walking from the last row down, selectItem ends on the lowest-index unclaimed row,
            // while idx keeps the first unclaimed row it meets, which is the highest-index one.
            // Example: states Recived, Enough, NotEnough leave selectItem on row 1 and idx on row
            // 2.
            for (int i = m_awdItemList.Count - 1; i >= 0; i--)
            {
                m_awdItemList[i].RefreshState();
                if(m_awdItemList[i].State == ActivityPointAwardState.Enough || m_awdItemList[i].State == ActivityPointAwardState.NotEnough)
                {
                    effectAwdItem = m_awdItemList[i].SelfWidget;
                    selectItem = m_awdItemList[i];
                }
                if (m_awdItemList[i].State == ActivityPointAwardState.Enough)
                {
                    // Set true here when any chest is claimable; cleared at the start of each
                    // refresh.
                    bHasEnough = true;
                    // The shake may be started once for each claimable row in the same pass.
                    if(A_BaoXiangDouDong1 != null)
                        A_BaoXiangDouDong1.PlayUMGAnimationByName("DouDongAnim", 0.0f, 0, 0, 1.0f, false);
                }
                if ((m_awdItemList[i].State == ActivityPointAwardState.Enough || m_awdItemList[i].State == ActivityPointAwardState.NotEnough) && idx < 0)
                {
                    idx = i;
                    isDefault = false;
                }
            }

            // One of the two calls below then replaces this sprite: they use row idx, or the last
            // row when every row is claimed.
            imgAwardIcon.SetSprite(selectItem.m_vo.AwardIcon2);
            if (isDefault)
            {
                imgAwardIcon.SetSprite(m_awdItemList[m_awdItemList.Count - 1].m_vo.AwardIcon2, true, true);
            }
            else
            {
                imgAwardIcon.SetSprite(m_awdItemList[idx].m_vo.AwardIcon2, true, true);
            }

            RedDotModule rdm = ModuleManager.Instance.GetUILogic<RedDotModule>();
            // When no tier is claimable the red dot is switched off, and that reaches
            // HandlerRedDot through the registration made in Init.
            if (bHasEnough)
            {
                if(module != null)
                    rdm.SetRedDotActive(RedDotId.Activation, true);
            }
            else
            {
                rdm.SetRedDotActive(RedDotId.Activation, false);
            }
        }

        /// <summary>
        /// Handles the event a row raises after sending a claim request, and stops the chest shake
        /// without waiting for a refresh.
        /// </summary>
        public void ClickBox(EventObject objEvent)
        {
            A_BaoXiangDouDong1.PrefabStopUMGAnimationByName("DouDongAnim");
        }

        /// <summary>
        /// Handles RefreshActivityPointAward by recomputing all rows.
        /// </summary>
        public void EventRefresh(EventObject objEvent)
        {
            Refresh();
        }

        public void ShowAwdPanel()
        {
            UIViewManager.Instance.OpenWindow(UIViewID.ActivitySignUpView);
        }

        /// <summary>
        /// Mirrors the red-dot state onto both the dot image and the box effect.
        /// </summary>
        public void HandlerRedDot(int type, RedDotItem item)
        {
            m_imgRedDot.SetVisibility(item.IsActive);
            m_widgetAwradEffect.SetVisibility(item.IsActive, true);
        }

        /// <summary>
        /// Undoes AddListener and the red-dot registration made in Init; without it the handlers
        /// stay registered.
        /// </summary>
        public void Clear()
        {
            ClearListener();

            var m = ModuleManager.Instance.GetUILogic<RedDotModule>();
            if(m != null)
                m.UnRegRedDotItem(RedDotId.Activation, HandlerRedDot, true);
        }

    }

    /// <summary>
    /// One tier row. It keeps its config entry and widget, and builds its reward goods icons once
    /// at construction. It recomputes its state and display each time the parent's Refresh calls
    /// RefreshState.
    /// </summary>
    public class ActivityPointAwardItemView
    {
        public TMButton m_btnGetAWD;
        public ScrollBox m_sboxAWDList;
        public TMImage m_imgStateIcon;
        public TMTextBlock m_textValue;

        public PrefabWidget m_effect;

        public ActivityPointAwardVO m_vo;

        /// <summary>
        /// Holds the value from the last RefreshState; OnGetAwdClick and the parent's Refresh act
        /// on it.
        /// </summary>
        public ActivityPointAwardState m_state;
        public ActivityPointAwardState State { get { return m_state; } }

        public PrefabWidget m_selfWidget;
        public PrefabWidget SelfWidget { get { return m_selfWidget; } }

        public ActivityPointAwardItemView(PrefabWidget widget, ActivityPointAwardVO vo)
        {
            m_vo = vo;
            m_selfWidget = widget;

            m_btnGetAWD = widget.GetWidgetByName("TMButton_GetRwd") as TMButton;
            m_btnGetAWD.OnClick = OnGetAwdClick;

            m_sboxAWDList = widget.GetWidgetByName("ScrollBox_RwdList") as ScrollBox;
            m_imgStateIcon = widget.GetWidgetByName("TMImage_StateIcon") as TMImage;
            m_textValue = widget.GetWidgetByName("TMText_ActValue") as TMTextBlock;

            m_effect = widget.GetWidgetByName("HuoYueDuV3_baoxiang") as PrefabWidget;
            Init();
        }

        public void Init()
        {
            CreateAwdList();
        }

        /// <summary>
        /// Reads the state first, then picks the text colour, the point text and the gray flag for
        /// that state, and applies them to the row.
        /// </summary>
        public void RefreshState()
        {
            ActivityPointAwardModule module = ModuleManager.Instance.GetUILogic<ActivityPointAwardModule>();
            m_state = GetState(module);

            string spritePath = "";
            string textColor = "FFFFFF";
            bool isGrayImg = false;
            string strPointInfo = "";

            switch (m_state)
            {
                case ActivityPointAwardState.NotEnough:
                    spritePath = m_vo.AwardIcon2;
                    textColor = "FFFFFF";                
                    // NotEnough shows current/required, for example 40/60, while Enough and
                    // Recived show required/required, for example 60/60.
                    strPointInfo = string.Format("{0}/{1}", Global.ToString_Region(module.GetActivityPoint()), Global.ToString_Region(m_vo.GetActivityPoint()));
                    break;
                case ActivityPointAwardState.Enough:
                    spritePath = m_vo.AwardIcon2;
                    textColor = "7CF2BF";
                    strPointInfo = string.Format("{0}/{1}", Global.ToString_Region(m_vo.GetActivityPoint()), Global.ToString_Region(m_vo.GetActivityPoint()));
                    break;
                case ActivityPointAwardState.Recived:
                    spritePath = m_vo.AwardIcon2;
                    textColor = "ABB8BE";
                    strPointInfo = string.Format("{0}/{1}", Global.ToString_Region(m_vo.GetActivityPoint()), Global.ToString_Region(m_vo.GetActivityPoint()));
                    isGrayImg = true;
                    break;
            }

            // All three states use the same icon; they differ only in colour, text and gray scale.
            m_imgStateIcon.SetSprite(spritePath, true, true);

            if (isGrayImg)
            {
                // Gray scale is set only for Recived; this method sets it to no other value.
                m_imgStateIcon.SetMaterialProperty("GrayScale", 1.0f);
            }                

            m_textValue.text = strPointInfo;
            m_textValue.SetColor(textColor);

            RefreshEffectAndPlayAnimation(m_state == ActivityPointAwardState.Enough);
        }

        public void RefreshEffectAndPlayAnimation(bool bShow)
        {
            // HitTestInvisible keeps the effect visible without catching clicks, so the claim
            // button under it still works; loopAnim runs only while the row is claimable.
            m_effect.Visibility = bShow ? UIVisibility.HitTestInvisible : UIVisibility.Hidden;
            if (bShow)
            {
                m_selfWidget.PlayUMGAnimationByName("loopAnim", 0.0f, 0, 0, 1.0f, false);
            }
            else
            {
                m_selfWidget.PrefabStopUMGAnimationByName("loopAnim");
            }
        }

        public void CreateAwdList()
        {
            // Parses the config goods string, then adds one icon per code GoodsManager can
            // resolve, with the parsed count set on the goods. Unresolved codes are skipped.
            List<KeyValuePair<int, int>> goodsList = ParseAwdGoodsList();

            m_sboxAWDList.ClearChildren();
            for (int i = 0; i < goodsList.Count; ++i)
            {
                GoodsData goods = GoodsManager.Parse(goodsList[i].Key);
                if (goods == null)
                {
                    continue;
                }
                goods.GCount = goodsList[i].Value;

                QuadGoodsIcon mQuadGoodsIcon = new QuadGoodsIcon(goods);
                mQuadGoodsIcon.AddGoodsTipEvent(false);

                m_sboxAWDList.AddChild(mQuadGoodsIcon.MainWidget);

            }
        }

        /// <summary>
        /// Parses the format code,count|code,count. For example "1001,2|1002,5" yields (1001,2) and
        /// (1002,5), and an empty string yields an empty list.
        /// </summary>
        public List<KeyValuePair<int, int>> ParseAwdGoodsList()
        {
            List<KeyValuePair<int, int>> goodsList = new List<KeyValuePair<int, int>>();
            string strGoods = m_vo.GetGoods();
            if (strGoods != string.Empty)
            {
                string[] goodsArray = strGoods.Split(new char[] { '|' });
                if (goodsArray.Length > 0)
                {
                    for (int i = 0; i < goodsArray.Length; i++)
                    {
                        string strGoodsInfo = goodsArray[i];

                        // Empty segments, such as the one after a trailing '|', are skipped.
                        if (strGoodsInfo == string.Empty)
                        {
                            continue;
                        }
                        string[] goodsInfo = strGoodsInfo.Split(new char[] { ',' });
                        // Segments without exactly two comma fields are dropped, and int.Parse
                        // throws on non-numeric text.
                        if (goodsInfo.Length == 2)
                        {
                            int goodsCode = int.Parse(goodsInfo[0]);
                            int count = int.Parse(goodsInfo[1]);
                            KeyValuePair<int, int> pair = new KeyValuePair<int, int>(goodsCode, count);
                            goodsList.Add(pair);
                        }
                    }
                }                
            }
            return goodsList;
        }

        /// <summary>
        /// A claimed tier is Recived whatever the points; otherwise the tier is NotEnough below its
        /// requirement and Enough at or above it. For example, 60 points against a requirement of
        /// 60 gives Enough.
        /// </summary>
        public ActivityPointAwardState GetState(ActivityPointAwardModule module)
        {
            bool recived = module.IsRecived(m_vo.ID);
            if(recived == true)
            {
                return ActivityPointAwardState.Recived;
            }
            int totalPoint = module.GetActivityPoint();
            if(totalPoint < m_vo.GetActivityPoint())
            {
                return ActivityPointAwardState.NotEnough;
            }

            return ActivityPointAwardState.Enough;
                
        }

        public void OnGetAwdClick()
        {
            // Only a claimable row sends the claim request; m_state is not changed here.
            if (ActivityPointAwardState.Enough == m_state)
            {
                ActivityPointAwardModule.RequestGetAward(m_vo.ID);
                //下面这一行是为了更新左侧按钮的显示
                UIEventCenter.Instance.Execute(EventType.RefreshActivityPointAwardClickBox);
            }
            else if (m_state == ActivityPointAwardState.NotEnough)
            {
                // Not enough points: shows a tip and sends no request.
                Super.ShowTextTipMessage(Global.GetLang("ActivityPoint_Tips3"), false);
            }
            else if (ActivityPointAwardState.Recived == m_state)
            {
                Super.ShowTextTipMessage(Global.GetLang("ActivityPoint_Tips1"), false);
            }
        }
    }
}

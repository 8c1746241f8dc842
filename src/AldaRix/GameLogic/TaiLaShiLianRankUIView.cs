/*
 * Shows a two-column ranking list that refreshes itself while open. Opening loads the layout,
 * finds the close button, scroll box and vertical box, registers for the rank-update event and
 * asks the shared module for the list, then repeats that request every five seconds. Each event
 * rebuilds the vertical box: entries are split by side, numbered within their side, paired row by
 * row and bound into a two-slot prefab per row. Whether the scroll box jumps back to the top
 * depends on the row count from the previous rebuild. Closing disposes the timer.
 */
using System;
using System.Collections.Generic;
using PELLAREX;
using ZalbeRia;
using Server.Data;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class TaiLaShiLianRankUIView : UIView
    {
        public TaiLaShiLianModule module;

        //==========================================================================
        //|排行列表
        //|m_TMBtn_Close:关闭按钮
        //|m_ScrollBoxRankList:滚动区域列表
        //|m_VerticalBoxRankList:item纵向列表
        //==========================================================================
        public TMButton m_TMBtn_Close;
        public ScrollBox m_ScrollBoxRankList;
        public VerticalBox m_VerticalBoxRankList;

        /// <summary>
        /// 更新时间定时器
        /// </summary>
        public DispatcherTimer _Timer;

        /// <summary>
        /// 上次的item行数
        /// </summary>
        private int lastLineCout = 0;

        //=======================================================
        //|生命周期
        //=======================================================
        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);
            mMainWindow = LoadUI("/Game/UI/TaiLa/TaiLaPaiHang");
            AddToViewport();

            // This must be set before InitUI, which calls module.RequestRankList straight away.
            module = TaiLaShiLianModule.Instance;

            InitComopent();
            InitUI();
        }

        public void InitComopent()
        {
            m_TMBtn_Close = mMainWindow.GetWidgetByName("_TMBtn_Close") as TMButton;
            m_TMBtn_Close.OnClick = OnClickCloseBtn;
            m_ScrollBoxRankList = mMainWindow.GetWidgetByName("ScrollBox_123") as ScrollBox;
            m_VerticalBoxRankList = mMainWindow.GetWidgetByName("VerticalBox_427") as VerticalBox;
            // Clearing means only rows built from event data appear, and resetting lastLineCout
            // makes the first non-empty refresh after opening scroll to the top.
            m_VerticalBoxRankList.ClearChildren();

            lastLineCout = 0;
        }

        public void InitUI()
        {
            // The handler is registered before the first request, so it is in place when replies
            // arrive.
            RegisterUIEvent(EventType.TaiLaShiLianSceneInforUpdateRankUI, OnTaiLaShiLianSceneInforUpdateRankUIEvent);

            module.RequestRankList();

            // Each tick sends the same request, and each reply rebuilds the whole list through the
            // event handler.
            _Timer = new DispatcherTimer("AutoUseGood");
            _Timer.IntervalSeconds = 5;
            _Timer.Tick = RequestRankListTick;
            _Timer.Start();
        }

        public void RequestRankListTick(System.Object sender, System.EventArgs args)
        {
            module.RequestRankList();
        }

        public void OnClickCloseBtn()
        {
            CloseWindow();
        }

        //=======================================================
        //|AddItem
        //=======================================================
        public PrefabWidget AddItem(SCTLSLSceneRankItem leftData ,SCTLSLSceneRankItem rightData)
        {
            // If the prefab fails to load, no row is added and null is returned.
            var widget = PrefabWidget.LoadUI("/Game/UI/TaiLa/TaiLaPaiHangItem2");
            if (widget != null)
            {
                m_VerticalBoxRankList.AddChildToVerticalBox(widget, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);
                BindItemData(leftData ,rightData, widget);
            }
            return widget;
        }
        
        /// <summary>
        /// The first slot receives leftData and the second receives rightData. Either may be null,
        /// which hides that slot.
        /// </summary>
        public void BindItemData(SCTLSLSceneRankItem leftData , SCTLSLSceneRankItem rightData, PrefabWidget itemWidget,bool isThis = false)
        {
            PrefabWidget leftItem = itemWidget.GetWidgetByName("TalLaPaiHangItem_0") as PrefabWidget;
            PrefabWidget rightItem = itemWidget.GetWidgetByName("TalLaPaiHangItem_1") as PrefabWidget;

            BindItemData(leftData ,leftItem);
            BindItemData(rightData ,rightItem);
        }
        public void BindItemData(SCTLSLSceneRankItem data, PrefabWidget itemWidget)
        {
            // A null entry occurs when the other side has more players, so hiding the slot keeps
            // the row's other half visible.
            if (data == null)
            {
                itemWidget.SetVisibility(false);
                return;
            }
            // The player's own entry is found by role ID, and its background takes precedence over
            // the side colour.
            bool isMy = data.roleID == AldaRix.GameFramework.Global.Data.roleData.RoleID;
            itemWidget.SetVisibility(true);

            //排名
            TMTextBlock rankTB = itemWidget.GetWidgetByName("TMTextBlock_Num") as TMTextBlock;
            //top3 TMImage_Paihang
            TMImage rankImage = itemWidget.GetWidgetByName("TMImage_Paihang") as TMImage;
            // Ranks 1 to 3 show an image whose path embeds the rank, so rank 2 gives
            // Friend_PaiHang2_png. Any other value, including 0, is shown as formatted text.
            if (data.rank > 0 && data.rank <= 3)
            {
                rankTB.SetVisibility(false);
                rankImage.SetVisibility(true);
                rankImage.SetSprite(string.Format("/Game/UI/Atlas/0_20/Friend/Frames/Friend_PaiHang{0}_png", data.rank));
            }
            else
            {
                rankTB.SetVisibility(true);
                rankTB.text = string.Format("{0}", AldaRix.GameFramework.Global.ToString_Region(data.rank));
                rankImage.SetVisibility(false);
            }

            //背景颜色
            bool isRed = data.side == 1;
            // All three backgrounds are hidden first so that exactly one is shown below.
            TMImage bgImageRed = itemWidget.GetWidgetByName("mailBG_Red") as TMImage;
            bgImageRed.SetVisibility(false);
            TMImage bgImageBlue = itemWidget.GetWidgetByName("mailBG_Blue") as TMImage;
            bgImageBlue.SetVisibility(false);
            TMImage bgImageMe = itemWidget.GetWidgetByName("mailBG_Me") as TMImage;
            bgImageMe.SetVisibility(false);
            if (isMy)
            {
                bgImageMe.SetVisibility(true);
            }else
            if (isRed)
            {
                bgImageRed.SetVisibility(true);
            }
            else
            {
                bgImageBlue.SetVisibility(true);
            }

            //军衔
            TextBlock rankLevelTB = itemWidget.GetWidgetByName("TextBlock_0") as TextBlock;
            // If no title matches the score, the text keeps the prefab's default.
            MilitaryRankVO rankVo = MilitaryRankVO.GetVOBySorce(data.score);
            if(rankVo != null)
            {
                rankLevelTB.text = rankVo.Name;
            }

            //积分
            TextBlock scoreTB = itemWidget.GetWidgetByName("TextBlock_3") as TextBlock;
            scoreTB.text = string.Format("{0}",AldaRix.GameFramework.Global.ToString_Region(data.score));

            //职业
            TMImage occImage = itemWidget.GetWidgetByName("TMImage_99") as TMImage;
            occImage.SetSprite(OccupationVO.GetOccupationIcon(data.occ));

            //名字
            TextBlock nameTB = itemWidget.GetWidgetByName("_et_name") as TextBlock;
            nameTB.text = data.name;

            //等级
            TextBlock lvTB = itemWidget.GetWidgetByName("TextBlock_1") as TextBlock;
            lvTB.text = string.Format("{0}", AldaRix.GameFramework.Global.GetShowLevel2(data.schoolID, data.lev, data.occ));

            //战斗力
            TextBlock fightNumTB = itemWidget.GetWidgetByName("_TextBlock_power") as TextBlock;
            fightNumTB.text = string.Format("{0}", AldaRix.GameFramework.Global.ToString_Region(data.combate));
        }

        public void OnTaiLaShiLianSceneInforUpdateRankUIEvent(EventObject eventObj)
        {
            DefaultEventObject evt = eventObj as DefaultEventObject;
            // Malformed events are ignored, and the previous rows stay on screen.
            if (evt == null || evt.Param == null || evt.Param.Length == 0)
            {
                return;
            }
            bool moveToStart = true;
            // Clearing happens before the list is checked. An empty or missing list therefore
            // leaves the box empty, scrolls to the top and keeps lastLineCout unchanged.
            m_VerticalBoxRankList.ClearChildren();
            List<SCTLSLSceneRankItem> rankList = evt.Param[0] as List<SCTLSLSceneRankItem>;
            if (rankList != null && rankList.Count > 0)
            {
                List<SCTLSLSceneRankItem> leftRankList = new List<SCTLSLSceneRankItem>();
                List<SCTLSLSceneRankItem> rightRankList = new List<SCTLSLSceneRankItem>();
                int redSide = 1;//红色
                // Side 1 goes to leftRankList and every other side to rightRankList. Each entry's
                // rank is overwritten with its 1-based position within its side, so the incoming
                // order is the ranking: red A, blue B, red C gives A=1, B=1, C=2.
                for (int i = 0; i < rankList.Count; i++)
                {
                    if (rankList[i].side == redSide)
                    {
                        leftRankList.Add(rankList[i]);
                        rankList[i].rank = leftRankList.Count;
                    }
                    else
                    {
                        rightRankList.Add(rankList[i]);
                        rankList[i].rank = rightRankList.Count;
                    }
                }

                // There are as many rows as entries on the longer side, so the example gives 2
                // rows.
                int count = Mathf.Max(leftRankList.Count, rightRankList.Count);

                for (int i = 0; i < count; i++)
                {
                    // Entries from leftRankList (side 1) become rightData and the other side's
                    // entries become leftData. Slot _1 therefore shows side 1. In the example, row
                    // 0 is B | A and row 1 is hidden | C.
                    SCTLSLSceneRankItem rightData = null;
                    if (i < leftRankList.Count)
                    {
                        rightData = leftRankList[i];
                    }
                    SCTLSLSceneRankItem leftData = null;
                    if (i < rightRankList.Count)
                    {
                        leftData = rightRankList[i];
                    }
                    AddItem(leftData,rightData);
                }

                // Only the row count is compared, so a refresh that reorders players without
                // changing the count keeps the current scroll position.
                if(lastLineCout == count)
                {
                    //记录的行数等于当前行数的话就不自动拉回最顶端
                    moveToStart = false;
                }
                lastLineCout = count;
            }
            if (moveToStart)
            {
                m_ScrollBoxRankList.ScrollToStart();
            }
        }

        protected override void OnClose()
        {
            // Disposing stops the periodic requests. The null check covers a close when the timer
            // was never created.
            if (_Timer != null)
            {
                _Timer.Dispose();
                _Timer.Tick = null;
                _Timer = null;
            }
            // Clearing the reference leaves the closed view with no link to the module.
            module = null;
            base.OnClose();
        }
    }
}

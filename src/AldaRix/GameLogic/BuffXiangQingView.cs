/*
 * Shows a scrollable list of buff rows for one of three regions (another player, the leader, or a
 * boss), opened through Open with a role id, grouped buff data, region and click side. OnOpen
 * reveals the panel and scroll box for that region and calls RefreshBuff, which adds rows group by
 * group, with left and right title headers for the leader. InitVerticalBox sorts each list and
 * builds one BuffXiangItem per buff, recording it in mBXItemList. OnUpdate counts timed rows down
 * each frame, drops expired ones, and closes the window once no rows remain.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class BuffXiangQingView : UIView
    {
        public ScrollBox mScrollBox;
        public TMButton mCloseBtn;
        public long mRoleID;
        public List<BuffXiangItem> mBXItemList = new List<BuffXiangItem>();
        protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = LoadUI(GetUIPath(), true, false);            
            AddToViewport();                       

            mCloseBtn = mMainWindow.GetWidgetByName("CloseBtn") as TMButton;
            mCloseBtn.OnClick = CloseWindow;
            // Missing parameters close the window at once; otherwise all four entries are cast in
            // the order Open passes them: role id, group list, region, click side.
            if (paras == null || paras.Length == 0)
            {
                CloseWindow();
            }         
            else
            {
                mRoleID = (long)paras[0];
                List<BuffGroupData> bgDataList = paras[1] as List<BuffGroupData>;
                BuffRegion br = (BuffRegion)paras[2];
                BuffClickRegion bcr = (BuffClickRegion)paras[3];

                // Each region has its own panel and scroll box, emptied before filling; a region
                // matching none of the three adds no rows, so the first OnUpdate closes the
                // window.
                if (br == BuffRegion.Other)
                {
                    ZalbeRia.Debug.LogWarning("点击其他玩家 buff区域 : " + bgDataList.Count);
                    var FriendBoss = mMainWindow.GetWidgetByName("CanvasPanel_QiTa") as CanvasPanel;
                    FriendBoss.SetVisibility(true);
                    mScrollBox = mMainWindow.GetWidgetByName("ScrollBox3") as ScrollBox;
                    mScrollBox.ClearChildren();
                    RefreshBuff(bgDataList, br, bcr);
                }
                else if (br == BuffRegion.Leader)
                {
                    ZalbeRia.Debug.LogWarning("点击主角buff区域 : " + bgDataList.Count);
                    var Leader = mMainWindow.GetWidgetByName("CanvasPanel_Me") as CanvasPanel;
                    Leader.SetVisibility(true);
                    mScrollBox = mMainWindow.GetWidgetByName("ScrollBox1") as ScrollBox;
                    mScrollBox.ClearChildren();
                    RefreshBuff(bgDataList, br, bcr);
                }
                else if (br == BuffRegion.Boss)
                {
                    ZalbeRia.Debug.LogWarning("点击BOSS buff区域 : " + bgDataList.Count);
                    var Boss = mMainWindow.GetWidgetByName("CanvasPanel_Boss") as CanvasPanel;
                    Boss.SetVisibility(true);
                    mScrollBox = mMainWindow.GetWidgetByName("ScrollBox2") as ScrollBox;
                    mScrollBox.ClearChildren();
                    RefreshBuff(bgDataList, br, bcr);
                }
            }
        }

        public override bool OnHandleAndroidBackBtnClicked()
        {
            CloseWindow();
            return true;
        }

        public override string GetUIPath()
        {
            return "/Game/UI/Buff/BuffXiangQing";
        }

        /// <summary>
        /// Scratch list reused each frame to collect expired rows.
        /// </summary>
        public List<BuffXiangItem> mBXItemDelList = new List<BuffXiangItem>();
        protected override void OnUpdate()
        {
            for (int i = 0; i < mBXItemList.Count; i++)
            {
                var bi = mBXItemList[i];
                // Rows without a timed duration never count down or expire, so any of them keeps
                // the window open.
                if (bi.DurType != BuffDurType.TimeDur)
                    continue;
                // Example: EndTime 65,500 at clock 60,000 leaves 5,500 ms, i.e. 5 s; the label is
                // rewritten only when that whole-second value differs from LastResTime.
                int miliEndTime = (bi.EndTime - Time.milliseconds);
                int EndTime = miliEndTime / 1000;
                if (miliEndTime > 0)
                {
                    if (EndTime != bi.LastResTime)
                    {
                        bi.LastResTime = EndTime;
                        bi.SetResTime = UIHelper.FormatDHMS(EndTime);
                    }
                }
                else
                {
                    // Expired rows are hidden and queued rather than removed here, because
                    // removing inside this loop would shift indices and skip the next row.
                    bi.MainWidget.SetVisibility(false);
                    mBXItemDelList.Add(bi);
                }
            }
            for (int i = 0; i < mBXItemDelList.Count; i++)
            {
                mBXItemList.Remove(mBXItemDelList[i]);
            }
            mBXItemDelList.Clear();
            // This also triggers on the first frame if no rows were ever added.
            if (mBXItemList.Count == 0)
            {
                ZalbeRia.Debug.LogWarning("Buff 详情 : 关闭");
                CloseWindow();
            }
        }

        public void RefreshBuff(List<BuffGroupData> bgDataList, BuffRegion br, BuffClickRegion bcr = BuffClickRegion.None)
        {
            if (br == BuffRegion.Leader)
            {
                List<BuffData> leftBuffList;
                List<BuffData> rightBuffList;
                // Leader buffs are split into two lists; each non-empty list gets a title header
                // followed by its rows, left before right.
                UIBuffModule.GetLeaderBuffList(bgDataList, out leftBuffList, out rightBuffList);
                BuffTitleItem leftTitle = null;  // buff 左显示列表
                BuffTitleItem rightTitle = null; // buff 右显示列表
                if (leftBuffList.Count > 0)
                {
                    leftTitle = new BuffTitleItem();
                    leftTitle.Init(true);
                    mScrollBox.AddChild(leftTitle.MainWidget);
                    InitVerticalBox(leftBuffList);
                }
                if (rightBuffList.Count > 0)
                {
                    rightTitle = new BuffTitleItem();
                    rightTitle.Init(false);
                    mScrollBox.AddChild(rightTitle.MainWidget);
                    InitVerticalBox(rightBuffList);
                }
                // When the click came from the left side and a right header exists, that header is
                // scrolled to the top.
                if(bcr == BuffClickRegion.Left && rightTitle != null)
                    mScrollBox.ScrollWidgetIntoView(rightTitle.MainWidget.m_CachedPtr, false, EDescendantScrollDestination.TopOrLeft);
            }
            else
            {
                // Other regions get no headers; rows follow group order.
                for (int i = 0; i < bgDataList.Count; i++)
                {
                    List<BuffData> bData = bgDataList[i].BuffList;
                    InitVerticalBox(bData);
                }
            }
        }

        /// <summary>
        /// Sorts the caller's list in place by StartTime, latest start first (starts 100 and 200
        /// end up as 200, 100), then builds and registers one row per buff.
        /// </summary>
        public void InitVerticalBox(List<BuffData> bDataList)
        {
            // 按照最后时间倒叙排序
            if(bDataList.Count > 1)
                bDataList.Sort((BuffData x1, BuffData x2) => { if(x1 == x2) { return 0; } else { return (x2.StartTime - x1.StartTime > 0) ? 1 : -1; } });
            for (int i = 0; i < bDataList.Count; i++)
            {
                var bData = bDataList[i];
                // Runs before Init, so whatever it updates on bData is in place when Init copies
                // EndMiliseconds and RemainTime.
                UIBuffModule.UpdateBuffEndTime(bData);
                BuffXiangItem bi = new BuffXiangItem();
                ZalbeRia.Debug.LogWarning("InitVerticalBox : " + bData.BuffID + " : " + bData.RemainTime + " : " + bData.DurationTime);
                bi.Init(bData);
                mScrollBox.AddChild(bi.MainWidget);
                // Registering the row is what lets OnUpdate count it down and keeps the window
                // open.
                mBXItemList.Add(bi);
            }
        }

        /// <summary>
        /// The argument order here must match the casts in OnOpen.
        /// </summary>
        public static void Open(long roleID, List<BuffGroupData> bgDataList, BuffRegion br, BuffClickRegion bcr = BuffClickRegion.None)
        {
            UIViewManager.Instance.OpenWindow(UIViewID.BuffDetail, true, roleID, bgDataList, br, bcr);
        }

        protected override void OnClose()
        {
            // Every row, whether active or queued for removal, drops its data before both lists
            // are emptied and set to null.
            foreach(var bixi in mBXItemList)
            {
                bixi.Clear();
            }
            foreach (var bixi in mBXItemDelList)
            {
                bixi.Clear();
            }
            mBXItemDelList.Clear();
            mBXItemList.Clear();
            mBXItemList = null;
            mBXItemDelList = null;
        }
    }
}

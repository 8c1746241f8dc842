/*
 * Runs the use of an alliance bell item. UseGoodsOfAllianceBell checks alliance membership, the
 * game mode, the per-type use limit and the current map, and pauses auto-fight if it is running.
 * UseGoodsAllianceBell then starts a collect action and a countdown. Update advances the countdown
 * in 50 ms steps and moves the leader's progress bar, and OverUnSealMonster sends the item use and
 * restores auto-fight. All of this state lives in static fields shared by the static entry points
 * and the module instance. The server callback merges per-type use counts that the limit checks
 * read.
 */
using System.Collections.Generic;
using System;
using Server;
using Server.Data;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameCore;
using AldaRix.Network;

namespace AldaRix.GameLogic
{
    public class AllianceBellModule : LogicModuleBase
    {
        #region function

        protected internal override void InternalOpen(params object[] argument)
        {
            base.InternalOpen(argument);
            // The observer is registered on open and removed on close, so a stop event can cancel
            // the countdown only while the module is open.
            UIEventCenter.Instance.RegisterObserver(EventType.StopCollectionEvt, StoCollection_Dgt);
        }

        protected override void InternalClose()
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.StopCollectionEvt, StoCollection_Dgt);
            base.InternalClose();
        }

        /// <summary>
        /// Clears the static countdown and item state on re-login, so a countdown started before
        /// the reset does not resume.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            mWhetherUnSealCountDown = false;
            mCountDownInitTime = 0;
            mSealMonsterDurationTime = 0;
            mAllianceBellOfGoodsDBId = 0;
            mAllianceBellOfGoodsId = 0;
            mAutoFightingState = false;
            base.OnResetData(backEvent);
        }

        public override void Update() 
		{
            if (mWhetherUnSealCountDown)
            {
                // Each call adds at most one 50 ms step and moves mCountDownInitTime forward by
                // 50, so a long frame is made up over later calls. For example, with init 1000 and
                // now 1120, duration goes up by 50 and init becomes 1050, leaving 70 ms for the
                // next call.
                float Duration = Time.milliseconds - mCountDownInitTime;
                if (Duration >= 50)
                {
                    mSealMonsterDurationTime += 50;
                    // mSealMonsterDurationTime counts milliseconds in 50 ms steps, and
                    // mVoForSummonMonster is set before the countdown starts. For example, with
                    // Time 3000 and 1500 elapsed, the bar shows 0.5.
                    if (mSealMonsterDurationTime >= mVoForSummonMonster.Time)
                    {
                        OverUnSealMonster();
                    }
                    else
                    {
                        float fPercent = mSealMonsterDurationTime / (float)mVoForSummonMonster.Time;
                        GameScene gameScene = GameInstance.Game.GameScene;
                        gameScene.Leader.CollectWidgetAttachment.SetProgressBarPercent(fPercent);
                    }
                    mCountDownInitTime += 50;
                }
            }
        }

        public static void UseGoodsOfAllianceBell(long lGoodsDBId, int nGoodsId)
        {
            // Closes the tip and bag windows before any check, so they close even when use is
            // refused.
            UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
            UIViewManager.Instance.CloseWindow(UIViewID.Bag);
            UIViewManager.Instance.CloseWindow(UIViewID.GoodFunctionTip);
            if (!Global.IsHavingBangHui())
            {
                Super.ShowTextTipMessage(Global.GetLang("AllianceBell_NoAlliance"));
                return;
            }
            // A false result blocks use and shows the in-instance tip.
            if(!GameModeBehaviour.CanUseAllianceBell())
            {
                Super.ShowTextTipMessage(Global.GetLang("AllianceBel_InInstanceDungeon"));
                return;
            }
            // The VO is kept in a static field because Update reads its Time. An unknown goods id
            // stops here without a message.
            mVoForSummonMonster = ZhanmengbellVO.GetVoByGoodsId(nGoodsId);
            if (null == mVoForSummonMonster)
                return;
            int nUseCount = GetAllianceBellUseCount(mVoForSummonMonster.Type);
            // nLimitCount stays 0 when the limit table is empty or has no entry for this type.
            // Then even a use count of 0 fails the check below (0 >= 0), and the limit tip is
            // shown.
            int nLimitCount = 0;
            mSealMonsterDurationTime = 0;
            if (ZhanmengbellVO.DicForUseLimit != null && ZhanmengbellVO.DicForUseLimit.Count > 0)
            {
                ZhanmengbellVO.DicForUseLimit.TryGetValue(mVoForSummonMonster.Type, out nLimitCount);
            }
            if (nUseCount >= nLimitCount)
            {
                Super.ShowTextTipMessage(Global.GetLang("AllianceBell_ReachLimit"));
                return;
            }

            // When the player is not on the alliance map, a dialog offers to travel there. Its
            // confirm button only enters the map and closes the dialog.
            if (!(MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ZhanMengLingDi))
            {
                MessageBoxView.ShowMessageBox(
                        Global.GetLang("AllianceBell_WhetherGotoAllianceMap"),
                        Global.GetLang("STR_101243"),
                        messageBoxView => messageBoxView.CloseWindow(),
                        Global.GetLang("STR_101244"),
                        messageBoxView =>
                        {
                            ZhanMengHotfixGameInterface.EnterZhanMengLingDi();
                            messageBoxView.CloseWindow();
                        }
                     );
            }
            // The method returns whenever the player is not on the alliance map at this point, so
            // after travelling the player has to use the bell again.
            if (!(MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ZhanMengLingDi))
                return;

            if (ZMChuanDaoHotfixGameInterface.IsDuringChuanDao(true))
                return;

            // The auto-fight state is saved so OverUnSealMonster can restart it. While fighting,
            // the use is deferred to the callback given to CancelAutoFight.
            mAutoFightingState = GameInstance.LocalData.AutoFightData.Fighting;
            if (mAutoFightingState)
            {
                GameInstance.Game.GameScene.CancelAutoFight(() 
                    =>  {
                            UseGoodsAllianceBell(lGoodsDBId, nGoodsId);
                        }
                        , 0);
            }
            else
            {
                UseGoodsAllianceBell(lGoodsDBId, nGoodsId);
            }
        }

        /// <summary>
        /// Starts the collect action, resets the progress widget to 0, and records the start time
        /// and goods ids that Update and OverUnSealMonster read. It does not reset
        /// mSealMonsterDurationTime or set mVoForSummonMonster; UseGoodsOfAllianceBell does both
        /// before calling it.
        /// </summary>
        public static void UseGoodsAllianceBell(long lGoodsDBId, int nGoodsId)
        {
            Debug.LogWarning("UseGoodsAllianceBell");
            GameInstance.Game.GameScene.Leader.RoleAction.Vars.StartOpenBell = true;
            GameInstance.Game.GameScene.Leader.RoleAction.SetTargetAction(GActions.Collect);
            GameInstance.Game.GameScene.Leader.CollectWidgetAttachment.SetText(Global.GetLang("STR_101619"));
            GameInstance.Game.GameScene.Leader.CollectWidgetAttachment.SetProgressBarPercent(0);
            GameInstance.Game.GameScene.Leader.CollectWidgetAttachment.Show();
            GameInstance.Game.GameScene.Leader.CollectWidgetAttachment.PlayAnimation();
            mCountDownInitTime = Time.milliseconds;
            mWhetherUnSealCountDown = true;
            GameInstance.Game.SpriteAction(GameInstance.Game.GameScene.Leader.Direction, (int)GActions.Collect, GameInstance.Game.GameScene.Leader.Coordinate, GameInstance.Game.GameScene.Leader.EnemyTarget, GameInstance.Game.GameScene.Leader.YAngle, new Grid.Point(0, 0));
            mAllianceBellOfGoodsDBId = lGoodsDBId;
            mAllianceBellOfGoodsId = nGoodsId;
        }

        //服务器已经使用的数量
        public static int GetAllianceBellUseCount(int nAllianceBellType)
        {
            // Returns 0 when there is no server data or no entry for the type; otherwise it
            // returns the UseCount of the first entry whose BellType matches.
            int nAlreadyUseTime = 0;
            if (
                    Global.Data.roleData.AllianceBellServerData != null
                    && Global.Data.roleData.AllianceBellServerData.BellListData != null
                    && Global.Data.roleData.AllianceBellServerData.BellListData.Count > 0
                )
            {
                ZhanMengBellDataItem tSearchItem = Global.Data.roleData.AllianceBellServerData.BellListData.Find(P => P.BellType == nAllianceBellType);
                if (tSearchItem != null)
                {
                    nAlreadyUseTime = tSearchItem.UseCount;
                }
            }
            return nAlreadyUseTime;
        }

        //处理接收服务器端信息
        [NetworkCallback(TCPGameServerCmds.SC_BANGHUI_BELL_DATA_CHANGE)]
        public static void GetAllianceServerData_DownMsg(SocketConnectEventArgs e)
        {
            // Each message carries one per-type item that is merged into the role's bell list.
            ZhanMengBellDataItem tAllianceBellData = DataHelperEx.BytesToObject<ZhanMengBellDataItem>(e.bytesData, 0, e.bytesData.Length);
            if (tAllianceBellData != null)
            {
                if (Global.Data.roleData.AllianceBellServerData == null)
                {
                    // Creates the container and list on the first message, so later lookups have a
                    // list to search.
                    Global.Data.roleData.AllianceBellServerData = new Server.Data.ZhanMengBellData();
                    Global.Data.roleData.AllianceBellServerData.BellListData = new List<ZhanMengBellDataItem>();
                }

                if (Global.Data.roleData.AllianceBellServerData.BellListData.Count == 0)
                    Global.Data.roleData.AllianceBellServerData.BellListData.Add(tAllianceBellData);
                else 
                {
                    // An existing entry of the same type only has its UseCount replaced; a new
                    // type is added as a whole item.
                    ZhanMengBellDataItem tSearchData = Global.Data.roleData.AllianceBellServerData.BellListData.Find(P => P.BellType == tAllianceBellData.BellType);                    

                    if (tSearchData == null)
                    {
                        Global.Data.roleData.AllianceBellServerData.BellListData.Add(tAllianceBellData);
                    }
                    else
                    {
                        tSearchData.UseCount = tAllianceBellData.UseCount;
                    }
                }
                // After any use is recorded, the module, if it exists, may offer the bell again
                // for quick use.
                if (tAllianceBellData.UseCount > 0)
                {
                    AllianceBellModule allianceBellModule = ModuleManager.Instance.GetUILogic<AllianceBellModule>();
                    if (allianceBellModule != null)
                    {
                        allianceBellModule.ShowQuickUse();
                    }
                }
            }
        }

        #region 消息事件处理
        /// <summary>
        /// Clears only the countdown flag, so Update stops before reaching OverUnSealMonster and
        /// the item is not used.
        /// </summary>
        public void StoCollection_Dgt(EventObject e)
        {
            mWhetherUnSealCountDown = false;
        }
        #endregion

        /// <summary>
        /// Sends a use of one item with the recorded ids, ends the countdown, and returns the
        /// leader to the ground sub-state. Auto-fight is restarted only if it was running when the
        /// use began.
        /// </summary>
        public void OverUnSealMonster()
        {
            GameInstance.Game.SpriteUseGoods(mAllianceBellOfGoodsDBId, mAllianceBellOfGoodsId, 1);
            mWhetherUnSealCountDown = false;
            GameInstance.Game.GameScene.Leader.RoleAction.Vars.StartOpenBell = false;
            GameInstance.Game.GameScene.Leader.CollectWidgetAttachment.Hide();
            GameInstance.Game.GameScene.Leader.RoleAction.SetTargetAction(GActions.GroundSubState);
            ZhanmengbellVO zhanmengbellVO = ZhanmengbellVO.GetVoByGoodsId(mAllianceBellOfGoodsId);
            if (mAutoFightingState)
            {
                GameInstance.Game.GameScene.StartAutoFight(false);
            }
        }

        /// <summary>
        /// Uses the goods id from the last bell use, which is 0 after a reset. When that id has a
        /// VO and its type has reached its limit (a missing limit table counts as 0), nothing is
        /// pushed. Without a VO, the limit check is skipped and the goods lookup still runs.
        /// </summary>
        public void ShowQuickUse()
        {
            ZhanmengbellVO zhanmengbellVO = ZhanmengbellVO.GetVoByGoodsId(mAllianceBellOfGoodsId);
            GoodsData goodsData_Bell;
            if (zhanmengbellVO != null)
            {
                int nDays = GetAllianceBellUseCount(zhanmengbellVO.Type);
                int nLimitCount = 0;
                if (ZhanmengbellVO.DicForUseLimit != null)
                {
                    ZhanmengbellVO.DicForUseLimit.TryGetValue(zhanmengbellVO.Type, out nLimitCount);
                }
                if (nDays >= nLimitCount)
                {
                    return;
                }
            }
            goodsData_Bell = GoodsManager.GetGoodsDataByID(mAllianceBellOfGoodsId);
            if (goodsData_Bell != null)
            {
                QuickUseHotfixGameInterface.Push(goodsData_Bell, HintType.GoodForUse);
            }
        }

        #endregion

        /// <summary>
        /// These statics are shared by the static entry points and the module instance, and
        /// OnResetData resets all of them.
        /// </summary>
        public static bool mWhetherUnSealCountDown = false;//战钟是否是进入封印倒计时的状态
        public static float mCountDownInitTime = 0;//初始时间
        public static int mSealMonsterDurationTime = 0;//持续时间
        public static long mAllianceBellOfGoodsDBId = 0;
        public static int mAllianceBellOfGoodsId = 0;
        private static bool mAutoFightingState = false;
        private static ZhanmengbellVO mVoForSummonMonster = null;
    }
}

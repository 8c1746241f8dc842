/*
 * Tracks the player's daily activity points, claimed point awards and activity sign-ups, and
 * drives the related red dots and network exchanges. Server replies arrive through static
 * NetworkCallback handlers. These fill the module's ActivationData (point total, claimed-award
 * bitmask, per-activity items) and its sign-up ID list, then raise UIEventCenter events so views
 * refresh. GetAllSignUpActivity rebuilds today's playable category-4 activities into
 * WorldMapItemDataList, which CanSignUp and both sign-up prompts read. Update walks the activity
 * config one entry per tick to build per-category red-dot state and publishes the result after
 * each full pass. InternalOpen must run before Update, because it creates the category state list
 * that Update indexes.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.Network;
using AldaRix.GameCore;
using ProtoBuf.Serializers;
using Server.Tools;

namespace AldaRix.GameLogic
{
    public class ActivityPointAwardModule : LogicModuleBase
    { 
        /// <summary>
        /// Result codes compared against the errCode or ErrorCode of server replies: zero is
        /// success and every failure is negative, so some handlers test only for a value below
        /// zero.
        /// </summary>
        public enum ERROR_CODE
        {
            SUCCESS = 0,
            ACTIVATION_DATA_NOT_EXIST = -1,
            ACTIVATION_NUM_NOT_ENOUGH = -2,
            ACTIVATION_AWARD_HAVE_REC = -3,
            ACTIVATION_AWARD_ERROR_BAG_FULL = -4,
            ACTIVATION_CONFIG_NOT_EXIST   = -5,
        }

        public static ActivityPointAwardModule _Instance;
        /// <summary>
        /// Returns the stored static instance when set; otherwise it looks the module up through
        /// ModuleManager on every access, without storing the result.
        /// </summary>
        public static ActivityPointAwardModule Instance
        {
            get
            {
                if (_Instance == null)
                {
                    return ModuleManager.Instance.GetUILogic<ActivityPointAwardModule>();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// 存放当前世界地图上的地点列表
        /// </summary>
        public Dictionary<int, ActivityItemBaseData> WorldMapItemDataList = new Dictionary<int, ActivityItemBaseData>();
        /// <summary>
        /// Filled wholesale by the sign-up info reply, which swaps in the received list object, and
        /// appended to by DoSignUpSuccess without duplicates.
        /// </summary>
        public List<int> ActivitySignUpID = new List<int>();//已经报名了的所有活动ID列表
        /// <summary>
        /// 是否是第一次打开活动地图view
        /// </summary>
        public bool FirstOpenActivityMap = true;//是不是第一次打开日常活动界面

        /// <summary>
        /// Server-side point state: ActivationNum is the point total, ActivationRecState is a
        /// bitmask of claimed awards and ActItemList holds per-activity progress.
        /// </summary>
        public ActivationData m_data = null;
        /// <summary>
        /// Award config list, loaded lazily on the first completed red-dot pass and then reused.
        /// </summary>
        private List<ActivityPointAwardVO>  mActivityPointAwardVoList;
        private List<ActivityVO> mActivityVoList;
        /// <summary>
        /// Cursor into mActivityVoList for the one-activity-per-tick red-dot scan; zero marks the
        /// start of a new pass.
        /// </summary>
        private int mCurRedDotCalcuIndex = 0;
        /// <summary>
        /// Eight flags indexed by activity category 0 to 7, set to true during a pass when any
        /// activity in that category shows the matching red-dot type.
        /// </summary>
        private List<bool> mCategoryRedStateAry;
        private bool mIsMopUpRedState;

        protected override internal void InternalOpen(params object[] argument)
        {
            GetAllSignUpActivity();
            FirstOpenActivityMap = true;

            // Created here rather than at declaration, so Update depends on InternalOpen having
            // run; Update indexes this list directly.
            mCategoryRedStateAry = new List<bool>();
            for (int i = 0; i < 8; i++)
            {
                mCategoryRedStateAry.Add(false);
            }

            // Paired with the UnRegisterObserver call in InternalClose so the handler is not left
            // attached after the module closes.
            UIEventCenter.Instance.RegisterObserver(EventType.ActivitySignUpBox, OpenActivitySignUpBox);
        }

        protected override void InternalClose()
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.ActivitySignUpBox, OpenActivitySignUpBox);
        }

        /// <summary>
        /// 打开活动界面倒计时结束开始组队界面
        /// </summary>
        public void OpenActivitySignUpBox(EventObject eventObj)
        {
            DefaultEventObject param = eventObj as DefaultEventObject;
            // The event must carry the activity ID as its first parameter; anything else is
            // ignored.
            if (param == null || param.Param == null || param.Param.Length == 0)
                return;
            int activityID = (int)param.Param[0];
            // Only activities built into WorldMapItemDataList by GetAllSignUpActivity can trigger
            // the prompt, so a stale ID from before a rebuild is dropped here.
            if (!WorldMapItemDataList.ContainsKey(activityID))
                return;
            ActivityItemBaseData itemData = WorldMapItemDataList[activityID];
            if (itemData == null)
                return;
            // Skipped while any message box is already open, so a second prompt never stacks on
            // top of an existing one.
            if (UIViewManager.Instance.IsWindowOpen(UIViewID.MessageBox))
                return;
            if (GameModeBehaviour.CanRespondActivitySignUp())
            {
                Action<MessageBoxView> closeAction = (messageBoxView0) =>
                {
                    messageBoxView0.CloseWindow();
                };
                // Confirming runs the activity's own enter logic through its ActivityVO before
                // closing the box; closing and cancelling only dismiss it.
                Action<MessageBoxView> okAction = (messageBoxView0) =>
                {
                    itemData.activityVo.RunEnterLogic();
                    messageBoxView0.CloseWindow();
                };
                Action<MessageBoxView> cancelAction = delegate (MessageBoxView messageBoxView0)
                {
                    messageBoxView0.CloseWindow();
                };

                MessageBoxView.ShowBtnTimerMessageBox(string.Format(Global.GetLang("RegularActivityTips1"), itemData.activityVo.ActivityName),
                        Global.GetLang("STR_101243"), closeAction, Global.GetLang("STR_101244"), okAction, false, 20, true,
                        cancelAction, MessageBoxType.None, true);
            }
        }
        /// <summary>
        /// 设置报名成功后的逻辑
        /// </summary>
        public void DoSignUpSuccess(SCActivitySignUp inData)
        {
            // A null reply leaves all state unchanged.
            if (inData == null)
            {
                
            }
            else
            {
                if (UIViewManager.Instance.IsWindowOpen(UIViewID.ActivitySignUpBox))
                    UIViewManager.Instance.CloseWindow(UIViewID.ActivitySignUpBox);

                int activityID = inData.activityid;
                int signUp = inData.signUp;
                // signUp equal to 1 means the activity has already started. Any other value means
                // the player was only registered in advance, so the ID is recorded and the sign-up
                // success box opens with the activity ID as its argument.
                if (signUp != 1)//活动还未开始，可以报名
                {
                    if (!ActivitySignUpID.Contains(inData.activityid))
                    {
                        Instance.ActivitySignUpID.Add(inData.activityid);
                    }
                    //打开报名成功弹框
                    UIViewManager.Instance.OpenWindow(UIViewID.ActivitySignUpBox, null, true, activityID);
                }
                else//活动已开始，判断是否跟随队长打开的报名
                {
                    // The prompt is shown only to a team member who is not the leader and is not
                    // currently following the team. The leader and followers get no box here.
                    if (TeamHotfixGameInterface.IsHasTeam() && !TeamHotfixGameInterface.IsMeLeader() && !GameInstance.LocalData.IsFollowTeamRoleIng)
                    {
                        ActivityVO tmpDataVO = ActivityVO.GeActivityVOById(activityID);
                        if (tmpDataVO == null)
                        {
                            return;
                        }
                        // Re-checks through CanSignUp, so the prompt appears only for activities
                        // in today's list whose state is still CanSignUp.
                        if (!ActivityPointAwardModule.CanSignUp(activityID))
                        {
                            return;
                        }
                        

                        Action<MessageBoxView> closeAction = (messageBoxView0) =>
                        {
                            messageBoxView0.CloseWindow();
                        };
                        // Confirming sends a fresh sign-up request for the same activity. Its
                        // reply comes back through HandleReciveACTIVITY_SIGNUPData.
                        Action<MessageBoxView> okAction = (messageBoxView0) =>
                        {
                            ActivityPointAwardModule.RequestACTIVITY_SIGNUP(activityID);
                            messageBoxView0.CloseWindow();
                        };
                        Action<MessageBoxView> cancelAction = delegate (MessageBoxView messageBoxView0)
                        {
                            messageBoxView0.CloseWindow();
                        };

                        MessageBoxView.ShowBtnTimerMessageBox(string.Format(Global.GetLang("RegularActivityTips"), tmpDataVO.ActivityName),
                                Global.GetLang("STR_101243"), closeAction, Global.GetLang("STR_101244"), okAction, false, 20, true,
                                cancelAction, MessageBoxType.TeamConfig, true);
                    }

                }
            }
        }

        /// <summary>
        /// 获取报名或者进入需要的数据
        /// </summary>
        public ActivityItemBaseData GetActivityData(int inActivityId)
        {
            // Returns null both when the map is missing and when the ID is not one of today's
            // built entries, so callers cannot tell the two cases apart.
            if (WorldMapItemDataList == null)
            {
                return null;
            }
            if (!WorldMapItemDataList.ContainsKey(inActivityId))
            {
                return  null;
            }
            return WorldMapItemDataList[inActivityId];
        }

        /// <summary>
        /// 获得所有报名的活动进行的时间数据
        /// </summary>
        public void GetAllSignUpActivity()
        {
            // Rebuilt from scratch on each call, so entries for activities no longer open today
            // disappear.
            WorldMapItemDataList.Clear();
            List<ActivityVO> signVotList = EraHotfixGameInterface.GetOpenedAllActivityList(false);
            if (signVotList != null && signVotList.Count > 0)
            {
                DateTime curTime = Global.GetCorrectDateTime();
                int iDay = (int)curTime.DayOfWeek;
                if (iDay == (int)DayOfWeek.Sunday)
                {
                    iDay = 7;
                }
                for (int i = 0; i < signVotList.Count; i++)
                {
                    if (signVotList[i] != null)
                    {
                        ActivityVO voData = signVotList[i];
                        ActivityItemBaseData tmpItemData = null;
                        // Only activities whose category list contains 4 are kept. Others are
                        // skipped even if they are open.
                        if (voData != null && voData.ActivityCategoryList != null &&
                            voData.ActivityCategoryList.Contains(4))
                        {
                            // Activity 22 is gated by
                            // LuoLanChengZhanGameInterface.GetTodayIsOpenActivity instead of the
                            // activity's own IsThisDayCanPlay check used for all other IDs.
                            if (voData.ID == 22)//帮会领土战
                            {
                                if (LuoLanChengZhanGameInterface.GetTodayIsOpenActivity())
                                {
                                    tmpItemData = ActivityItemBaseData.CreateItemData(voData);
                                    tmpItemData.OnUpdate();
                                    // Dictionary.Add throws on a repeated key, so the
                                    // opened-activity list must not contain the same ID twice.
                                    WorldMapItemDataList.Add(voData.ID, tmpItemData);
                                }
                            }
                            else
                            {
                                if (voData.IsThisDayCanPlay(curTime))
                                {
                                    tmpItemData = ActivityItemBaseData.CreateItemData(voData);
                                    tmpItemData.OnUpdate();
                                    WorldMapItemDataList.Add(voData.ID, tmpItemData);
                               }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only on frames divisible by 10. Each run processes one activity, and one extra run
        /// publishes the totals. With 30 activities a full pass takes 31 runs, or about 310 frames.
        /// </summary>
        public override void Update()
        {
            //每10帧更新一次
            if (ZalbeRia.Time.frameCount % 10 != 0)
                return;

            //判断纪元系统是否开启
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.Era, false, false))
            { 
                // When the Era feature is closed, the top Era red dot is cleared and the scan does
                // not advance. It resumes from the same cursor once the feature opens.
                RedDotModule.Instance.SetRedDotActive(RedDotId.Era, false);
                return;
            }


            // At the start of each pass all category flags are cleared, so a flag set in the
            // previous pass does not persist.
            if (mCurRedDotCalcuIndex == 0)
            {
                for (int i = 0; i < 8; i++)
                {
                    mCategoryRedStateAry[i] = false;
                }
                mIsMopUpRedState = false;
            }


           
            if (mActivityVoList == null)
            { 
                // The config list is cached after the first fetch. Entries added to the config
                // later are not seen by this scan.
                mActivityVoList = ConfigVO<ActivityVO>.Instance.GetDataList();
            }

            if (mActivityVoList != null && mCurRedDotCalcuIndex >= 0 && mCurRedDotCalcuIndex < mActivityVoList.Count)
            { 
                ActivityVO data = mActivityVoList[mCurRedDotCalcuIndex];
                // The cursor advances before the null check, so a null config entry still uses up
                // one tick.
                mCurRedDotCalcuIndex++;
                if (data != null)
                { 
                    //首先先计算每个活动的红点状态，为后面做铺垫
                    data.CalcuRedDotState();
                    //设置活动的红点状态
                    RedDotModule.Instance.SetRedDotActive((RedDotId)(100050 + data.ID), data.GetRedDotState(ActivityRedDotType.Other));
                    for (int i = 0; i < data.ActivityCategoryList.Count; i++)
                    { 
                        int category = data.ActivityCategoryList[i];
                        // Categories outside 0 to 7 are skipped because mCategoryRedStateAry has
                        // exactly eight slots.
                        if (category < 0 || category >= 8)
                        {
                            continue;
                        }

                        // Category 4 reads the DailyTarget state, category 6 the MopUp state, and
                        // every other category the EraActivity state. A flag only ever turns on
                        // during a pass, so one matching activity is enough.
                        switch (category)
                        { 
                            case 4:
                                if (data.GetRedDotState(ActivityRedDotType.DailyTarget))
                                {
                                    mCategoryRedStateAry[category] = true;
                                }
                                break;
                            case 6:
                                if (data.GetRedDotState(ActivityRedDotType.MopUp))
                                {
                                    mCategoryRedStateAry[category] = true;
                                }
                                break;
                            default:
                                if (data.GetRedDotState(ActivityRedDotType.EraActivity))
                                {
                                    mCategoryRedStateAry[category] = true;
                                }
                                break;
                        }
                    }
                }
            }
            else//一轮计算结束，进行纪元面板相关红点的设置
            { 
                // Resetting to zero makes the next run clear the flags and start a new pass.
                mCurRedDotCalcuIndex = 0;


                // Only categories 1, 2, 3 and 6 feed a red dot directly here. Category 4 is
                // combined with the award state below; the rest have no panel dot.
                for (int i = 0; i < mCategoryRedStateAry.Count; i++)
                {
                    switch (i)
                    { 
                        case 1:
                            RedDotModule.Instance.SetRedDotActive(RedDotId.Era_MustDo, mCategoryRedStateAry[i]);
                            break;
                        case 2:
                            RedDotModule.Instance.SetRedDotActive(RedDotId.Era_Challenge, mCategoryRedStateAry[i]);
                            break;
                        case 3:
                            RedDotModule.Instance.SetRedDotActive(RedDotId.Era_ZQ, mCategoryRedStateAry[i]);
                            break;
                        case 6:
                            // On a cross-server map, as reported by Global.IsKuaFuMap, the mop-up
                            // dot is forced off regardless of the computed flag.
                            if (Global.IsKuaFuMap())
                            {
                                RedDotModule.Instance.SetRedDotActive(RedDotId.EraActivityMopUp, false, false);
                            }
                            else
                            {
                                RedDotModule.Instance.SetRedDotActive(RedDotId.EraActivityMopUp, mCategoryRedStateAry[i]);
                            }
                            break;
                    }
                }


               
                //获取整理活跃度奖励的红点状态
                bool awardRedState = false;
                if (this.mActivityPointAwardVoList == null)
                {
                    this.mActivityPointAwardVoList = FlatBufferVO<ActivityPointAwardVO>.Instance.GetDataList(true);
                }
                if (this.mActivityPointAwardVoList != null)
                {
                    // The award dot lights when any unclaimed award's threshold is met. With 60
                    // points and thresholds 20 (claimed) and 50 (unclaimed), the 50 award lights
                    // it and the loop stops.
                    int activityPoint = GetActivityPoint();
                    for (int i = 0; i < mActivityPointAwardVoList.Count; i++)
                    { 
                        ActivityPointAwardVO awardVO = mActivityPointAwardVoList[i];
                        if (awardVO == null)
                        {
                            continue;
                        }

                        if (IsRecived(awardVO.ID))
                        {
                            continue;
                        }
                        if (activityPoint >= awardVO.GetActivityPoint())
                        {
                            awardRedState = true;
                            break;
                        }
                    }
                }
                RedDotModule.Instance.SetRedDotActive(RedDotId.ActivityTreasureBox, awardRedState);
                // The Era target dot combines the award state with the category-4 DailyTarget flag
                // from this pass.
                RedDotModule.Instance.SetRedDotActive(RedDotId.Era_Target, awardRedState || mCategoryRedStateAry[4]);
            }            
        }

        public override void OnReconnect()
        {
            // Clears local sign-up IDs and rebuilds today's list. A later sign-up info reply from
            // the server refills the ID list.
            ActivitySignUpID.Clear();
            GetAllSignUpActivity();
            FirstOpenActivityMap = true;
        }

        public override void OnResetData(BackLoginEvent backEvent)
        {
            ActivitySignUpID.Clear();
            GetAllSignUpActivity();
            FirstOpenActivityMap = true;

            // Besides the reconnect reset, every configured activity's check info is reset,
            // skipping null config entries.
            Dictionary<int, ActivityVO> voList = ConfigVO<ActivityVO>.Instance.GetData();
            foreach (KeyValuePair<int, ActivityVO> kv in voList)
            {
                ActivityVO voData = kv.Value;
                if (voData == null)
                {
                    continue;
                }
                voData.ResetCheckInfo();
            }
        }

        /// <summary>
        /// 传入报名ID，是否可以报名
        /// </summary>
        /// <param name="activityID"></param>
        /// <returns></returns>
        public static bool CanSignUp(int activityID)
        {
            ActivityVO tmpDataVO = ActivityVO.GeActivityVOById(activityID);
            if (tmpDataVO == null)
                return false;
            // Requires the activity to be in today's built list. An activity that exists in config
            // but was not built by GetAllSignUpActivity always returns false.
            if (!Instance.WorldMapItemDataList.ContainsKey(activityID))
                return false;
            ActivityItemBaseData tmpItemData = Instance.WorldMapItemDataList[activityID];
            if (tmpItemData == null)
                return false;
            return tmpDataVO.GetState(false) == DailyActivityState.CanSignUp;
        }

        /// <summary>
        /// 判断是否有可报名的活动ID
        /// </summary>
        public static bool HaveOneCanSignUp()
        {
            // Returns on the first activity that passes CanSignUp; an empty map gives false.
            foreach (KeyValuePair<int, ActivityItemBaseData> kv in ActivityPointAwardModule.Instance.WorldMapItemDataList)
            {
                if (CanSignUp(kv.Key))
                {
                    return true;
                }
            }
            return false;
        }
           
        /// <summary>
        /// 关闭活动报名面板
        /// </summary>
        public void CloseSignUpWindow()
        {
            UIViewManager.Instance.CloseWindow(UIViewID.ActivitySignUpView);
        }

        /// <summary>
        /// 传入awardID判断这个奖励领取没领取
        /// </summary>
        public bool IsRecived(int awardID)
        {
            if (m_data == null)
                return false;
           
            // Award N is stored in bit N-1 of the 64-bit mask. For award 3 the mask is 1L << 2 =
            // 4. Because long shifts use only the low six bits of the count, distinct bits exist
            // only for IDs 1 through 64.
            long ret = m_data.ActivationRecState & (1L << (awardID - 1));
            return ret != 0;   
        }

        /// <summary>
        /// A null reply is replaced by an empty record with zero points, no claimed awards and an
        /// empty item list. The getters below can then use m_data without a null result.
        /// </summary>
        public void CreateData(ActivationData data)
        {
            if (data != null)
            {
                m_data = data;
            }
            else
            {
                m_data = new ActivationData();
                m_data.ActivationNum = 0;
                m_data.ActivationRecState = 0;
                m_data.ActItemList = new List<ActivationItemData>();

            }
        }

        public void SetRecived(int awardID)
        {
            if (m_data == null)
                return;
           
            // Sets the same bit that IsRecived tests, so a claimed award stops counting toward the
            // award red dot on the next completed pass.
            m_data.ActivationRecState = m_data.ActivationRecState | (1L <<(awardID - 1));     
        }
        /// <summary>
        /// 设置活跃度
        /// </summary>
        /// <param name="value"></param>
        public void SetTotalActivationNum(int value)
        {
            // Ignored until CreateData has run, so a point update arriving before the full data is
            // lost.
            if (m_data != null)
            {
                m_data.ActivationNum = value;
            }
        }

        /// <summary>
        /// 获取总活跃度
        /// </summary>
        /// <returns></returns>
        public int GetActivityPoint()
        {
            if (m_data != null)
            {
                return m_data.ActivationNum;
            }
            return 0;
        }

        /// <summary>
        /// 根据ID获取活跃度里面的数据
        /// </summary>
        /// <param name="activityID"></param>
        /// <returns></returns>
        public ActivationItemData GetActivationItemData(int activityID)
        {
            // Linear search that returns the first item whose ActID matches; null when no data or
            // no match.
            if(m_data != null)
            {
                for (int i = 0; i < m_data.ActItemList.Count; i++)
                {
                    if (activityID == m_data.ActItemList[i].ActID)
                    {
                        return m_data.ActItemList[i];
                    }
                }
            }
            return null;
        }

        /// <summary>  增加
        ///
        /// </summary>
        /// <param name="data"></param>
        public void AddAcivitationItem(ActivationItemData data)
        {
            if (m_data != null)
            {
                m_data.ActItemList.Add(data);
            }
        }
        /// <summary>
        /// 请求后端进行“前往”的控制
        /// </summary>
        public void RequestCMD_SPR_ACTIVATION_FINISH_ACT(int activityid)
        {
            // Request methods follow one pattern: fill the protobuf message, serialize it with
            // DataHelperEx, then wrap the bytes in a packet from the client's pool tagged with the
            // command ID.
            CSGetActivation send = new CSGetActivation();
            send.ActId = activityid;
            byte[] byteData = DataHelperEx.ObjectToBytes<CSGetActivation>(send);
            TCPClient client = GameInstance.Game.GameClient;
            client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, byteData, 0, byteData.Length, (int)TCPGameServerCmds.CMD_SPR_ACTIVATION_FINISH_ACT));
        }


        public static void RequestACTIVITY_GetActivityPoint(int activityid)
        {
            CSGetActivation send = new CSGetActivation();
            send.ActId = activityid;
            byte[] byteData = DataHelperEx.ObjectToBytes<CSGetActivation>(send);
            TCPClient client = GameInstance.Game.GameClient;
            client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, byteData, 0, byteData.Length, (int)TCPGameServerCmds.CMD_SPR_ACTIVATION_GET_ACTIVITY_POINT));
        }

        /// <summary>
        /// The NetworkCallback attribute binds this static handler to the matching server command.
        /// It runs without an instance and finds the module through ModuleManager.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ACTIVATION_GET_ACTIVITY_POINT)]
        public static void HandleReciveACTIVITY_GetActivityPointData(SocketConnectEventArgs e)
        {
            SCGetActivation rec = DataHelper.BytesToObject<SCGetActivation>(e.bytesData, 0, e.bytesData.Length);
            if (rec == null)
            {
               
            }
            else if (rec.ErrorCode < 0)
            {
                // Negative codes only show a hint; local points and items stay unchanged.
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_ACTIVATION_GET_ACTIVITY_POINT, rec.ErrorCode);
            }
            else
            {
                ActivityPointAwardModule tmpMd = ModuleManager.Instance.GetUILogic<ActivityPointAwardModule>();
                if (tmpMd == null)
                {
                    return;
                }
                ActivationItemData tmpItemData = tmpMd.GetActivationItemData(rec.ActId);
                if (tmpItemData != null)
                {
                    // Marks the activity's points as collected when it has an item entry. The new
                    // total is still applied even when no entry exists.
                    tmpItemData.GetActivation = 1;
                }
                tmpMd.SetTotalActivationNum(rec.ActivationNum);
                // The activity ID is passed with the event so listeners can refresh the single
                // affected entry.
                UIEventCenter.Instance.Execute(EventType.ActivityGetActivityPointSuccess, rec.ActId);
            }
        }



        /// <summary>
        /// 请求后端进行报名相关操作
        /// </summary>
        public static void RequestACTIVITY_SIGNUP(int activityid)
        {
            CSActivitySignUp send = new CSActivitySignUp();
            send.activityid = activityid;
            byte[] byteData = DataHelperEx.ObjectToBytes<CSActivitySignUp>(send);
            TCPClient client = GameInstance.Game.GameClient;
            client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, byteData, 0, byteData.Length, (int)TCPGameServerCmds.CMD_SPR_ACTIVITY_SIGNUP));
        }

        /// <summary>
        /// 监听后端发送的活动报名相关操作
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ACTIVITY_SIGNUP)]
        public static void HandleReciveACTIVITY_SIGNUPData(SocketConnectEventArgs e)
        {
            SCActivitySignUp rec = DataHelper.BytesToObject<SCActivitySignUp>(e.bytesData, 0, e.bytesData.Length);
            if (rec == null)
            {
            }
            else if (rec.errCode != (int)ActivityPointAwardModule.ERROR_CODE.SUCCESS)
            {
                // Any nonzero code is treated as failure here, unlike handlers that test only for
                // negative values.
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_ACTIVITY_SIGNUP, rec.errCode);
            }
            else
            { 
                // Local state changes in DoSignUpSuccess before the sign-up event fires, so
                // listeners see the updated list.
                Instance.DoSignUpSuccess(rec);
                UIEventCenter.Instance.Execute(EventType.ActivitySignUpSucess, rec);
            }
        }

        /// <summary>
        /// 获得报名的活动ID列表
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ACTIVITY_SIGNUP_INFO)]
        public static void HandleReciveACTIVITY_SIGNUP_INFO(SocketConnectEventArgs e)
        {
            SCActivitySignUpInfo rec = DataHelper.BytesToObject<SCActivitySignUpInfo>(e.bytesData, 0, e.bytesData.Length);
            Instance.ActivitySignUpID.Clear();
            if (rec != null && rec.SignUp != null)
            {
                // Replaces the list with the received list object itself instead of copying its
                // IDs into the cleared list.
                Instance.ActivitySignUpID = rec.SignUp;
            }
            else
            {
                Instance.ActivitySignUpID = new List<int>(); 
            }
           
        }


        /// <summary>
        /// 请求领奖相关的协议
        /// </summary>
        public static void RequestActivationData()
        {
            ActivationDataReq send = new ActivationDataReq();
            byte[] byteData = DataHelperEx.ObjectToBytes<ActivationDataReq>(send);
            TCPClient client = GameInstance.Game.GameClient;
            client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, byteData, 0, byteData.Length, (int)TCPGameServerCmds.CMD_SPR_ACTIVATION_DATA));
        }

        /// <summary>
        /// 请求领奖相关的协议
        /// </summary>
        public static void RequestGetAward(int id)
        {
            ActivationRecAwardReq send = new ActivationRecAwardReq();
            send.AwardID = id;
            byte[] byteData = DataHelperEx.ObjectToBytes<ActivationRecAwardReq>(send);
            TCPClient client = GameInstance.Game.GameClient;
            client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, byteData, 0, byteData.Length, (int)TCPGameServerCmds.CMD_SPR_ACTIVATION_REC_AWARD));
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ACTIVATION_DATA)]
        public static void HandleReciveActivationData(SocketConnectEventArgs e)
        {
            ActivationData rec = DataHelper.BytesToObject<ActivationData>(e.bytesData, 0, e.bytesData.Length);
            ActivityPointAwardModule tmpMd = ModuleManager.Instance.GetUILogic<ActivityPointAwardModule>();
            // Called even when deserialization gives null, which leaves the module with an empty
            // record through CreateData.
            tmpMd.CreateData(rec);
            UIEventCenter.Instance.Execute(EventType.RefreshActivityPointAward);
        }

        /// <summary>
        /// 处理领取活跃度奖励的结果
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ACTIVATION_REC_AWARD)]
        public static void HandleGetActivationAward(SocketConnectEventArgs e)
        {
            ActivationRecAwardRsp ar = DataHelper.BytesToObject<ActivationRecAwardRsp>(e.bytesData, 0, e.bytesData.Length);
            if (ar != null)
            {
                // Every non-null reply is logged. Only success and a full bag have visible
                // handling; other codes change nothing.
                ZalbeRia.Debug.Log("CMD_SPR_ACTIVATION_REC_AWARD 1: " + ar.ErrorCode);
                if (ar.ErrorCode == (int)ERROR_CODE.SUCCESS)
                {
                    ActivityPointAwardModule tmpMd = ModuleManager.Instance.GetUILogic<ActivityPointAwardModule>();
                    // Sets the claimed bit locally without requesting fresh data. The award ID is
                    // also passed to listeners.
                    tmpMd.SetRecived(ar.AwardID);
                    UIEventCenter.Instance.Execute(EventType.RefreshActivityPointAward, ar.AwardID);
                }
                else if (ar.ErrorCode == (int)ERROR_CODE.ACTIVATION_AWARD_ERROR_BAG_FULL)
                {
                    Super.ShowTextTipMessage(Global.GetLang("ActivityPoint_Tips2"));
                }
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ACTIVATION_DATA_UPDATE)]
        public static void HandleActivationUpdate(SocketConnectEventArgs e)
        {
            ActivationItemData exchangeData = DataHelper.BytesToObject<ActivationItemData>(e.bytesData, 0, e.bytesData.Length);
            if (exchangeData != null)
            {
                ActivityPointAwardModule tmpMd = ModuleManager.Instance.GetUILogic<ActivityPointAwardModule>();
                ActivationItemData actData = tmpMd.GetActivationItemData(exchangeData.ActID);
                ActivityPointVO actVO = ConfigVO<ActivityPointVO>.Instance.GetData(exchangeData.ActID);
                // An existing item is updated in place only when the activity also has an
                // ActivityPointVO config entry. Otherwise the received item is appended to the
                // list.
                if (actData != null && actVO != null)
                {
                    actData.ActFinishedTimes = exchangeData.ActFinishedTimes;
                }
                else
                {
                    
                    tmpMd.AddAcivitationItem(exchangeData);
                }
                // Reports the total value carried in this update message, not the module's stored
                // ActivationNum.
                MsdkDataReportModule.ActiveValueChangeReport(exchangeData.ActivationTotalValue);
                UIEventCenter.Instance.Execute(EventType.RefreshActivityPointAward);
            }
        }


        /// <summary>
        /// 请求扫荡活跃度活动
        /// </summary>
        public static void RequestMopup(int inActivityID,bool inIsShowAward = true)
        {
            ActiveSaoDangReq send = new ActiveSaoDangReq();
            send.ActID = inActivityID;
            // The bool is sent as 1 or 0 in IsAward.
            if (inIsShowAward)
            {
                send.IsAward = 1;
            }
            else
            {
                send.IsAward = 0;
            }
            
            byte[] byteData = DataHelperEx.ObjectToBytes<ActiveSaoDangReq>(send);
            TCPClient client = GameInstance.Game.GameClient;
            client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, byteData, 0, byteData.Length, (int)TCPGameServerCmds.CMD_SPR_ACTIVE_SAODANG));
        }
        /// <summary>
        /// 处理扫荡活跃度活动结果
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ACTIVE_SAODANG)]
        public static void HandleMopupResult(SocketConnectEventArgs e)
        {
            ActiveSaoDangRsp result = DataHelperEx.BytesToObject<ActiveSaoDangRsp>(e.bytesData, 0, e.bytesData.Length);

            if (result == null)
                return;
            ZalbeRia.Debug.Log("HandleMopupResult " + result.ActID);
            if (result.ErrorCode < 0)
            {
                Global.ShowErrorCodeHint((int)TCPGameServerCmds.CMD_SPR_ACTIVE_SAODANG,result.ErrorCode);
                // Activity 12 is routed to ArenaMainModule, with a flag for failure or success.
                // Other activities only get the error hint or the ActivityMopupResult event.
                if (12 == result.ActID)
                    ModuleManager.Instance.GetUILogic<ArenaMainModule>().StartSaoDangPlayer_DownMsg(false);
            }
            else
            {
                Super.HintMainText(Global.GetLang("Mopup_SuccessTips"));
                if (12 == result.ActID)
                    ModuleManager.Instance.GetUILogic<ArenaMainModule>().StartSaoDangPlayer_DownMsg(true);
                else
                    UIEventCenter.Instance.Execute(EventType.ActivityMopupResult, result.ActID);
            }
        }

        /// <summary>
        /// 请求获取扫荡结果
        /// </summary>
        public static void RequestMopupAwardInfo(int inActivityID, int inAwardID, int inAwardNum)
        {
            ParseAward_Request send = new ParseAward_Request();
            send.Param = inActivityID;
            // The request carries a single award ID with its count, plus the activity ID in Param.
            // The reply is forwarded unchanged by HandleMopupAwardInfoResult.
            send.AwardIDDict.Add(inAwardID, inAwardNum);
            byte[] byteData = DataHelperEx.ObjectToBytes<ParseAward_Request>(send);
            TCPClient client = GameInstance.Game.GameClient;
            client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, byteData, 0, byteData.Length, (int)TCPGameServerCmds.CMD_SPR_PARSE_AWARDID));
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_PARSE_AWARDID)]
        public static void HandleMopupAwardInfoResult(SocketConnectEventArgs e)
        {
            AwardDataSet send = DataHelperEx.BytesToObject<AwardDataSet>(e.bytesData, 0, e.bytesData.Length);
            if (send == null)
            {
                return;
            }
            // The whole award set is passed on as event data; a null reply raises no event.
            UIEventCenter.Instance.Execute(EventType.ActivityMopUpAwardInfo, send);
        }
    }
}

/*
 * Runs the novice-guide flow. Guide VOs from ConfigVO are filtered against server-finished groups,
 * role level and locally saved progress, then indexed by group (sorted by Step and linked through
 * NextGuideVO) and by trigger type. Game events, UI open/close/visibility hooks and widget click
 * hooks call onTriggerGuide, which only chooses a candidate into currentFrameLogicVO; Update later
 * calls setTrigger and opens the NoviceGuide window for it. A click on the focused widget of a
 * GuideType 1 guide, or ForceRunNextGuide, advances through RunNextGuideVo. On a group's last step
 * it reports the group to the server and removes it from memory and from the saved running-guide
 * string. initConfig must run before any trigger can succeed, and OnResetData undoes its
 * registrations so it can run again.
 */
using System;
using System.Collections.Generic;

using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;
using Server.Tools;
using Server.Data;
using AldaRix.Network;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Many static entry points below look the module up through ModuleManager.Instance.GetUILogic,
    /// so callers need no reference to it. Instance state such as currentFrameLogicVO,
    /// currentTriggeredTriggerVO, currentTriggerMainLineTaskGuideVo and the pending task and system
    /// ids is shared by every handler, so any handler can change what another one sees next.
    /// </summary>
    public class GameNoviceGuideModule : LogicModuleBase
    {
        #region 配置相关数据

        /// <summary>
        /// 是否打开引导模块
        /// </summary>
        public static bool IS_ENABLE = true;

        /// <summary>
        /// 是否打印日志
        /// </summary>
        public static bool IS_ENABLE_LOG = true;

        //所有的引导VO集合
        public Dictionary<int, GameNoviceGuideVO> nextAllGuideVoList;

        //以组ID为KEY，把这组引导按步骤存入List内,并修正当前所有VO的next引用
        public Dictionary<int, List<GameNoviceGuideVO>> nextAllGroupVo;

        //所有的引导VO，以是按引导触发类型为Key,查找每一个类型触发所对应的引导集合
        public Dictionary<NoviceGuideTriggerType, List<GameNoviceGuideVO>> nextAllTriggerVo;

        //以组ID为KEY的RMS存储的，虽然没有完成但是应该播放的引导
        public Dictionary<int, int> dictRunningGuideId;

        /// <summary>
        /// 玩家退出游戏时为了在主界面继续引导要播放的。保留这些引导，其他的都从配置文件中移除
        /// </summary>
        public Dictionary<int, GameNoviceGuideVO> dictBackToMainUINeedRunFinishUIVo;
        #endregion



        #region 方法回调
        /// <summary>
        /// 设置获取当前显示的引导VO的回调
        /// </summary>
        public Func<GameNoviceGuideVO> getCurrentShowGuideVoFunction;

        /// <summary>
        /// 设置获取当前显示的引导Widget的回调
        /// </summary>
        public Func<Widget> getCurrentShowDestWidgetFunction;

        #endregion


        #region 运行时相关数据

        //当前已被引导触发的引导VO(打开的那个界面的引导数据)
        public GameNoviceGuideVO currentTriggeredTriggerVO;

        //当前已被引导触发的引导VO(打开的那个界面的引导数据)
        public GameNoviceGuideVO currentFrameLogicVO;

        /// <summary>
        /// Gate for Update. When false, the per-frame distance and health checks and the showing of
        /// the pending candidate are all skipped. It is set through SetIsUpdate and InitConfig and
        /// cleared by InternalClose and OnResetData.
        /// </summary>
        public bool isUpdate;

        /// <summary>
        /// Log text describing the latest candidate chosen by _onTriggerGuide. Update writes it out
        /// when it turns that candidate into a shown guide and then clears it.
        /// </summary>
        public string strHelp;

        /// <summary>
        /// 触发了一条是主线任务的任务时被赋值
        /// 此变量表示当前能显示的引导是：点击任务栏条目类型的引导
        /// </summary>
        public GameNoviceGuideVO currentTriggerMainLineTaskGuideVo;

        /// <summary>
        /// 触发了一条摇杆事件的任务时被赋值
        /// 此变量表示当前能显示的引导是：摇杆类型的引导
        /// </summary>
        public GameNoviceGuideVO currentTriggerSkillVO;

        /// <summary>
        /// 等级提升时
        /// </summary>
        public GuideCustomTriggerEventID currentEventId = GuideCustomTriggerEventID.None;

        /// <summary>
        /// 接到的主线任务ID
        /// </summary>
        public int NewMaintaskId = 0;

        /// <summary>
        /// 接到的非主线任务ID
        /// </summary>
        public int NewNotMaintaskId = 0;

        /// <summary>
        /// 已完成的主线任务ID
        /// </summary>
        public int CompletetMainTaskId = 0;

        /// <summary>
        /// 已完成的支线任务ID
        /// </summary>
        public int CompletetBranchTaskId = 0;

        /// <summary>
        /// 当前开启的系统ID
        /// </summary>
        public int CurOpenedSystemID = 0;

        #region 特殊引导
        /// <summary>
        /// 世界之主
        /// </summary>
        public List<int> GroupId_Special = new List<int>() { 112};

        /// <summary>
        /// 释放技能引导组ID
        /// </summary>
        public const int RELEASE_SKILL_GROUP_ID = 24;

        /// <summary>
        /// 添加姓名的任务组ID
        /// 添加姓名的任务，所以此处做一个特殊处理，永远不会触发
        /// </summary>
        public const int NAME_TASK_GROUP_ID = 41;

        /// <summary>
        /// 史诗任务->主线任务
        /// </summary>
        public const int SHI_LI_CHANGE_TO_MAIN_TASK_GROUP_ID = 107;

        /// <summary>
        /// 主线任务->自动买药
        /// </summary>
        public const int AUTO_BUY_MEDICINE_GROUP_ID = 108;

        /// <summary>
        /// 进阶提示
        /// </summary>
        public const int EQUIP_JIN_JIE = 22;
        #endregion
        

        /// <summary>
        /// 任何界面都不会做引导的界面ID这里面的UI受影响。此UI就不会触发UI类型的引导
        /// </summary>
        public List<int> mStopShowGuideUIList;

        /// <summary>
        /// 不需要做引导的界面ID
        /// </summary>
        public List<int> mNoTriggerViewList;
        #endregion


        #region 所有类型触发条件时，缓存的条件信息
        /// <summary>
        /// 右上角图标的列表是否正在显示
        /// </summary>
        public bool functionIconIsVisible;
        #endregion

        #region 距离与血量引导相关
        /// <summary>
        /// Guide step watched by RunInDistanceGuide; once the leader comes within range it becomes
        /// currentFrameLogicVO. RunRealJoyStickGuide sets it to the step after a joystick guide,
        /// and CheckIsTriggerReleaseSkillLogic and CheckLevelIsTriggerReleaseSkillLogic also set
        /// it.
        /// </summary>
        public GameNoviceGuideVO DistanceGameNoviceGuideVO;

        /// <summary>
        /// Two-element condition parsed by mGetDistanceConfig. Entry [0] is compared with a
        /// monster's ExtensionID and entry [1] is the largest accepted distance. While it is null
        /// or shorter than two entries RunInDistanceGuide does nothing, and it is nulled again as
        /// soon as the condition is met.
        /// </summary>
        public int[] mEnemy_dis;

        /// <summary>
        /// Guide step that RunRoleLifeGuide makes the frame candidate once the hero's health
        /// fraction drops to mRoleLifeConfig; CheckLevelIsTriggerRoleLife sets it.
        /// </summary>
        public GameNoviceGuideVO RoleLifeGameNoviceGuideVO;
        #endregion

        #region 新手引导上报服务器
        //======================
        //进入场景发送考试序列 相关
        /// <summary>
        /// 进入场景发送考试序列 组的ID,配置于 TaskGuide.xml
        /// </summary>
        public static int PLAY_SCENE_SEQUENCE_GROUP_ID = 320;

        /// <summary>
        /// CalcIsNeedPlaySceneSequence derives this from the server guide data and
        /// SaveFinishPlaySceneSequence clears it; IsNeedPlaySceneSequence only reads it.
        /// </summary>
        public static bool _IsNeedPlaySceneSequence = false;
        //======================
        //进入场景发送考试序列 相关
        #endregion;

        #region 强制关闭
        /// <summary>
        /// 清楚需要强制关闭的ID
        /// </summary>
        public static int DelSomeoneGroup = 0;

        /// <summary>
        /// 记录需要强制关闭的ID
        /// </summary>
        public static List<int> GroupId_MustbeClose = new List<int>() { 13, 46 };
        #endregion

        #region 缓存的OPENUI时间

        /// <summary>
        /// 主界面打开后调用此处方法()
        /// </summary>
        public AldaRix.GameFramework.DispatcherTimer dispatcherBug;

        /// <summary>
        /// 对话框打开后引导出现异常主线定时器
        /// </summary>
        public AldaRix.GameFramework.DispatcherTimer dialogUIClosedTimer;
        #endregion;

        /// <summary>
        /// Fills the ignore list from the UINotFindGuide config entry. The open, close and
        /// visibility hooks all call IsIgnoreGuideByViewId, which reads this list, so the module
        /// has to be opened before those hooks fire.
        /// </summary>
        protected internal override void InternalOpen(params object[] argument)
        {
            base.InternalOpen(argument);

            // A fresh list is made on every open, so opening the module again does not pile up
            // duplicate entries.
            mNoTriggerViewList = new List<int>();
            mNoTriggerViewList.AddRange(UnifiedConfig.SpecialPara.GetIntArrData("UINotFindGuide"));
        }


        /// <summary>
        /// 当前已被引导触发的引导VO(打开的那个界面的引导数据)
        /// </summary>
        public GameNoviceGuideVO CurrentTriggeredTriggerVO
        {
            get { return currentTriggeredTriggerVO; }
        }


        /// <summary>
        /// False when no guide is triggered. Otherwise only the group is compared, so any step of
        /// that group counts as a match.
        /// </summary>
        public bool IsTriggerGuideGroup(int groupId)
        {
            if (currentTriggeredTriggerVO == null)
                return false;
            return currentTriggeredTriggerVO.GroupID == groupId;
        }



        /// <summary>
        /// Static, so code without a module reference can switch the Update gate; when the module
        /// is not registered the call has no effect.
        /// </summary>
        static public void SetIsUpdate(bool isUpdate)
        {
            GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            if (module != null)
            {
                module.isUpdate = isUpdate;
            }

        }

        /// <summary>
        /// 判断当前是不是触发了主线任务引导
        /// </summary>
        /// <returns></returns>
        static public bool IsHaveMainTaskGuide()
        {
            GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            if (module != null)
            {
                // A held main-line guide means task-bar visibility decides whether the guide is
                // shown (see OnUIViewVisibleAction and OnAfterOpenView), and most trigger paths
                // skip new triggers while it is held.
                return module.currentTriggerMainLineTaskGuideVo != null;
            }
            return false;
        }

        /// <summary>
        /// Integer overload: the value is cast straight to GuideCustomTriggerEventID without a
        /// range check, so any int is stored as it is.
        /// </summary>
        static public void SetCustomTrrigerEventId(int iCurrentEventId)
        {
            DebugLog("-------int------SetCustomTrrigerEventId  iCurrentEventId:" + iCurrentEventId);
            SetCustomTrrigerEventId((GuideCustomTriggerEventID)iCurrentEventId);
        }

        static public void SetCustomTrrigerEventId(GuideCustomTriggerEventID currentEventId)
        {
            DebugLog("-------GuideCustomTriggerEventID------SetCustomTrrigerEventId  iCurrentEventId:" +(int)currentEventId );
            GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            if (module != null)
            {
                // onTriggerGuide reads currentEventId on every call and passes it as the custom
                // event id. It therefore stays in effect until CloseTriggerAutoBuyMedicine,
                // CloseTriggerShiLiToMainTaskGroupGuide, RunNextGuideVo or OnResetData sets it
                // back to None.
                module.currentEventId = currentEventId;
            }

        }
        #region 待优化
        /// <summary>
        /// 重连检测引导
        /// </summary>
        static public void ReconnectCheckGuide()
        {
            // Runs only when no dialog and no full-screen system UI is open; otherwise a reconnect
            // does nothing here.
            if (UIViewManager.Instance.GetLayer(LayerTypeEnum.Dialog).IsEmpty && UIViewManager.Instance.GetLayer(LayerTypeEnum.UISystem).IsEmpty)
            {
                GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
                if (module != null)
                {
                    // FunctionIconView is tried first, and RightTopView only if that chose
                    // nothing. The result decides nothing further, because the recovery block
                    // below depends on currentTriggeredTriggerVO, not on this flag.
                    bool isTrigggerGuide = module.onTriggerGuide(NoviceGuideTriggerType.OpenUI, (int)UIViewID.FunctionIconView, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                    if (!isTrigggerGuide)
                    {
                        isTrigggerGuide = module.onTriggerGuide(NoviceGuideTriggerType.OpenUI, (int)UIViewID.RightTopView, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                    }

                    //如果有遗留下来且重连可继续的引导，则继续下去

                    if (module.currentTriggeredTriggerVO != null && module.currentTriggeredTriggerVO.IsReconnectContine)
                    {
                        // Recovery for a guide marked IsReconnectContine. It replays, in this
                        // order: icon visibility, level checks, distance and health checks, the
                        // TriggerShiLiToMainTaskGroupGuide and SetSpecialGuide(0) candidates, a
                        // completion trigger with the last completed main task, the task-bar click
                        // check, the joystick check and the naming-group cleanup. Several of these
                        // assign currentFrameLogicVO directly, so a later one overwrites an
                        // earlier choice before Update sees it.
                        GameNoviceGuideModule.CheckFunctionIconGuide(true);
                        module.OnTriggerLevelGuide(null);
                        module.RunInDistanceGuide();
                        module.RunRoleLifeGuide();
                        //进场景触发一次世界之主进来的引导
                        module.TriggerShiLiToMainTaskGroupGuide();
                        module.SetSpecialGuide(0);
                        //触发一次任务完成的引导
                        DefaultEventObject defaultEventObj = new DefaultEventObject();
                        // Param[0] must be a boxed int, because OnMainLineTaskComplete unboxes it
                        // with a direct cast.
                        defaultEventObj.Param = new object[] { Global.Data.roleData.CompletedMainTaskID };
                        module.OnMainLineTaskComplete(defaultEventObj);
                        module.XXXOnClickRunTask();
                        OnTriggerJoystickUIEvent();
                        EnterNameTaskCheckGuide();
                        return;
                    }

                }
            }
        }

        /// <summary>
        /// 进入副本时检测引导
        /// </summary>
        /// <param name="fubenId"></param>
        static public void EnterFuBenCheckGuide(int fubenId)
        {
            GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            if (module != null)
            {
                // EnterFuBen triggers are tried against both joystick view ids, and the first one
                // that chooses a candidate ends the method. Release-skill distance watching is
                // armed from CheckIsTriggerReleaseSkillLogic only when neither view matched.
                int[] globalDatas = new int[] { (int)UIViewID.Joystick, (int)UIViewID.JoystickView, };
                for (int i = 0; i < globalDatas.Length; i++)
                {
                    bool isTrigg = module.onTriggerGuide(NoviceGuideTriggerType.EnterFuBen, globalDatas[i], Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID, fubenId);
                    if (isTrigg)
                    {
                        return;
                    }
                }
                //进入配置了此fubenId的，准备释放技能引导
                module.IsStartRunInDistance = module.CheckIsTriggerReleaseSkillLogic(fubenId);
            }
        }
        #endregion;
        /// <summary>
        /// 取名任务触发的引导关闭（用于第一次玩游戏，步骤二，输入名字后确定不能再触发界面引导了）
        /// </summary>
        static public void EnterNameTaskCheckGuide()
        {
            GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            if (module != null)
            {
                // Drops group NAME_TASK_GROUP_ID from memory (a loop group only has its flags
                // reset) and from the saved running-guide string. Nothing is reported to the
                // server.
                module.RemoveGroupFromVO(NAME_TASK_GROUP_ID);
                module.RemoveGuideIdToRms(NAME_TASK_GROUP_ID);
            }
        }

        #region 待规范
        /// <summary>
        /// 检测右上角图标是否显示
        /// </summary>
        /// <param name="functionIconIsVisible"></param>
        static public void CheckFunctionIconGuide(bool functionIconIsVisible)
        {
            GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            if (module != null)
            {
                // Cached for Update, which throws away any pending candidate for which
                // IsFunctionIconGuide is true while this flag is false.
                module.functionIconIsVisible = functionIconIsVisible;
            }
        }
        #endregion;



        /// <summary>
        /// 完成主线任务时调用
        /// </summary>
        /// <param name="eventObj"></param>
        public void OnMainLineTaskComplete(EventObject eventObj)
        {
            if (eventObj == null)
            {
                return;
            }
            DefaultEventObject defaultEventObject = eventObj as DefaultEventObject;
            if (defaultEventObject == null)
            {
                return;
            }
            if (defaultEventObject.Param == null || defaultEventObject.Param.Length == 0)
            {
                return;
            }
            // Direct unboxing cast: the event must carry the completed task id as an int,
            // otherwise this throws.
            int completetMainTaskId = (int)defaultEventObject.Param[0];

            //=======主线任务完成  删除 对应配置了 轻点完成删除配置 的指引
            OnTaskCompCheckDelData(completetMainTaskId);

            // When the held main-line guide belongs to the task just completed, its whole group is
            // done. The window closes, the group is reported with its skip flag, and it is removed
            // from memory and from the saved string; only then is the held reference cleared.
            if (currentTriggerMainLineTaskGuideVo != null)
            {
                if (completetMainTaskId == currentTriggerMainLineTaskGuideVo.MainLineTask)
                {

                    DebugLog("重要事件节点   完的主线任务正是 当前引导的任务 引导ID:" + currentTriggerMainLineTaskGuideVo + " 任务ID:" + completetMainTaskId);
                    // The window is closed before the group is reported and removed, so no window
                    // is left showing a VO that has been dropped from memory.
                    UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                    //发送一条协议，给服务器，表示一组引导已经做完了
                    SendGroupIdToServer(currentTriggerMainLineTaskGuideVo.GroupID, currentTriggerMainLineTaskGuideVo.IsHaveSkip);
                    RemoveGroupFromVO(currentTriggerMainLineTaskGuideVo.GroupID);
                    RemoveGuideIdToRms(currentTriggerMainLineTaskGuideVo.GroupID);
                    currentTriggerMainLineTaskGuideVo = null;
                }
            }

            // Also reached right after the block above clears the held guide, so finishing the
            // guided task at once looks for a follow-up MainTaskComplete guide. A held guide for a
            // different task blocks this search entirely.
            if (currentTriggerMainLineTaskGuideVo == null)
            {

                DebugLog("触发主线任务完成时  completetMainTaskId： " + completetMainTaskId);

                // Open HUD, HUD-menu and system views are tried in that order, and the first view
                // that yields a candidate stops the search. If none does, the trigger is tried
                // once more with -1 as the view.
                List<UIView> views = GetOpenedViewByLayerGuide();
                for (int i = 0; i < views.Count; i++)
                {
                    bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.MainTaskComplete, views[i].ViewID, Global.Data.roleData.CurrentMainTaskID, completetMainTaskId);
                    if (isTrigg)
                    {
                        return;
                    }
                }

                //执行到这里的话,说明此时没有打开任何界面。
                if (onTriggerGuide(NoviceGuideTriggerType.MainTaskComplete, -1, Global.Data.roleData.CurrentMainTaskID, completetMainTaskId))
                {

                    DebugLog("触发支线任务完成   此时没打开界面，先保存下任务ID CompletetBranchTaskId =  " + completetMainTaskId);
                }
            }
        }

        /// <summary>
        /// 真摇杆 开始按下时 中断引导显示
        /// EventType.RealJoyStickPressDown
        /// </summary>
        /// <param name="eventObj"></param>
        public void OnRealJoyStickPressDown(EventObject eventObj)
        {
            // There is nothing to react to before initConfig has built the list or once every
            // guide has been used up.
            if (nextAllGuideVoList == null || nextAllGuideVoList.Count <= 0)
            {
                return;
            }
            //对话框打开时，不隐藏引导。因为打副本时总是弹出对话框，如果打副本时玩家想移动摇杆，这里会把引导隐藏掉
            if (!UIViewManager.Instance.GetLayer(LayerTypeEnum.Dialog).IsEmpty)
            {
                return;
            }
            // Acts only while a main-line guide is held and shows it again if the task bar is
            // visible. This handler is also registered for ClickScreenCancelAutoFindRoad, so
            // tapping the screen to cancel path-finding behaves the same as pressing the joystick.
            RunMainLineTaskCancelAutoFindRoad();

        }

        /// <summary>
        /// 当真摇杆按下时，检测其他引导信息打开摇杆引导
        /// </summary>
        /// <param name="eventObj"></param>
        public void RunRealJoyStickGuide(EventObject eventObj)
        {
            // The shown guide is read through the callback stored in
            // getCurrentShowGuideVoFunction; a null result ends the method.
            GameNoviceGuideVO showCurrentVo = Global.SafeRunFunction(getCurrentShowGuideVoFunction);
            if (showCurrentVo == null)
            {
                return;
            }
            // Only a guide that points at JoystickView reacts. The fake joystick is forced to full
            // render, the guide window closes, and the next step of the same group becomes the
            // distance-watched guide.
            if (showCurrentVo.UIViewID == (int)UIViewID.JoystickView)
            {
                RealJoystickView realView = UIViewManager.Instance.GetView((int)UIViewID.JoystickView, true) as RealJoystickView;
                if (realView != null)
                {
                    //按下真摇杆 强制 显示假摇杆
                    realView.SetViewRender(1.0f);
                }

                //如果引导界面已经打开，则关闭界面
                UIView guideView = UIViewManager.Instance.GetView((int)UIViewID.NoviceGuide, true);
                if (guideView != null)
                {
                    var guideUIView = guideView as GameNoviceGuideUIView;
                    if (guideUIView != null)
                    {
                        // Resetting IsTrigged puts this step back among its group's untriggered
                        // steps, so isCanTrigger holds back later steps of the group until this
                        // one triggers again.
                        showCurrentVo.IsTrigged = false;
                        //由于主界面以下UI不处理界面关闭消息,所以移除不显示
                        UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                        currentTriggeredTriggerVO = null;
                        currentTriggerSkillVO = null;
                    }
                }
                // The next linked step is armed, not the shown one. A last step (no NextGuideVO)
                // leaves distance watching off.
                DistanceGameNoviceGuideVO = showCurrentVo.NextGuideVO;
                if (DistanceGameNoviceGuideVO == null)
                {
                    return;
                }

                //开始检测距离的开关
                IsStartRunInDistance = true;

                // Condition1 of the next step is read as two comma-separated numbers; see
                // mGetDistanceConfig for what happens with input that has no comma.
                mGetDistanceConfig(DistanceGameNoviceGuideVO.Condition1);
            }
        }

        /// <summary>
        /// 检测当前引导，看是否有距离上的引导
        /// </summary>
        public void RunInDistanceGuide()
        {
            // Called every frame from Update and once from ReconnectCheckGuide. It works only
            // while IsStartRunInDistance is on and both the target guide and a parsed two-entry
            // condition exist.
            if (IsStartRunInDistance)
            {
                if (DistanceGameNoviceGuideVO == null)
                {
                    return;
                }
                if (mEnemy_dis == null || mEnemy_dis.Length < 2)
                {
                    return;
                }
                // The first monster with the configured ExtensionID whose sprite exists and lies
                // within mEnemy_dis[1] wins. Example: with mEnemy_dis = {3001, 5}, a monster of
                // extension 3001 at distance 4 makes the guide the frame candidate; at distance 6
                // nothing happens this frame and the check repeats next frame.
                foreach (var info in Global.Data.SystemMonsters)
                {
                    if (info.Value.ExtensionID != mEnemy_dis[0])
                    {
                        continue;
                    }
                    // Monsters whose sprite ObjectsManager cannot find are skipped, and the scan
                    // goes on to the next monster.
                    GSprite thatActor = ObjectsManager.FindSprite(info.Value.RoleID);
                    if (thatActor != null)
                    {
                        // Distance between the leader's Coordinate and the monster's Coordinate,
                        // converted to int before it is compared with the configured range.
                        int range = (int)AldaRix.Grid.MovingUtils.GetTwoPointDistance(GameInstance.Game.GameScene.Leader.Coordinate, thatActor.Coordinate);
                        DebugLog("正在检测距离  range ：" + range + "  策划配置距离  " + mEnemy_dis[1] + "当前引导ID： " + DistanceGameNoviceGuideVO.ID);
                        if (range <= mEnemy_dis[1])
                        {

                            currentFrameLogicVO = DistanceGameNoviceGuideVO;
                            IsStartRunInDistance = false; //如果条件满足，这里赋值false，暂时停止检测，等武器技能被释放以后再开启
                            InDistance = true;
                            // With the condition nulled, later calls return at the length check
                            // until a new condition is parsed, and IsStartRunInDistance has
                            // already been switched off above.
                            mEnemy_dis = null;
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 距离的引导，Condition1的条件检测
        /// </summary>
        public void mGetDistanceConfig(string mCondition)
        {
            // Splits on commas and keeps only the first two parts, each converted with
            // LibExt.SafeToInt32. Example: "3001,5,9" gives {3001, 5}. A string without a comma
            // leaves mEnemy_dis unchanged, so a caller that nulled it first leaves distance
            // watching inactive.
            string[] strs = mCondition.Split(',');
            if (strs.Length > 1)
            {
                mEnemy_dis = new int[2] { LibExt.SafeToInt32(strs[0]), LibExt.SafeToInt32(strs[1]) };
            }
        }
        /// <summary>
        /// 检测当前引导，看是否有血量条控制引导
        /// </summary>
        public void RunRoleLifeGuide()
        {
            // Needs mIsStartRunRoleLife and a target guide; CheckLevelIsTriggerRoleLife arms both,
            // and Update calls this every frame.
            if (!mIsStartRunRoleLife || RoleLifeGameNoviceGuideVO == null) { return; }
            // The cast to double before dividing avoids integer division. LifeV 450 and MaxLifeV
            // 1000 give 0.45, which meets a configured 0.5 (from "50").
            double mCurrentLife = (double)Global.Data.roleData.LifeV / Global.Data.roleData.MaxLifeV;
            DebugLog("正在检测血量  当前血量 ：" + mCurrentLife + "  策划配置血量  " + mRoleLifeConfig + "   当前引导ID： " + RoleLifeGameNoviceGuideVO.ID);
            // Fires once: the flag and the threshold are cleared, so the same guide is not chosen
            // again on every following frame.
            if (mCurrentLife <= mRoleLifeConfig)
            {
                currentFrameLogicVO = RoleLifeGameNoviceGuideVO;
                mIsStartRunRoleLife = false;
                mRoleLifeConfig = 0;
            }
        }
        /// <summary>
        /// 主角血量控制引导，Condition2的条件检测
        /// </summary>
        public float mGetRoleLifeConfig(string mCondition)
        {
            // Treats the condition as a percentage: "30" gives 0.3. Anything float.TryParse
            // rejects gives 0, which only a health fraction of 0 or below can meet.
            float mRolesLife = 0;
            float mLife;
            if (float.TryParse(mCondition, out mLife))
            {
                mRolesLife = mLife / 100;
            }
            return mRolesLife;
        }
        #region 待优化
        /// <summary>
        /// 触发一次药品不够
        /// </summary>
        public void TriggerAutoBuyMedicine()
        {
            // Only records the custom event id for later onTriggerGuide calls.
            // CloseTriggerAutoBuyMedicine, or the last step of group AUTO_BUY_MEDICINE_GROUP_ID in
            // RunNextGuideVo, sets it back to None.
            currentEventId = GuideCustomTriggerEventID.NeedAutoBuyMedicine;
        }

        /// <summary>
        /// 关闭药品不够
        /// </summary>
        public void CloseTriggerAutoBuyMedicine()
        {
            // Does nothing unless the auto-buy event is the active one. Otherwise it resets the
            // event and closes the window only when the shown guide belongs to group
            // AUTO_BUY_MEDICINE_GROUP_ID, leaving guides of other groups on screen.
            if(currentEventId != GuideCustomTriggerEventID.NeedAutoBuyMedicine)
            {
                return;
            }
            currentEventId = GuideCustomTriggerEventID.None;
            UIView guideView = UIViewManager.Instance.GetView((int)UIViewID.NoviceGuide, true);
            if (guideView != null)
            {
                var guideUIView = guideView as GameNoviceGuideUIView;
                if (guideUIView != null)
                {
                    GameNoviceGuideVO showVo = guideUIView.GetCurrentShowGuideVo();
                    if (showVo != null && showVo.GroupID == AUTO_BUY_MEDICINE_GROUP_ID)
                    {
                        DebugLog("当前触发的引导是 showVo.id:" + showVo.ID + " 由于任务已经做完了，所以关闭引导");
                        showVo.IsTrigged = false;
                        //由于主界面以下UI不处理界面关闭消息,所以移除不显示
                        UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                        currentTriggeredTriggerVO = null;
                        currentTriggerSkillVO = null;
                    }
                }
            }
        }

        /// <summary>
        /// 只检测，不进行任何打开/关闭动作
        /// </summary>
        /// <param name="index"></param>
        public void SetSpecialGuide(int index)
        {
            // An index outside GroupId_Special is ignored; with the single entry listed above,
            // only index 0 passes.
            if (!(index < GroupId_Special.Count))
                return;
            if (nextAllGroupVo == null)
            {
                return;
            }

            //检测特殊引导组并获取其步骤1的VO
            List<GameNoviceGuideVO> guideList;
            // Step 1 of the special group becomes the frame candidate only while the group is
            // still in nextAllGroupVo, that is, not finished or filtered out. It overwrites any
            // candidate already chosen.
            if (nextAllGroupVo.TryGetValue(GroupId_Special[index], out guideList))
            {
                currentFrameLogicVO = GameNoviceGuideVO.GeNoviceGuideVOByGroupId(GroupId_Special[index], 1);
            }
        }

        /// <summary>
        /// 只检测，不进行任何打开/关闭动作
        /// </summary>
        public void TriggerShiLiToMainTaskGroupGuide()
        {

            // The custom event id is set every time, but step 1 of group
            // SHI_LI_CHANGE_TO_MAIN_TASK_GROUP_ID becomes the candidate only when no system UI is
            // open. Update shows it later.
            currentEventId = GuideCustomTriggerEventID.ShiLiTaskToMainTask;
            //需要检测，当前界面没打开
            if (UIViewManager.Instance.GetLayer(LayerTypeEnum.UISystem).IsEmpty)
            {
                currentFrameLogicVO = GameNoviceGuideVO.GeNoviceGuideVOByGroupId(SHI_LI_CHANGE_TO_MAIN_TASK_GROUP_ID, 1);
            }

        }

        /// <summary>
        /// 关闭从触发世界之主到主线任务的函数
        /// </summary>
        public void CloseTriggerShiLiToMainTaskGroupGuide()
        {
            // Mirror of CloseTriggerAutoBuyMedicine for group SHI_LI_CHANGE_TO_MAIN_TASK_GROUP_ID:
            // it acts only when that event is active and closes only a guide of that group.
            if (currentEventId != GuideCustomTriggerEventID.ShiLiTaskToMainTask)
            {
                return;
            }
            currentEventId = GuideCustomTriggerEventID.None;
            UIView guideView = UIViewManager.Instance.GetView((int)UIViewID.NoviceGuide, true);
            if (guideView != null)
            {
                var guideUIView = guideView as GameNoviceGuideUIView;
                if (guideUIView != null)
                {
                    GameNoviceGuideVO showVo = guideUIView.GetCurrentShowGuideVo();
                    if (showVo != null && showVo.GroupID == SHI_LI_CHANGE_TO_MAIN_TASK_GROUP_ID)
                    {
                        DebugLog("当前触发的引导是 showVo.id:" + showVo.ID + " 由于任务已经做完了，所以关闭引导");
                        showVo.IsTrigged = false;
                        //由于主界面以下UI不处理界面关闭消息,所以移除不显示
                        UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                        currentTriggeredTriggerVO = null;
                        currentTriggerSkillVO = null;
                    }
                }
            }
        }

        /// <summary>
        /// 如果触发的是主线任务类型的引导，则隐藏引导
        /// </summary>
        public void RunMainLineTaskAutoFindRoad()
        {
            // Hides rather than closes. The main-line guide stays held, so
            // RunMainLineTaskCancelAutoFindRoad, OnAfterCloseView, OnUIViewVisibleAction or
            // DebugMainTaskBug can show it again.
            if (currentTriggerMainLineTaskGuideVo == null)
            {
                return;
            }
            DebugLog("当前已经触发了主线任务引导，玩家很听话，点击了自动寻路，[隐藏主线任务引导] 会调用此方法  ", true);
            GameNoviceGuideUIView.SetVisible(false);
        }

        /// <summary>
        /// 玩家操作摇杆，所以取消自动寻路 
        /// </summary>
        public void RunMainLineTaskCancelAutoFindRoad()
        {
            if (currentTriggerMainLineTaskGuideVo == null)
            {
                return;
            }
            // The held guide is shown again only while the task bar exists, is visible and is a
            // TaskUIView; SetVisible's result only decides whether the log line is written.
            UIView taskView = UIViewManager.Instance.GetView(UIViewID.TaskMiniBox);
            if (taskView != null && taskView.IsVisible)
            {

                var taskUIView = taskView as TaskUIView;
                if (taskUIView != null)
                {
                    //主界面底层UI是主界面时。 只在主界面上时才显示任务引导。其他界面上时。不显示。
                    if (GameNoviceGuideUIView.SetVisible(true))
                    {
                        DebugLog("当前已经触发了主线任务引导，玩家操作摇杆或按键盘方向键了，调用此处（在主界面） [显示主线任务引导] 当前正要做的主线任务:" + Global.Data.roleData.CurrentMainTaskID, true);
                    }
                }
            }
        }
        /// <summary>
        /// 当强制引导自动运行完毕后
        /// </summary>
        public void RunNextGuideVo(GameNoviceGuideVO currentGuideVo)
        {
            if (currentGuideVo == null)
            {
                return;
            }
            // Pending trigger ids are cleared according to TouchType1, so OnAfterCloseView no
            // longer retries with them. Value 11 clears the new-task id of the task in Condition1
            // (TaskClass 0 clears NewMaintaskId, any other class clears NewNotMaintaskId). Value 4
            // clears CompletetMainTaskId, 10 clears CompletetBranchTaskId and 13 clears
            // CurOpenedSystemID.
            if (currentGuideVo.TouchType1 == 11)
            {
                TaskVO info = FlatBufferVO<TaskVO>.Instance.GetData(LibExt.SafeToInt32(currentGuideVo.Condition1));
                if (info != null)
                {
                    if (info.TaskClass == 0)
                    {
                        NewMaintaskId = 0;
                    }
                    else
                    {
                        NewNotMaintaskId = 0;
                    }
                }
            }
            if (currentGuideVo.TouchType1 == 4)
            {
                CompletetMainTaskId = 0;
            }
            if (currentGuideVo.TouchType1 == 10)
            {
                CompletetBranchTaskId = 0;
            }
            if (currentGuideVo.TouchType1 == 13)
            {
                CurOpenedSystemID = 0;
            }
            // The current step's window is closed before deciding what comes next, on both the
            // last-step path and the next-step path.
            UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
            // No linked next step means this was the group's last step, so the whole group is
            // finished.
            if (currentGuideVo.NextGuideVO == null)
            {

                //发送一条协议，给服务器，表示一组引导已经做完了
                SendGroupIdToServer(currentGuideVo.GroupID, currentGuideVo.IsHaveSkip);

                // Removal comes after the server report and before the finish panel.
                // RemoveGroupFromVO also clears currentTriggeredTriggerVO and
                // currentTriggerSkillVO and rebuilds the indexes for the remaining groups.
                RemoveGroupFromVO(currentGuideVo.GroupID);
                RemoveGuideIdToRms(currentGuideVo.GroupID);
                //只有含有引导步骤3的最后一条引导，才播到完成界面，而且一组引导只能只播一次
                if (currentGuideVo.FirstVOInGroup != null && currentGuideVo.FirstVOInGroup.IsHaveSkip)
                {
                    // The finish panel (mode 2) is shown for the VO just finished. FirstVOInGroup
                    // is assigned only during the first UpdateBasicData run, so a VO without it
                    // never reaches this panel.
                    ShowFinishUI(currentGuideVo);
                }
                //强制引导全部播完时。告诉C#层可以自动使用物品了。
                if (currentGuideVo.GuideType != 1)
                {
                    // Set for any last step whose GuideType is not 1.
                    GameInstance.LocalData.ForceGuideIsRunFinish = true;
                }
                //自动购买加血药的检测
                if (currentGuideVo.GroupID == SHI_LI_CHANGE_TO_MAIN_TASK_GROUP_ID || currentGuideVo.GroupID == AUTO_BUY_MEDICINE_GROUP_ID)
                {
                    // Finishing either of these two groups ends the matching custom event, so it
                    // is no longer passed to later triggers.
                    currentEventId = GuideCustomTriggerEventID.None;
                }
                return;
            }
            // The next step is shown after a 0.2 second delay, inside a callback that captures
            // currentGuideVo.
            UIHelper.DelayInvoke(0.2f, delegate(object sender, EventArgs e) 
            {
                DebugLog("---RunNextGuideVo currentGuideVo:" + currentGuideVo.ID);
                //检测下一条引导数据并打开引导界面
                GameNoviceGuideVO nextGuideVO = currentGuideVo.NextGuideVO;
                DebugLog("================================");
                DebugLog("触发一条新引导(点击当前引导的聚焦目标按钮时自动触发下一步引导)调用此处。   新引导ID:" + nextGuideVO.ID);
                // setTrigger marks the next step triggered, marks earlier steps clicked and may
                // hold it as the main-line guide, all before its window opens.
                setTrigger(nextGuideVO);
                // Same display rule as Update: step 1 of a group with IsHaveSkip opens in mode 0;
                // every other step is first saved to the running-guide string and then opens in
                // mode 1.
                if (nextGuideVO.IsHaveSkip && nextGuideVO.Step == 1)
                {
                    //1步骤的，播箭头引导面板
                    UIViewManager.Instance.OpenWindow(UIViewID.NoviceGuide, true, new object[] { nextGuideVO, 0 });
                }
                else
                {
                    //2步骤,则保存一下，万一这时突然退出。则2步骤也算是执行了
                    SaveGuideIdToRms(nextGuideVO);
                    //3 播文字箭头引导
                    UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                    UIViewManager.Instance.OpenWindow(UIViewID.NoviceGuide, true, new object[] { nextGuideVO, 1 });
                }
            },false);
        }


        /// <summary>
        /// 判断是否不处理此界面
        /// </summary>
        /// <param name="uiViewId"></param>
        /// <returns></returns>
        public bool IsIgnoreGuideByViewId(int uiViewId)
        {
            // Linear lookup in the list InternalOpen loads from the UINotFindGuide config entry.
            return mNoTriggerViewList.Contains(uiViewId);
        }

        /// <summary>
        /// 打开UI之前(弹窗时重要)
        /// </summary>
        /// <param name="uiViewId"></param>
        public void OnBeforeOpenView(int uiViewId, PrevUIViewData prevUIView)
        {
            // Any exception inside this hook is caught and only logged, so it never propagates out
            // of this handler.
            try
            {
                //不处理的界面
                if (IsIgnoreGuideByViewId(uiViewId))
                {
                    return;
                }

                DebugLog("--打开UI之前--OnBeforeOpenView:" + uiViewId);

                //断网时不允许做引导操作
                if (GameInstance.Game.PlayZone.IsShowNetFailedDialog)
                {
                    UIViewConfig uiConfig = UIViewManager.Instance.Factory.GetViewConfig(uiViewId);
                    if (uiConfig != null && uiConfig.layerType == LayerTypeEnum.Dialog)
                    {
                        //如果此时打开的是一个对话框。则关闭当前显示的断网界面
                        UIView viewBugs = UIViewManager.Instance.GetView((int)UIViewID.MessageBoxGuide, true);
                        if (viewBugs != null)
                        {
                            viewBugs.CloseWindow();
                            viewBugs = null;
                        }
                        UIView viewGuid = UIViewManager.Instance.GetView((int)UIViewID.NoviceGuide, true);
                        if (viewGuid != null)
                        {
                            var guideUIView = viewGuid as GameNoviceGuideUIView;
                            if (guideUIView != null)
                            {
                                GameNoviceGuideVO showVo = guideUIView.GetCurrentShowGuideVo();
                                if (showVo != null)
                                {
                                    DebugLog("当前触发的引导是 showVo.id:" + showVo.ID + " 由于网络异常对话框要弹出来了，所以关闭引导");
                                    showVo.IsTrigged = false;
                                    //由于主界面以下UI不处理界面关闭消息,所以移除不显示
                                    UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                                    currentTriggeredTriggerVO = null;
                                    currentTriggerSkillVO = null;
                                }
                                return;
                            }
                        }
                    }
                }

                // A held main-line guide is left in place when other views open; OnAfterOpenView
                // decides whether to hide it.
                if (currentTriggerMainLineTaskGuideVo != null)
                {
                    return;
                }

                UIView view = UIViewManager.Instance.GetView((int)UIViewID.NoviceGuide, true);
                if (view != null)
                {
                    var guideUIView = view as GameNoviceGuideUIView;
                    if (guideUIView != null)
                    {
                        GameNoviceGuideVO showVo = guideUIView.GetCurrentShowGuideVo();
                        // Only GuideType 1 guides are closed before another view opens; guides of
                        // other types stay on screen.
                        if (showVo != null && showVo.GuideType == 1)
                        {
                            // This log line compares with currentTriggeredTriggerVO only when it
                            // is set, so the closing steps below always run.
                            DebugLog("即将打开的UI:" + uiViewId + "=" + uiViewId + " 打开此UI之前有弱引导显示着呢，关掉它  引导id:" + showVo.ID + " groupID:" + showVo.GroupID + " Name:" + showVo.Name + " 当前显示的和当前逻辑触发的是否是同一个:" + (currentTriggeredTriggerVO != null && showVo.ID == currentTriggeredTriggerVO.ID));
                            showVo.IsTrigged = false;
                            //由于主界面以下UI不处理界面关闭消息,所以移除不显示
                            UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                            currentTriggeredTriggerVO = null;
                            currentTriggerSkillVO = null;
                        }



                    }
                }
            }
            catch
            {
                DebugLog("OnBeforeOpenView error");
            }
        }
        /// <summary>
        /// 打开UI之后(弹窗时重要)
        /// </summary>
        /// <param name="viewId"></param>
        public void OnAfterOpenView(int viewId)
        {
            //主界面以下的所有UI都不处理引导类型
            if (IsIgnoreGuideByViewId(viewId))
            {
                return;
            }
            DebugLog("--UI打开之后--OnAfterOpenView:" + viewId);

            //只要是底层UI逻辑中(不能操控角色UI,例如工会相关界面等等)。都需要关闭引导界面,其他逻辑中的UI可以操控角色
            // 在这里很难区分 因为打开界面有tween的效果  UI我一开始就是显示的 关闭UI要监听tween效果
            // 引导界面在这个界面打开的时间段里会来这里检查有没要触发的下一个引导 导致关闭不了
            if (currentTriggerMainLineTaskGuideVo != null)
            {
                // With a main-line guide held, a dialog opened over the bare main screen (no
                // system UI) hides it. Dialogs opened over a system UI change nothing here.
                UIViewConfig uiConfig = UIViewManager.Instance.Factory.GetViewConfig(viewId);
                if (uiConfig != null && uiConfig.layerType == LayerTypeEnum.Dialog)
                {
                    //只有主界面上的时候才在对话框UI打开时，隐藏主线任务引导。在其他地方打开。不需要隐藏。无任何效果。
                    if (UIViewManager.Instance.GetLayer(LayerTypeEnum.UISystem).IsEmpty)
                    {
                        var uiView = UIViewManager.Instance.GetView(UIViewID.NoviceGuide) as GameNoviceGuideUIView;
                        if (uiView != null && uiView.GetCurrentShowGuideVo() != null)
                        {
                            DebugLog("OnAfterOpenView 设置隐藏 " + uiView.GetCurrentShowGuideVo().ID);
                        }
                        else
                        {
                            DebugLog("OnAfterOpenView 设置隐藏");
                        }
                        GameNoviceGuideUIView.SetVisible(false);
                    }
                }
            }
            else
            {
                //完成支线任务时调用此处
                if (CompletetBranchTaskId > 0)
                {
                    // A branch-task completion stored earlier, when no view could show its guide,
                    // is tried again against the view that has just opened.
                    if (onTriggerGuide(NoviceGuideTriggerType.BranchTaskComplete, viewId, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID, -1, -1, CompletetBranchTaskId))
                    {
                        return;
                    }
                }
                // A guide in the middle of its group (one with a next step) blocks new OpenUI
                // triggers, so the group is not interrupted by another guide.
                if (currentTriggeredTriggerVO != null)
                {
                    if (currentTriggeredTriggerVO.NextGuideVO != null)
                    {
                        return;
                    }
                }

                DebugLog("底层UI打开时，调用此处,接下来要检测是否有引导要触发了 viewId:" + viewId + "=" + viewId, true);
                //只要有新的界面打开，则强制刷新引导状态
                bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.OpenUI, viewId, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID,-1, GameInstance.LocalData.OpenActivityTipsActivityId);
                // Nothing matched this view. A candidate chosen earlier is dropped when the opened
                // view is a full-screen system UI (unless the candidate targets ItemTipsView) or a
                // dialog, so Update does not show it over them.
                if (!isTrigg)
                {
                    //如果当前打开的是系统界面
                    UIViewConfig uiConfig = UIViewManager.Instance.Factory.GetViewConfig(viewId);
                    if (uiConfig != null)
                    {
                        if (uiConfig.layerType == LayerTypeEnum.UISystem)
                        {
                            if (currentFrameLogicVO != null && currentFrameLogicVO.UIViewID != (int)UIViewID.ItemTipsView)
                            {

                                DebugLog("6666666666666666恭喜!!!当前打开了一个全屏的UI(但是此全屏UI没有触发引导) 但是打开此全屏UI之前(已经触发了一个引导),于是关闭之前触发的逻辑帧引导  关闭的引导ID:" + currentFrameLogicVO.ID);
                                currentFrameLogicVO = null;
                            }
                        }
                        else if (uiConfig.layerType == LayerTypeEnum.Dialog)
                        {
                            if (currentFrameLogicVO != null)
                            {
                                DebugLog("6666666666666666恭喜!!!当前打开了一个对话框的UI(但是此对话框UI没有触发引导) 但是打开此对话框UI之前(已经触发了一个引导),于是关闭之前触发的逻辑帧引导  关闭的引导ID:" + currentFrameLogicVO.ID);
                                currentFrameLogicVO = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取当前界面的UI列表，用于引导检测
        /// </summary>
        /// <returns></returns>
        public List<UIView> GetOpenedViewByLayerGuide()
        {
            // Concatenates the open views of the GameHUD, GameHUDMenu and UISystem layers in that
            // order; dialogs are never included. Callers walk this list and stop at the first view
            // that yields a candidate, so HUD views are tried first.
            List<UIView> hudLayer = UIViewManager.Instance.GetOpenedViewByLayer(LayerTypeEnum.GameHUD);
            List<UIView> hudMenuLayer = UIViewManager.Instance.GetOpenedViewByLayer(LayerTypeEnum.GameHUDMenu);
            List<UIView> uiSystemLayer = UIViewManager.Instance.GetOpenedViewByLayer(LayerTypeEnum.UISystem);
            List<UIView> uiList = new List<UIView>();
            uiList.AddRange(hudLayer);
            uiList.AddRange(hudMenuLayer);
            uiList.AddRange(uiSystemLayer);
            return uiList;
        }
        /// <summary>
        /// 当UI被关闭之后
        /// </summary>
        /// <param name="viewId"></param>
        public void OnAfterCloseView(int viewId)
        {
            //系统从主界面进入的界面不处理
            if (viewId == (int)UIViewID.SystemTopUIView || viewId == (int)UIViewID.ShortKeyUIView)
            {
                return;
            }

            //主界面以下的所有UI都不处理引导类型
            if (IsIgnoreGuideByViewId(viewId))
            {
                return;
            }

            DebugLog("--UI关闭之后--OnAfterCloseView:" + viewId);

            // In the ShiJieZhiZhu map mode, every close that passes the ignore checks also closes
            // the guide window before the checks below.
            if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ShiJieZhiZhu)
            {
                UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
            }

            // With a main-line guide held, it is shown again only when the closed view was a
            // dialog and both the dialog and system layers are now empty; closing either
            // ZhanLiChangeTips view never shows it.
            if (currentTriggerMainLineTaskGuideVo != null)
            {
                UIViewConfig uiConfig = UIViewManager.Instance.Factory.GetViewConfig(viewId);
                if (uiConfig != null && uiConfig.layerType == LayerTypeEnum.Dialog)
                {
                    //如果关闭最后一个对话框时，两个层级也空了则重新显示主线任务引导
                    if (UIViewManager.Instance.GetLayer(LayerTypeEnum.Dialog).IsEmpty && UIViewManager.Instance.GetLayer(LayerTypeEnum.UISystem).IsEmpty)
                    {
                        //任务和聊天关闭了，不处理。即不能导致箭头显示。
                        if (viewId != (int)UIViewID.ZhanLiChangeTips && viewId != (int)UIViewID.ZhanLiChangeTips_Pet)
                        {
                            //主界面底层UI是主界面时。 只在主界面上时才显示任务引导。其他界面上时。不显示。
                            GameNoviceGuideUIView.SetVisible(true);
                        }
                    }
                }
            }
            else
            {
                // GameNoviceGuideUIView.CheckIsHaveExceptionNoCloseGuide runs first with the
                // closed view id. The checks below follow a fixed priority and each returns on the
                // first candidate: the TaskWuChangYuanZhu re-check, pending branch completion, new
                // main task, new other task, completed main task, opened system, then the rules
                // for specific views or for dialogs.
                GameNoviceGuideUIView.CheckIsHaveExceptionNoCloseGuide(viewId);

                //关闭 无偿援助界面 时，如果提交任务的话，直接显示完成任务的引导
                if (viewId == (int)UIViewID.TaskWuChangYuanZhu)
                {
                    // Closing TaskWuChangYuanZhu retries OpenUI on every open HUD and system view
                    // and returns on the first candidate.
                    List<UIView> viewList = GetOpenedViewByLayerGuide();
                    for (int i = 0; i < viewList.Count; i++)
                    {
                        bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.OpenUI,viewList[i].ViewID, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                        if (isTrigg)
                        {
                            return;
                        }
                    }
                }

                if (CompletetBranchTaskId > 0)
                {
                    //完成支线任务时调用此处
                    List<UIView> viewList = GetOpenedViewByLayerGuide();
                    for (int i = 0; i < viewList.Count; i++)
                    {
                        bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.BranchTaskComplete, viewList[i].ViewID, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID, -1, -1, CompletetBranchTaskId);
                        if (isTrigg)
                        {
                            return;
                        }
                    }
                }
                // New main-task and non-main-task ids are tried separately against each open view,
                // main first; both stay stored until RunNextGuideVo clears them.
                if (NewMaintaskId > 0)
                {
                    //接到主线任务时调用此处
                    List<UIView> viewList = GetOpenedViewByLayerGuide();
                    for (int i = 0; i < viewList.Count; i++)
                    {
                        bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.AddNewtask, viewList[i].ViewID, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID, -1, -1, -1, NewMaintaskId);
                        if (isTrigg)
                        {
                            return;
                        }
                    }
                }
                if (NewNotMaintaskId > 0)
                {
                    //接到非主线任务时调用此处
                    List<UIView> viewList = GetOpenedViewByLayerGuide();
                    for (int i = 0; i < viewList.Count; i++)
                    {
                        bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.AddNewtask, viewList[i].ViewID, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID, -1, -1, -1, NewNotMaintaskId);
                        if (isTrigg)
                        {
                            return;
                        }
                    }
                }
                //当不是在世界之主场景，且不是副本 任务刚完成
                if (CompletetMainTaskId > 0 && MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.Normal)
                {
                    // Runs only in the Normal map mode. It tries RightTopView with the stored
                    // CompletetMainTaskId in the main-line task slot; RunNextGuideVo clears the
                    // stored id once a TouchType1 4 guide advances.
                    bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.MainTaskComplete, (int)UIViewID.RightTopView, CompletetMainTaskId, Global.Data.roleData.CompletedMainTaskID);
                    if (isTrigg)
                    {
                        return;
                    }
                }
                if (CurOpenedSystemID > 0)
                {
                    //关闭的是系统开启时的界面
                    List<UIView> viewList = GetOpenedViewByLayerGuide();
                    for (int i = 0; i < viewList.Count; i++)
                    {
                        // System-open retries pass 0 for both task slots and the stored system id
                        // in the last slot.
                        bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.SystemOpen, viewList[i].ViewID, 0, 0, -1, -1, -1, -1, -1, CurOpenedSystemID);
                        if (isTrigg)
                        {
                            return;
                        }
                    }
                }
                //由于关闭了背包，宝箱或评分界面后，触发了技能开启的新手引导
                if (viewId == (int)UIViewID.BagMainWin || viewId == (int)UIViewID.ItemShowBoxView
                    || viewId == (int)UIViewID.EvaualteFinishView || viewId == (int)UIViewID.BagWarehouseView
                    || viewId == (int)UIViewID.NpcTeleportView || viewId == (int)UIViewID.NewGetSkillView
                    || viewId == (int)UIViewID.PetShengDiBox || viewId == (int)UIViewID.TipsForgeView
                    || viewId == (int)UIViewID.MarryHussyFindWaterView
                    || viewId == (int)UIViewID.ExchangeItemView
                    || viewId == (int)UIViewID.EraActivity_Challenge || viewId == (int)UIViewID.EraActivity_ZQ || viewId == (int)UIViewID.ShiLiUnlock
                    )
                {

                    // For the listed views, a shown GuideType 1 guide is closed first. Then
                    // FunctionIconView, RightTopView (OpenUI, then MainTaskComplete) and Joystick
                    // are checked in turn, returning on the first candidate. The RightTopView and
                    // Joystick checks also need those views to be visible and of the expected
                    // type.
                    UIView guideView = UIViewManager.Instance.GetView((int)UIViewID.NoviceGuide, true);
                    if (guideView != null)
                    {
                        var guideUIView = guideView as GameNoviceGuideUIView;
                        if (guideUIView != null)
                        {
                            GameNoviceGuideVO showVo = guideUIView.GetCurrentShowGuideVo();
                            if (showVo != null && showVo.GuideType == 1)
                            {
                                DebugLog("关闭从主界面进入的系统界面UI:" + viewId + "=" + viewId + " 关闭此UI之前有弱引导显示着呢，关掉它  引导id:" + showVo.ID + " groupID:" + showVo.GroupID + " Name:" + showVo.Name);
                                showVo.IsTrigged = false;
                                UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                                currentTriggeredTriggerVO = null;
                                currentTriggerSkillVO = null;
                            }
                        }
                    }
                    DebugLog("关闭从主界面进入的系统界面，当前没有引导。检测一下是否有引导要触发");

                    bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.OpenUI, (int)UIViewID.FunctionIconView, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                    if (isTrigg)
                    {
                        return;
                    }

                    UIView rightTopView = UIViewManager.Instance.GetView((int)UIViewID.RightTopView, true);
                    if (rightTopView != null && rightTopView.IsVisible)
                    {
                        var _rightTopView = rightTopView as MainUILeftTopView;
                        if (_rightTopView != null)
                        {
                            isTrigg = onTriggerGuide(NoviceGuideTriggerType.OpenUI, (int)UIViewID.RightTopView, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                            if (isTrigg)
                            {
                                return;
                            }
                            isTrigg = onTriggerGuide(NoviceGuideTriggerType.MainTaskComplete, (int)UIViewID.RightTopView, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                            if (isTrigg)//当关闭转职后的新技能界面时，看是否有 对应的 完成任务的引导捕获
                            {
                                return;
                            }

                        }
                    }

                    //摇杆界面显示出来了。则检测是否可打开下一个引导
                    UIView joystickView = UIViewManager.Instance.GetView((int)UIViewID.Joystick, true);
                    if (joystickView != null && joystickView.IsVisible)
                    {
                        var _joystickView = joystickView as JoystickUIView;
                        if (_joystickView != null)
                        {
                            isTrigg = onTriggerGuide(NoviceGuideTriggerType.OpenUI, (int)UIViewID.Joystick, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                            if (isTrigg)
                            {
                                return;
                            }
                        }
                    }

                }
                else
                {
                    // Any other closed view goes on only when it is a Dialog-layer view whose
                    // config sets DialogCloseIsCanTriggerGuide.
                    var dialogConfig = UIViewManager.Instance.Factory.GetViewConfig(viewId);
                    if (dialogConfig == null)
                    {
                        return;
                    }
                    if (dialogConfig.layerType != LayerTypeEnum.Dialog)
                    {
                        return;
                    }
                    if (!dialogConfig.DialogCloseIsCanTriggerGuide)
                    {
                        return;
                    }

                    // The empty branch carries on, as does a dialog layer whose only open view is
                    // CommonHint; more dialogs, or a single dialog other than CommonHint, end the
                    // method.
                    if (UIViewManager.Instance.GetLayer(LayerTypeEnum.Dialog).IsEmpty)
                    {

                    }
                    else
                    {
                        var layer = UIViewManager.Instance.GetLayer(LayerTypeEnum.Dialog);
                        if (layer.OpenViewSize == 1 && layer.GetView((int)UIViewID.CommonHint, true) != null)
                        {

                        }
                        else
                        {
                            return;
                        }
                    }
                    DebugLog("0 对话框界面关闭了 检测是否要触发引导  对话框的viewId:" + viewId + "=" + viewId);
                    var uisystem = UIViewManager.Instance.GetLayer(LayerTypeEnum.UISystem);
                    // Over the bare main screen, a held main-line guide is shown again, and
                    // otherwise the delayed dialog-close check is scheduled. Over exactly one
                    // visible system UI, an OpenUI trigger is tried for it; with several system
                    // UIs nothing happens.
                    if (uisystem.IsEmpty)
                    {
                        if (currentTriggerMainLineTaskGuideVo != null)
                        {
                            GameNoviceGuideUIView.SetVisible(true);
                        }
                        else
                        {
                            OnDialogUICloseAction(viewId);
                        }
                    }
                    else
                    {
                        List<UIView> views = uisystem.getCurrentVisibleAllUIView();
                        if (views != null && views.Count == 1)
                        {
                            DebugLog("1 关闭的对话框是:" + viewId + "=" + viewId + "  对话框界面关闭时，调用此处（在主界面） 检测一下是否有引导需要触发 最新等级:" + Global.Data.roleData.Level, true);
                            onTriggerGuide(NoviceGuideTriggerType.OpenUI, views[0].ViewID, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 调试自动寻路到某个地方时卡住不动的BUG
        /// </summary>
        public void DebugMainTaskBug()
        {
            // Restarts the 0.4 second check. Any timer still pending is disposed and its Tick
            // detached first, so at most one check is queued at a time.
            if (dispatcherBug != null)
            {
                dispatcherBug.Dispose();
                dispatcherBug.Tick = null;
                dispatcherBug = null;
            }
            dispatcherBug = UIHelper.DelayInvoke(0.4f, delegate(object a, EventArgs b)
            {
                //然后主界面打开的时刻，检测引导开始了，有聚焦出来，然后移动摇杆引导消失(在底层UI)。然后引导移动到了任务栏这里。
                dispatcherBug = null;
                //一段时间内没有进入寻路状态，重新开启引导
                if (!GameInstance.Game.GameScene.Leader.IsAutoFindRoad)
                {
                    UIView view = UIViewManager.Instance.GetView(UIViewID.NoviceGuide, true);
                    if (view == null || view.IsVisible == false)
                    {
                        GameNoviceGuideUIView.SetVisible(true);
                    }
                }
            }, false);
        }
        /// <summary>
        /// 点击任务栏的任务对话框区域时调用
        /// </summary>
        public void XXXOnClickRunTask()
        {
            // Skipped while any guide is triggered or a main-line guide is held.
            if (currentTriggeredTriggerVO != null || currentTriggerMainLineTaskGuideVo != null)
            {
                return;
            }

            UIView taskView = UIViewManager.Instance.GetView(UIViewID.RightTopView, true);
            if (taskView != null && taskView.IsVisible)
            {
                DebugLog("主线任务完成时，调用此处 taskID:" + Global.Data.roleData.CompletedMainTaskID, true);
                //世界之主在主城特殊化
                if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ShiJieZhiZhu)
                {
                    CompletetMainTaskId = Global.Data.roleData.CompletedMainTaskID;
                }
                else
                    onTriggerGuide(NoviceGuideTriggerType.MainTaskComplete, (int)UIViewID.RightTopView, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
            }
        }
        /// <summary>
        /// 当角色等级升级时，检测引导
        /// </summary>
        public void OnTriggerLevelGuide(EventObject obj)
        {
            // The order matters. Groups for which CheckIsDelCurrentVO now holds are dropped first;
            // then the held main-line guide is checked against its level cap; only then are the
            // distance and health watches armed from the remaining Level-trigger VOs. Also
            // registered for TransferEvent, and ReconnectCheckGuide calls it with null; the
            // argument is not read.
            OnLevelUpCheckDelData();

            OnLevelUpCheckData();

            CheckLevelIsTriggerReleaseSkillLogic();

            CheckLevelIsTriggerRoleLife();

            // A held main-line guide, or a group in the middle of its steps, suppresses every
            // level-based trigger below.
            if (currentTriggerMainLineTaskGuideVo != null)
            {
                return;
            }

            if (currentTriggeredTriggerVO != null)
            {
                if (currentTriggeredTriggerVO.NextGuideVO != null)
                {
                    return;
                }
            }


            //有UI打开时尽可能的按照打开顺序进行引导
            //如果下面的层级没有打开。则进行层级为HUD层的UI引导触发检测
            bool isCanDimgDialogAndSystem_HUD = false;
            // Any open dialog or system UI skips the HUD checks and goes straight to the Level
            // trigger with no view (-1).
            if (!UIViewManager.Instance.GetLayer(LayerTypeEnum.Dialog).IsEmpty || !UIViewManager.Instance.GetLayer(LayerTypeEnum.UISystem).IsEmpty)
            {
                //有对话框和系统界面点亮着，不检测HUD层的任何界面
                DebugLog("当前有对话框或系统界面开着呢，HUD层的引导就不检测了", true);
                isCanDimgDialogAndSystem_HUD = true;
            }

            if (!isCanDimgDialogAndSystem_HUD)
            {
                // HUD checks go from broad to specific: every open view from
                // GetOpenedViewByLayerGuide, then FunctionIconView, TaskMiniBox and RightTopView
                // when visible. RightTopView also gets a MainTaskComplete try, and the first
                // candidate returns.
                List<UIView> viewList = GetOpenedViewByLayerGuide();
                for (int i = 0; i < viewList.Count; i++)
                {
                    bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.OpenUI, viewList[i].ViewID, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                    if (isTrigg)
                    {
                        return;
                    }
                }
                //1.图标界面显示时，为了保证等级引导的正常。则需要再次检测是否有等级引导需要单独来触发
                UIView bigMap = UIViewManager.Instance.GetView(UIViewID.FunctionIconView, true);
                if (bigMap != null && bigMap.IsVisible)
                {
                    var temp = bigMap as FunctionIconView;
                    if (temp != null)
                    {
                        DebugLog("等级提升时，调用此处（在主界面） 最新等级:" + Global.Data.roleData.Level, true);
                        bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.OpenUI, (int)UIViewID.FunctionIconView, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                        if (isTrigg)
                        {
                            return;
                        }
                    }
                }
                //2.当有任务栏显示时再次检测任务引导
                UIView taskView = UIViewManager.Instance.GetView(UIViewID.TaskMiniBox, true);
                if (taskView != null && taskView.IsVisible)
                {
                    var temp = taskView as TaskUIView;
                    if (temp != null)
                    {
                        bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.OpenUI, (int)UIViewID.TaskMiniBox, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                        if (isTrigg)
                        {
                            return;
                        }
                    }
                }
                //当场景第一次加载出来。或UI界面一个都没打开时是检测这个类型
                UIView rightTopLayerView = UIViewManager.Instance.GetView(UIViewID.RightTopView, true);
                if (rightTopLayerView != null && rightTopLayerView.IsVisible)
                {
                    var temp = rightTopLayerView as MainUILeftTopView;
                    if (temp != null)
                    {
                        bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.OpenUI, (int)UIViewID.RightTopView, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                        if (isTrigg)
                        {
                            return;
                        }
                        //如果完成了主线任务，当关闭了，围绕主线任务的对话框后，要再次检测此类型引导
                        isTrigg = onTriggerGuide(NoviceGuideTriggerType.MainTaskComplete, (int)UIViewID.RightTopView, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                        if (isTrigg)
                        {
                            return;
                        }
                    }
                }
            }

            // Reached when the HUD checks found nothing or were skipped; -1 means the Level
            // trigger is not tied to any view.
            DebugLog("等级提升时，调用此处(没在主界面) 最新等级:" + Global.Data.roleData.Level, true);
            //在其他UI界面上
            onTriggerGuide(NoviceGuideTriggerType.Level, -1, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);


        }
        /// <summary>
        /// 当底层UI设置UI显示隐藏时调用
        /// </summary>
        /// <param name="viewId"></param>
        /// <param name="isVisible"></param>
        public void OnUIViewVisibleAction(int viewId, bool isVisible)
        {

            //主界面以下的所有UI都不处理引导类型
            if (IsIgnoreGuideByViewId(viewId))
            {
                return;
            }

            //1.设置底层UI的显示到隐藏时。看主线任务引导是否是隐藏时显示出来。如果是，则首先想把这个隐藏掉。
            //规则任何时候这里打开TaskUIView层都隐藏，只在主界面打开时再显示。

            if (currentTriggerMainLineTaskGuideVo != null)
            {
                //任务UIView的显示隐藏控制主线任务引导的显示隐藏
                if (viewId == (int)UIViewID.TaskMiniBox)
                {
                    // With a main-line guide held, only TaskMiniBox visibility matters: showing it
                    // shows the guide again when no dialog is open, and hiding it hides the guide.
                    if (isVisible)
                    {
                        //在主界面时，显示主线任务引导
                        if (UIViewManager.Instance.GetLayer(LayerTypeEnum.Dialog).IsEmpty)
                        {
                            GameNoviceGuideUIView.SetVisible(true);
                        }
                    }
                    else
                    {
                        var uiView = UIViewManager.Instance.GetView(UIViewID.NoviceGuide) as GameNoviceGuideUIView;
                        if (uiView != null && uiView.GetCurrentShowGuideVo() != null)
                        {
                            DebugLog("OnUIViewVisibleAction 设置隐藏 " + uiView.GetCurrentShowGuideVo().ID);
                        }
                        else
                        {
                            DebugLog("OnUIViewVisibleAction 设置隐藏");
                        }
                        GameNoviceGuideUIView.SetVisible(false);
                    }
                }
            }
            else
            {
                //2.其次接下来 ，把 要检测设置界面显示时是否要触发引导的情况 和 当前逻辑触发的引导中 的接下来要触发的 做过滤。

                if (isVisible)
                {
                    // Without a main-line guide, only views becoming visible are checked, and not
                    // while a group is in the middle of its steps.
                    if (currentTriggeredTriggerVO != null)
                    {
                        if (currentTriggeredTriggerVO.NextGuideVO != null)
                        {
                            DebugLog("OnUIViewVisibleAction--return-viewId:" + viewId + " isVisible:" + isVisible + " 当前有引导就不继续向下检测了 guideID:" + currentTriggeredTriggerVO.ID);
                            return;
                        }
                    }

                    DebugLog("0 OnUIViewVisibleAction 底层UI设置为显示时，调用此处 viewId:" + viewId + "=" + viewId, true);

                    UIView guideView = UIViewManager.Instance.GetView((int)UIViewID.NoviceGuide, true);
                    // An existing guide window means a guide is already on screen; this branch
                    // only logs and does not trigger anything.
                    if (guideView != null)
                    {
                        if (viewId != (int)UIViewID.NoviceGuide)
                        {
                            DebugLog("1 OnUIViewVisibleAction--return 当前已经触发引导了（UI正在打开着），就不在继续触发了 本次忽略的引导类型 viewId:" + viewId);
                        }
                    }
                    else
                    {
                        if (!UIViewManager.Instance.GetLayer(LayerTypeEnum.Dialog).IsEmpty || !UIViewManager.Instance.GetLayer(LayerTypeEnum.UISystem).IsEmpty)
                        {
                            //有对话框和系统界面点亮着，不检测HUD层的任何界面
                            return;
                        }

                        //确认进行检测引导判断
                        //具体表现：摇杆界面逻辑为，当真摇杆说放开触发摇杆指向引导。移动摇杆引导会立马消失。但是UI显示上，会一直显示，不可能回收摇杆操作界面。
                        int currentviewId = viewId;
                        // Any view becoming visible on the bare main screen counts as an OpenUI
                        // trigger for that view.
                        bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.OpenUI, currentviewId, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                        if (isTrigg)
                        {
                            // For the Joystick view, a candidate whose GuideWidget is FlyButton is
                            // kept as the skill guide only while the move panel is visible;
                            // otherwise the candidate is dropped. currentFrameLogicVO is set at
                            // this point because a true result from onTriggerGuide always assigns
                            // it.
                            if (viewId == (int)UIViewID.Joystick)
                            {
                                if (currentFrameLogicVO.GuideWidget == "FlyButton")
                                {
                                    //摇杆界面
                                    currentTriggerSkillVO = null;
                                    if (JoystickUIView.MovePanelIsVisiblility())
                                    {
                                        currentTriggerSkillVO = currentFrameLogicVO;
                                    }
                                    else
                                    {
                                        currentFrameLogicVO = null;
                                    }
                                }
                            }
                        }
                        DebugLog("1 OnUIViewVisibleAction----return 上面逻辑为检测是否有引导触发。 调用此处 viewId:" + viewId + "=" + viewId, true);
                    }
                }
            }



        }

        /// <summary>
        /// 当底层UI是对话框时 关闭时触发引导
        /// </summary>
        /// <param name="viewId"></param>
        public void OnDialogUICloseAction(int viewId)
        {
            // Skipped when a guide window exists or a system UI is open. Otherwise a 0.3 second
            // timer replaces any pending one, and the actual check runs after the delay in
            // _onDialogUICloseActionCheckIsTriggerGuide.
            UIView guideView = UIViewManager.Instance.GetView((int)UIViewID.NoviceGuide, true);
            if (guideView != null || !UIViewManager.Instance.GetLayer(LayerTypeEnum.UISystem).IsEmpty)
            {
                //已经打开界面了，就不检测了
                return;
            }
            //强制引导关闭时且没有其他界面打开
            if (dialogUIClosedTimer != null)
            {
                dialogUIClosedTimer.Dispose();
                dialogUIClosedTimer.Tick = null;
                dialogUIClosedTimer = null;
            }
            float time = 0.3f;//被动技能提示关闭后会恢复自动寻路，此寻路会关闭所有界面，为了不影响引导检测，所以延时执行。

            dialogUIClosedTimer = UIHelper.DelayInvoke(time, delegate(object sender, EventArgs e)
            {
                _onDialogUICloseActionCheckIsTriggerGuide(viewId);
            }, false);
        }
        /// <summary>
        /// 已经达到触发下一条引导的最后条件，但是是在定时器内的，所以还是做一次校验数据，如果一切属于没有变化，则打开新的引导
        /// </summary>
        /// <param name="viewId"></param>
        public void _onDialogUICloseActionCheckIsTriggerGuide(int viewId)
        {
            // The guide-window and system-layer conditions are checked again because they may have
            // changed during the delay.
            UIView guideView = UIViewManager.Instance.GetView((int)UIViewID.NoviceGuide, true);
            if (guideView == null && UIViewManager.Instance.GetLayer(LayerTypeEnum.UISystem).IsEmpty)
            {
                //打开界面的过程中可能会有一个过程，需要等待其他UI界面打开时再弹引导
                //but if main screen opened and top right button had opened , then run guide
                UIView rightTopView = UIViewManager.Instance.GetView((int)UIViewID.FunctionIconView, true);
                // Acts only when FunctionIconView is visible and the dialog layer is empty or
                // holds only CommonHint. FunctionIconView is then tried, and RightTopView only if
                // that chose nothing.
                if (rightTopView != null && rightTopView.IsVisible)
                {
                    var temp = rightTopView as FunctionIconView;
                    if (temp != null)
                    {
                        //如果为空的话 说明现在没有对话框 界面
                        bool isDialog = false;
                        if (UIViewManager.Instance.GetLayer(LayerTypeEnum.Dialog).IsEmpty)
                        {
                            isDialog = true;
                        }
                        else
                        {
                            var tempUILayer = UIViewManager.Instance.GetLayer(LayerTypeEnum.Dialog);
                            if (tempUILayer.OpenViewSize == 1 && tempUILayer.GetView((int)UIViewID.CommonHint, true) != null)
                            {
                                isDialog = true;
                            }
                            else
                            {
                                isDialog = false;
                            }
                        }
                        if (isDialog)
                        {
                            DebugLog("11 关闭的对话框是:" + viewId + "=" + viewId + "  对话框界面关闭时，调用此处（在主界面） 检测一下是否有引导需要触发 最新等级:" + Global.Data.roleData.Level, true);
                            bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.OpenUI, (int)UIViewID.FunctionIconView, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                            if (!isTrigg)
                            {
                                isTrigg = onTriggerGuide(NoviceGuideTriggerType.OpenUI, (int)UIViewID.RightTopView, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                            }

                        }

                    }
                }
            }
        }

        /// <summary>
        /// 触发摇杆引导
        /// </summary>
        static public void OnTriggerJoystickUIEvent()
        {
            UIViewID viewId = UIViewID.Joystick;
            GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            // Does anything only when some remaining guide targets the Joystick view.
            if (IsHaveGuideByUIView(viewId))
            {
                // Move panel shown: an OpenUI trigger is tried on Joystick and the candidate is
                // remembered as the skill guide. Move panel hidden: a held skill guide has its
                // window closed if the window shows the same group, and then its trigger state and
                // references are reset.
                if (JoystickUIView.MovePanelIsVisiblility())
                {
                    bool isTrigg = module.onTriggerGuide(NoviceGuideTriggerType.OpenUI, (int)viewId, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID);
                    if (isTrigg)
                    {
                        module.currentTriggerSkillVO = module.currentFrameLogicVO;
                        DebugLog("触发了OnTriggerJoystickUIEvent事件的引导时，调用此处 id:" + module.currentTriggerSkillVO.ID, true);
                    }
                }
                else
                {
                    if (module.currentTriggerSkillVO != null)
                    {
                        GameNoviceGuideUIView guideView = UIViewManager.Instance.GetView(UIViewID.NoviceGuide) as GameNoviceGuideUIView;
                        if (guideView != null && guideView.GetCurrentShowGuideVo() != null)
                        {
                            if (guideView.GetCurrentShowGuideVo().GroupID == module.currentTriggerSkillVO.GroupID)
                            {
                                UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                                DebugLog("MovePanelIsVisiblility隐藏了。关闭引导，调用此处 id:" + module.currentTriggerSkillVO.ID, true);
                            }
                        }
                        module.currentTriggerSkillVO.IsTrigged = false;
                        module.currentTriggeredTriggerVO = null;
                        module.currentTriggerSkillVO = null;
                    }
                }

                // Runs whenever a Joystick guide exists, whichever branch was taken above, to
                // re-arm release-skill distance watching.
                module.CheckLevelIsTriggerReleaseSkillLogic();
            }

        }
        /// <summary>
        /// 检测该界面是否存在引导
        /// </summary>
        /// <param name="uiviewId"></param>
        /// <returns></returns>
        static public bool IsHaveGuideByUIView(UIViewID uiviewId)
        {
            GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            // Linear scan of every remaining VO. Returns true on the first whose UIViewID matches,
            // and false when none matches or the list is empty or not built.
            if (module.nextAllGuideVoList == null || module.nextAllGuideVoList.Count <= 0)
            {
                return false;
            }
            int uiViewID = (int)uiviewId;
            foreach (var item in module.nextAllGuideVoList)
            {

                if (item.Value.UIViewID == uiViewID)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion;
        /// <summary>
        /// 初始化配置数据
        /// 1.初始化以组ID为KEY的 按step.xm排序的List存储和VO.next关联
        /// 2.初始化缓存了RMS的引导步骤
        /// 3.初始化以触发类型为key的List,缓存引导VO
        /// </summary>
        static public void InitConfig(RoleData roledata = null, bool isUpdate = false)
        {
            GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            if (module != null)
            {
                // Open() is called before the config is built, and the Update gate is set
                // afterwards. initConfig itself returns early once nextAllGuideVoList exists, so a
                // repeated call does not rebuild or register again.
                module.Open();
                module.initConfig(roledata);
                module.isUpdate = isUpdate;
            }
        }

        public bool InDistance = false; //判断是否满足距离的引导条件,满足就关闭距离监听
        public bool IsStartRunInDistance = false; // 判断是否允许监听距离
        public float mRoleLifeConfig = 0;
        public bool mIsStartRunRoleLife = false;
        public void initConfig(RoleData roledata = null)
        {
            // Both flags are read again from config on every call, before the early returns.
            // Logging is also turned on when testGuide.txt exists in the persistent data path.
            IS_ENABLE = UnifiedConfig.SpecialPara.GetIntData("GuideIsOpen") > 0;
            IS_ENABLE_LOG = UnifiedConfig.SpecialPara.GetIntData("GuideLogIsOpen") > 0;
            //检测有没testGuide.txt，有就打印日志。
            if (!IS_ENABLE_LOG) IS_ENABLE_LOG = System.IO.File.Exists(Application.persistentDataPath + "/testGuide.txt");
            if (!IS_ENABLE) return;
            // A built list means this has already run. Returning here keeps the handlers below
            // from being registered twice; OnResetData nulls the list so that a later call
            // rebuilds everything.
            if (nextAllGuideVoList != null) return;

            //=================================================
            //初始化RMS中已完成的引导ID 相关数据
            dictRunningGuideId = new Dictionary<int, int>();
            // The saved string is a comma list of guide ids. Each id still in config is mapped
            // back to its group, and a later id of the same group overwrites an earlier one.
            // Example: "1203,4001" becomes {group of 1203: 1203, group of 4001: 4001}.
            string runningGuideStr = GetRmsRunningGuideIdsStr();
            if (!string.IsNullOrEmpty(runningGuideStr))
            {
                int[] guidArray = ConvertExt.String2IntArray(runningGuideStr, ',');
                for (int i = 0; i < guidArray.Length; i++)
                {
                    GameNoviceGuideVO vo = ConfigVO<GameNoviceGuideVO>.Instance.GetData(guidArray[i]);
                    if (vo != null)
                    {
                        //存储下每组最终执行到的引导ID值
                        dictRunningGuideId[vo.GroupID] = guidArray[i];
                    }
                }
            }
            //=================================================
            //初始化存储和VO.next关联


            //所有的引导VO集合
            nextAllGuideVoList = new Dictionary<int, GameNoviceGuideVO>();
            //1.初始化以组ID为KEY的 按step.xm排序的List存储和VO.next关联
            nextAllGroupVo = new Dictionary<int, List<GameNoviceGuideVO>>();
            //2.初始化以触发类型为key的List,缓存引导VO
            nextAllTriggerVo = new Dictionary<NoviceGuideTriggerType, List<GameNoviceGuideVO>>();

            //这里把字典值进行拷贝，不直接引用。方便以后。动态增减填补数据。
            Dictionary<int, GameNoviceGuideVO> dictVo = ConfigVO<GameNoviceGuideVO>.Instance.GetData();
            // The dictionary is new, but the VOs added to it are the same objects ConfigVO holds.
            // Resetting NextGuideVO, FirstVOInGroup, IsClicked and IsTrigged here therefore resets
            // them on the shared config entries.
            if (dictVo != null && dictVo.Count > 0)
            {
                Dictionary<int, GameNoviceGuideVO>.Enumerator enumerator = dictVo.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    var vo = enumerator.Current.Value;
                    vo.NextGuideVO = null;
                    vo.FirstVOInGroup = null;
                    vo.IsClicked = false;
                    vo.IsTrigged = false;
                    nextAllGuideVoList.Add(vo.ID, vo);
                }
            }

            //1.初始化子集合字典，并且把以组为组织结构的结果缓存在管理器中，方便其他逻辑代码调用查询对象

            UpdateBasicData(true);

            // The first UpdateBasicData call above builds the group index the filters need and
            // sets FirstVOInGroup while every group is still whole. Server-finished groups and
            // level-capped VOs are dropped next, then RMS-saved progress, and a second
            // UpdateBasicData relinks what is left.
            if (roledata != null)
            {
                //2.根据任务系统传递的引导类型把上次已经做的引导清楚，以服务器存储的为准（分组为准）
                FilterVoByTaskGuideData(roledata.guideData);

                //3.根据玩家登陆到当前界面赋值的等级过滤无用的最大等级过滤
                FilterVoByRoleLevel(roledata.Level);

            }
            //4.根据RMS中存储的上次未提交过的组，记录下上次退出游戏时执行到的最后一条引导Group组

            FilterVoByRMSData();

            //重新对缓存信息进行整理。方便后面直接查询使用
            UpdateBasicData(false);

            //事件注册与监听
            //1..在根据界面触发的引导进入检测
            UIViewManager.Instance.OnBeforeOpenViewEvent += OnBeforeOpenView;
            // The view hooks are attached only after filtering and relinking are done; every
            // registration in this block is undone in OnResetData.
            UIViewManager.Instance.OnAfterOpenViewEvent += OnAfterOpenView;
            UIViewManager.Instance.OnAfterCloseViewEvent += OnAfterCloseView;

            UIEventCenter.Instance.RegisterObserver(EventType.LevelUp, OnTriggerLevelGuide);

            // UIView.OnVisibleAction and the four StaticOnClick slots are single delegates
            // assigned with =, so each replaces whatever handler was stored there instead of
            // adding to it.
            UIView.OnVisibleAction = OnUIViewVisibleAction;

            TMButton.StaticOnClick = this.OnStaticOnClick;
            Button.StaticOnClick = this.OnStaticOnClick;
            TMImage.StaticOnClick = this.OnStaticOnClick;
            Toggle.StaticOnClick = this.OnStaticOnClick;

            //注册完成任务事件
            UIEventCenter.Instance.RegisterObserver(EventType.CompleteMainTask, OnMainLineTaskComplete);
            UIEventCenter.Instance.RegisterObserver(EventType.RealJoyStickPressDown, OnRealJoyStickPressDown);
            UIEventCenter.Instance.RegisterObserver(EventType.ClickScreenCancelAutoFindRoad, OnRealJoyStickPressDown);//取消寻路后等价与摇杆单击
            // RealJoyStickPressDown gets two observers: OnRealJoyStickPressDown shows a held
            // main-line guide again, and RunRealJoyStickGuide reacts to a shown joystick guide.
            UIEventCenter.Instance.RegisterObserver(EventType.RealJoyStickPressDown, RunRealJoyStickGuide);
            //加传送的检测
            UIEventCenter.Instance.RegisterObserver(EventType.TransferEvent, OnTriggerLevelGuide);
            //加完成支线任务的检测
            UIEventCenter.Instance.RegisterObserver(EventType.CompleteTask, OnBranchTaskComplete);

            //加接任务的检测
            UIEventCenter.Instance.RegisterObserver(EventType.AddTask, OnAddNewtask);


            UIEventCenter.Instance.RegisterObserver(EventType.OnClickTaskView, OnClickTaskView);

            UIEventCenter.Instance.RegisterObserver(EventType.SystemOpenMsg, OnSystemOpen);
        }


        /// <summary>
        /// Param[0] must be a List&lt;int&gt; of opened system ids. Every id is tried against every
        /// open view without stopping, and CurOpenedSystemID keeps the last id that chose a
        /// candidate. Example: ids [5, 9] that both match leave 9 stored for OnAfterCloseView.
        /// </summary>
        public void OnSystemOpen(EventObject eventObj)
        {
            if (eventObj == null)
            {
                return;
            }
            DefaultEventObject defaultEventObject = eventObj as DefaultEventObject;
            if (defaultEventObject == null)
            {
                return;
            }
            if (defaultEventObject.Param == null || defaultEventObject.Param.Length == 0)
            {
                return;
            }
            List<int> systemIdList = defaultEventObject.Param[0] as List<int>;
            if (systemIdList == null || systemIdList.Count <= 0)
                return;

            List<UIView> views = GetOpenedViewByLayerGuide();
            for (int i = 0; i < systemIdList.Count; i++)
            {
                for (int j = 0; j < views.Count; j++)
                {
                    // Both task slots get -1 here, while the retry in OnAfterCloseView passes 0
                    // for them.
                    bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.SystemOpen, views[j].ViewID, -1, -1, -1, -1, -1, -1, -1, systemIdList[i]);
                    if (isTrigg)
                    {
                        CurOpenedSystemID = systemIdList[i];
                    }
                }
            }
        }

        public void OnClickTaskView(EventObject eventObj)
        {
            if (eventObj == null)
            {
                return;
            }
            DefaultEventObject defaultEventObject = eventObj as DefaultEventObject;
            if (defaultEventObject == null)
            {
                return;
            }
            if (defaultEventObject.Param == null || defaultEventObject.Param.Length == 0)
            {
                return;
            }
            // The clicked task id fills the triggerTaskID slot, so onTriggerGuide does not
            // substitute CurrDoTaskId for it.
            int ClickTaskId = (int)defaultEventObject.Param[0];
            List<UIView> views = GetOpenedViewByLayerGuide();
            for (int i = 0; i < views.Count; i++)
            {
                bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.ClickTask, views[i].ViewID, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID, -1, -1, -1, -1, ClickTaskId);
                if (isTrigg)
                {
                    return;
                }
            }
        }
        /// <summary>
        /// 任务条件（支线任务）完成
        /// </summary>
        /// <param name="eventObj"></param>
        public void OnBranchTaskComplete(EventObject eventObj)
        {
            if (eventObj == null)
            {
                return;
            }
            DefaultEventObject defaultEventObject = eventObj as DefaultEventObject;
            if (defaultEventObject == null)
            {
                return;
            }
            if (defaultEventObject.Param == null || defaultEventObject.Param.Length == 0)
            {
                return;
            }
            int completeTaskId = (int)defaultEventObject.Param[0];
            // Tasks whose TaskClass is Main end here; only other tasks feed the BranchTaskComplete
            // trigger.
            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(completeTaskId);
            if (taskVO.TaskClass == (int)TaskClasses.Main)
            {
                return;
            }
            //=======支线任务完成  删除 对应配置了 轻点完成删除配置 的指引
            OnTaskCompCheckDelData(completeTaskId);
            DebugLog("触发支线任务完成时  completetBranchTaskId： " + completeTaskId);
            List<UIView> views = GetOpenedViewByLayerGuide();
            for (int i = 0; i < views.Count; i++)
            {
                bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.BranchTaskComplete, views[i].ViewID, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID, -1, -1, completeTaskId);
                if (isTrigg)
                {
                    return;
                }
            }
            //此时没有打开任何界面。得赋值一个任务ID
            if (onTriggerGuide(NoviceGuideTriggerType.BranchTaskComplete, -1, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID, -1, -1, completeTaskId))
            {
                // Only when the no-view attempt chooses a candidate is the id stored, so
                // OnAfterOpenView and OnAfterCloseView can try it again against views opened or
                // left later.
                CompletetBranchTaskId = completeTaskId;//这时允许赋值了
                DebugLog("触发支线任务完成   此时没打开界面，先保存下任务ID CompletetBranchTaskId =  " + CompletetBranchTaskId);
            }

        }
        public void OnAddNewtask(EventObject eventObj)
        {
            if (eventObj == null)
            {
                return;
            }
            DefaultEventObject defaultEventObject = eventObj as DefaultEventObject;
            if (defaultEventObject == null)
            {
                return;
            }
            if (defaultEventObject.Param == null || defaultEventObject.Param.Length == 0)
            {
                return;
            }
            // The new task id is stored by class before any trigger is tried, so OnAfterCloseView
            // can retry it even if nothing triggers now. An unknown task id stores nothing, but
            // the triggers below still run with it.
            TaskVO newTaskVO = FlatBufferVO<TaskVO>.Instance.GetData((int)defaultEventObject.Param[0]);
            if (newTaskVO != null)
            {
                if (newTaskVO.TaskClass == (int)TaskClasses.Main)
                {
                    NewMaintaskId = (int)defaultEventObject.Param[0];
                }
                else
                {
                    NewNotMaintaskId = (int)defaultEventObject.Param[0];
                }
            }
            DebugLog("触发接到任务引导  NewtaskId： " + (int)defaultEventObject.Param[0]);

            //接到任务时调用此处
            List<UIView> views = GetOpenedViewByLayerGuide();
            for (int i = 0; i < views.Count; i++)
            {
                bool isTrigg = onTriggerGuide(NoviceGuideTriggerType.AddNewtask, views[i].ViewID, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID, -1, -1, -1, (int)defaultEventObject.Param[0]);
                if (isTrigg)
                {
                    // When the candidate comes from the task bar, the full task list is expanded
                    // and the guided task id is stored on the view, unless SwitchSceneIsCloseUI is
                    // set.
                    if (views[i].ViewID == (int)UIViewID.TaskMiniBox)
                    {
                        DebugLog("触发接到任务引导   打开TaskMiniBox ");
                        var taskUIView = UIViewManager.Instance.GetView(UIViewID.TaskMiniBox) as TaskUIView;
                        if (taskUIView != null && taskUIView.SwitchSceneIsCloseUI == false)
                        {
                            DebugLog("触发接到任务引导  为了引导点击任务栏，显示全部任务栏 ");
                            taskUIView.ShowAllTaskView();
                            taskUIView.CurrentGuideTaskID = (int)defaultEventObject.Param[0];//当前引导的任务ID MainUILeftTopView.cs 中用到
                        }
                    }
                    return;
                }
            }
            //此时没有打开任何界面。
            if (onTriggerGuide(NoviceGuideTriggerType.AddNewtask, -1, Global.Data.roleData.CurrentMainTaskID, Global.Data.roleData.CompletedMainTaskID, -1, -1, -1, (int)defaultEventObject.Param[0]))
            {
            }

        }
        #region 待规范
        /// <summary>
        /// 复位当前引导的任务ID。
        /// </summary>
        public void ResetCurrentGuideTaskID()
        {
            // Counterpart of the assignment in OnAddNewtask; it writes only when a non-zero id is
            // stored.
            var taskUIView = UIViewManager.Instance.GetView(UIViewID.TaskMiniBox) as TaskUIView;
            if (taskUIView != null && taskUIView.CurrentGuideTaskID != 0)
            {
                DebugLog("重置缓存的引导任务ID ");
                taskUIView.CurrentGuideTaskID = 0;
            }

        }
        #endregion;


        /// <summary>
        /// 检测引导XML配置
        /// </summary>
        public void checkVOXMLIsSafe()
        {
            // Diagnostics only, and only while logging is on. It reports VOs without a positive
            // UIViewID or without a GuideWidget, and group members whose IsHaveSkip differs from
            // their group's first entry; nothing is changed.
            if (!IS_ENABLE_LOG) return;
            if (nextAllGuideVoList == null || nextAllGuideVoList.Count <= 0)
            {
                return;
            }
            Dictionary<int, GameNoviceGuideVO>.Enumerator enumerator = nextAllGuideVoList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var vo = enumerator.Current.Value;
                if (vo.UIViewID <= 0)
                {
                    DebugLog("[策划请看Guide.xml]无法聚焦UI，Function值需要写一个>0的值 id:" + vo.ID);
                }
                if (string.IsNullOrEmpty(vo.GuideWidget))
                {
                    DebugLog("[策划请看Guide.xml]无法聚焦UI，GuideWidget值需要写一个有内容的值 id:" + vo.ID);
                }
            }


            if (nextAllGroupVo != null && nextAllGroupVo.Count > 0)
            {
                Dictionary<int, List<GameNoviceGuideVO>>.Enumerator groupEnumerator = nextAllGroupVo.GetEnumerator();
                while (groupEnumerator.MoveNext())
                {
                    List<GameNoviceGuideVO> voList = groupEnumerator.Current.Value;
                    if (voList != null && voList.Count > 0)
                    {
                        GameNoviceGuideVO firstGuideVO = voList[0];
                        for (int i = 1; i < voList.Count; i++)
                        {
                            if (firstGuideVO.IsHaveSkip != voList[i].IsHaveSkip)
                            {
                                DebugLog("[策划请看Guide.xml]引导表有错误 Skip字段不对  当前组的第一行Skip" + firstGuideVO.IsHaveSkip + "当前引导的Skip:" + voList[i].IsHaveSkip + " 引导id:" + voList[i].ID);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For every group the server lists as finished, all its VOs leave nextAllGuideVoList and
        /// the group leaves nextAllGroupVo, unless its first entry IsLoop, in which case the group
        /// stays whole. Groups not present locally are ignored, and the filter needs nextAllGroupVo
        /// to be built already.
        /// </summary>
        public void FilterVoByTaskGuideData(TaskGuideData guideData)
        {
            if (nextAllGuideVoList != null && nextAllGuideVoList.Count > 0 && guideData != null && nextAllGroupVo != null && nextAllGroupVo.Count > 0)
            {
                //根据服务器存储的已完成组进行过滤
                List<int> finishedGroupId = guideData.GetFinishedGroupId();
                // A null list is logged as a count of 0.
                DebugLog("-----服务器存储的当前角色已完成的组的个数:" + (finishedGroupId != null ? finishedGroupId.Count : 0));
                if (finishedGroupId != null && finishedGroupId.Count > 0)
                {
                    for (int i = 0; i < finishedGroupId.Count; i++)
                    {
                        int doneGroupIndex = finishedGroupId[i];
                        DebugLog("服务器存储的当前角色已完成的groupId:" + doneGroupIndex + " 接下来会把当前组的所有引导数据全部删除");
                        List<GameNoviceGuideVO> removeList;
                        if (nextAllGroupVo.TryGetValue(doneGroupIndex, out removeList))
                        {
                            bool isNeedRemove = true;
                            if (removeList != null && removeList.Count > 0)
                            {
                                if (removeList[0].IsLoop == false)
                                {
                                    isNeedRemove = true;
                                    for (int j = 0; j < removeList.Count; j++)
                                    {
                                        nextAllGuideVoList.Remove(removeList[j].ID);
                                    }
                                }
                                else
                                {
                                    isNeedRemove = false;
                                }
                            }

                            if (isNeedRemove)
                            {
                                nextAllGroupVo.Remove(doneGroupIndex);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Skipped when RoleLevel is 0 or below. Matches are collected first and removed afterwards
        /// because a Dictionary cannot be changed while it is being enumerated. CheckIsDelCurrentVO
        /// is applied as well as the level cap, and the indexes catch up at the next
        /// UpdateBasicData.
        /// </summary>
        public void FilterVoByRoleLevel(int RoleLevel)
        {
            if (nextAllGuideVoList != null && nextAllGuideVoList.Count > 0)
            {
                if (RoleLevel > 0)
                {
                    List<GameNoviceGuideVO> voTempList = new List<GameNoviceGuideVO>();
                    Dictionary<int, GameNoviceGuideVO>.Enumerator enumerator = nextAllGuideVoList.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        GameNoviceGuideVO _vo = enumerator.Current.Value;
                        if (_vo.CheckIsDelCurrentVO() || _vo.CheckLevelIsToMax(RoleLevel))
                        {
                            DebugLog("由于当前角色等级太高了，有些引导有最高等级限制，所以此引导就忽略了 _vo.id:" + _vo.ID);
                            voTempList.Add(_vo);
                        }

                    }
                    if (voTempList != null && voTempList.Count > 0)
                    {
                        for (int i = 0; i < voTempList.Count; i++)
                        {
                            nextAllGuideVoList.Remove(voTempList[i].ID);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The same two filters as in initConfig, followed by a relink; there is no RMS filter and
        /// no event registration, and a null roledata does nothing.
        /// </summary>
        public void FilterVoByRoleData(RoleData roledata)
        {
            if (roledata != null)
            {
                //2.根据任务系统传递的引导类型把上次已经做的引导清楚，以服务器存储的为准（分组为准）
                FilterVoByTaskGuideData(roledata.guideData);

                //3.根据玩家登陆到当前界面赋值的等级过滤无用的最大等级过滤
                FilterVoByRoleLevel(roledata.Level);



                //重新对缓存信息进行整理。方便后面直接查询使用
                UpdateBasicData(false);
            }
        }
        /// <summary>
        /// 上一次退出游戏时，记录到的引导ID过滤；上一次退出的时候引导在执行第N
        /// </summary>
        public void FilterVoByRMSData()
        {
            // For each group with a saved running step, the steps below that step are removed so
            // play resumes at the saved one. Example: a saved guide at Step 3 of a group with
            // steps 1 to 4 removes steps 1 and 2 and keeps 3 and 4. Loop groups are skipped, and
            // the whole filter needs Global.Data.roleData.
            if (Global.Data.roleData != null && dictRunningGuideId != null && dictRunningGuideId.Count > 0 && nextAllGroupVo != null && nextAllGroupVo.Count > 0)
            {
                //以组为单位进行循环，检测是否已做过的组，
                List<GameNoviceGuideVO> removeVoList = new List<GameNoviceGuideVO>();
                Dictionary<int, int>.Enumerator enumerator = dictRunningGuideId.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    int guidId = enumerator.Current.Value;
                    //得到保存的每一组执行的最新的一次的引导vo
                    GameNoviceGuideVO _vo = GameNoviceGuideVO.GeSchoolconditionVOById(guidId);
                    if (_vo != null)
                    {
                        if (_vo.IsLoop)
                        {
                            continue;
                        }
                        //以此来查找相应的组
                        List<GameNoviceGuideVO> tempList;
                        if (nextAllGroupVo.TryGetValue(_vo.GroupID, out tempList))
                        {
                            if (tempList != null && tempList.Count > 0)
                            {
                                DebugLog("上次游戏做的引导，有未完需要继续做的引导  _vo.GroupID:" + _vo.GroupID + " 当前组，需要继续做的引导:" + _vo.ID);
                                //只去Step<这个引导Step的引导
                                for (int i = 0; i < tempList.Count; i++)
                                {
                                    if (tempList[i].Step < _vo.Step)
                                    {
                                        removeVoList.Add(tempList[i]);
                                    }
                                }
                            }
                        }
                    }
                }

                for (int i = 0; i < removeVoList.Count; i++)
                {
                    DebugLog("通过本地存储的引导,移除已经做的引导ID:" + removeVoList[i].ID + " GroupID:" + removeVoList[i].GroupID);
                    nextAllGuideVoList.Remove(removeVoList[i].ID);
                }
                removeVoList.Clear();
                removeVoList = null;
            }
        }

        /// <summary>
        /// The triggered and skill references are cleared first, even when the group is unknown. A
        /// non-loop group is deleted from nextAllGuideVoList and the indexes are rebuilt; a loop
        /// group keeps its VOs and only has IsTrigged and IsClicked reset so it can run again.
        /// </summary>
        public void RemoveGroupFromVO(int groupId)
        {
            currentTriggeredTriggerVO = null;
            currentTriggerSkillVO = null;
            DebugLog("this.currentTriggeredTriggerVO = null");
            if (nextAllGroupVo == null || nextAllGroupVo.Count <= 0)
            {
                return;
            }
            List<GameNoviceGuideVO> guideVOList;
            if (!nextAllGroupVo.TryGetValue(groupId, out guideVOList))
            {
                return;
            }
            // Whether the group loops is decided by its first entry in step order.
            if (guideVOList[0].IsLoop == false)
            {
                DebugLog("从内存中中移除组数据 groupId:" + groupId);
                for (int i = 0; i < guideVOList.Count; i++)
                {
                    nextAllGuideVoList.Remove(guideVOList[i].ID);
                }
                //移除后，对数据进行余下的引导进行关系梳理
                UpdateBasicData(false);
            }
            else
            {
                for (int i = 0; i < guideVOList.Count; i++)
                {
                    guideVOList[i].IsTrigged = false;
                    guideVOList[i].IsClicked = false;
                }

            }
        }
        /// <summary>
        /// 缓存字典
        /// 1.把引导按组ID归类，以组ID为kEY的的列表
        /// 2.以触发类型为KEY的列表
        /// </summary>
        public void UpdateBasicData(bool isFirstRun = false)
        {
            // Rebuilds both indexes from nextAllGuideVoList: it clears them, files each VO under
            // its GroupID and under every key of its DictTriggerConstData, then sorts each group
            // by Step and links NextGuideVO. A null or empty list leaves both indexes cleared.
            // Both index dictionaries must already exist, which initConfig ensures.
            if (nextAllGroupVo != null)
            {
                nextAllGroupVo.Clear();
            }
            if (nextAllTriggerVo != null)
            {
                nextAllTriggerVo.Clear();
            }
            if (nextAllGuideVoList == null || nextAllGuideVoList.Count <= 0)
            {
                DebugLog("===============当前玩家很厉害，所有引导全部执行完毕。没有要执行的引导===========");
                return;
            }

            Dictionary<int, GameNoviceGuideVO> dictTemp = nextAllGuideVoList;
            Dictionary<int, GameNoviceGuideVO>.Enumerator _enumeratorTemp = dictTemp.GetEnumerator();
            while (_enumeratorTemp.MoveNext())
            {
                GameNoviceGuideVO _vo = _enumeratorTemp.Current.Value;
                List<GameNoviceGuideVO> valueList;
                nextAllGroupVo.TryGetValue(_vo.GroupID, out valueList);

                if (valueList == null)
                {
                    valueList = new List<GameNoviceGuideVO>();
                    nextAllGroupVo[_vo.GroupID] = valueList;
                }

                valueList.Add(_vo);
                if (isFirstRun)
                {
                    // FirstVOInGroup is the first VO of the group met during enumeration, taken
                    // before the step sort, and it is assigned only when isFirstRun is true.
                    _vo.FirstVOInGroup = valueList[0];
                }

                //以触发类型分组，缓存在集合中
                Dictionary<NoviceGuideTriggerType, int[]> item = _vo.DictTriggerConstData;
                // A VO without trigger data joins its group but no trigger list, so
                // _onTriggerGuide never returns it; it is reached only through NextGuideVO or a
                // direct assignment.
                if (item != null && item.Count > 0)
                {

                    Dictionary<NoviceGuideTriggerType, int[]>.Enumerator _enumerator = item.GetEnumerator();
                    while (_enumerator.MoveNext())
                    {
                        NoviceGuideTriggerType key = _enumerator.Current.Key;

                        List<GameNoviceGuideVO> tempList;
                        nextAllTriggerVo.TryGetValue(key, out tempList);
                        if (tempList == null)
                        {
                            tempList = new List<GameNoviceGuideVO>();
                            nextAllTriggerVo[key] = tempList;
                        }
                        tempList.Add(_vo);
                    }

                }

            }

            //把以GroupKeyID为KEY的所有的引导由step排序并建立相应的關係
            if (nextAllGroupVo.Count > 0)
            {
                List<int> setCount = new List<int>();
                Dictionary<int, List<GameNoviceGuideVO>>.Enumerator _enumerator = nextAllGroupVo.GetEnumerator();
                while (_enumerator.MoveNext())
                {
                    List<GameNoviceGuideVO> item = _enumerator.Current.Value;

                    // Sorted by Step difference. Two VOs with equal Step have no defined order
                    // because List.Sort is not stable.
                    item.Sort(delegate(GameNoviceGuideVO a, GameNoviceGuideVO b)
                    {
                        return a.Step - b.Step;
                    });

                    // Each VO points to the next one in step order and the last one gets null,
                    // which RunNextGuideVo and setTrigger treat as the group's last step. Example:
                    // steps 1, 2, 3 link 1 to 2, 2 to 3, and 3 to null.
                    for (int i = 0; i < item.Count; i++)
                    {

                        //被排序后的一组VO数据.相同的组的引导.分配后一条
                        GameNoviceGuideVO nextVO = null;
                        //下一个元素
                        if (i + 1 < item.Count)
                        {
                            nextVO = item[i + 1];
                        }
                        item[i].NextGuideVO = nextVO;
                    }

                    setCount.Add(_enumerator.Current.Key);
                }
                // The group dictionary is rebuilt with keys inserted in ascending group id, and
                // the field is replaced by the new dictionary.
                setCount.Sort(delegate(int a, int b)
                {
                    return a - b;
                });

                //按组ID排序后重新保存
                Dictionary<int, List<GameNoviceGuideVO>> newDic = new Dictionary<int, List<GameNoviceGuideVO>>();
                for (int i = 0; i < setCount.Count; i++)
                {
                    int id = setCount[i];
                    List<GameNoviceGuideVO> groupVos;
                    if (nextAllGroupVo.TryGetValue(id, out groupVos))
                    {
                        newDic[id] = groupVos;
                    }
                }
                nextAllGroupVo = newDic;
                newDic = null;
            }
        }


        /// <summary>
        /// Chooses at most one candidate into currentFrameLogicVO and never shows anything itself;
        /// Update does the showing. It returns false when guides are disabled, before initConfig,
        /// during a network-failure dialog, or with fewer than 11 parameters.
        /// </summary>
        public bool _onTriggerGuide(NoviceGuideTriggerType triggerType, params object[] triggerparams)
        {
            if (!IS_ENABLE) return false;
            if (nextAllTriggerVo == null || nextAllTriggerVo.Count <= 0) return false;
            if (GameInstance.Game.PlayZone.IsShowNetFailedDialog) return false;//断网状态下不要检测引导
            if (triggerparams == null || triggerparams.Length < 11)
            {
                return false;
            }

            // Unboxing casts: every slot must hold a boxed int, in the order onTriggerGuide packs
            // them.
            int triggerLevel = (int)triggerparams[0];
            int triggerTaskID = (int)triggerparams[1];
            int triggerUIViewID = (int)triggerparams[2];
            int triggerCustomEventId = (int)triggerparams[3];
            int mainLineTaskId = (int)triggerparams[4];
            int triggerCompleteMainTaskId = (int)triggerparams[5];
            int triggerFuBenId = (int)triggerparams[6];
            int triggerActivityId = (int)triggerparams[7];
            int triggerBranchTaskID = (int)triggerparams[8];
            int triggerNewTaskId = (int)triggerparams[9];
            int triggerNewSystemOpen = (int)triggerparams[10];

            // typeStr only feeds the log text and has no effect on which VO is chosen.
            string typeStr = string.Empty;
            if (triggerType == NoviceGuideTriggerType.Level && triggerUIViewID > 0)
            {
                typeStr = Global.GetLang("STR_102076");
            }
            else if (triggerType == NoviceGuideTriggerType.Level)
            {
                typeStr = Global.GetLang("STR_102077");//等级达到x级并且该级大于当前等级
            }
            else if (triggerType == NoviceGuideTriggerType.ClickTask)
            {
                typeStr = Global.GetLang("STR_102078");//点击任务栏任务
            }
            else if (triggerType == NoviceGuideTriggerType.UnfinishedMainTask)
            {
                typeStr = Global.GetLang("STR_102079");//当前主线任务未已完成
            }
            else if (triggerType == NoviceGuideTriggerType.MainTaskComplete)
            {
                typeStr = Global.GetLang("STR_102080");//当前主线任务已完成
            }
            else if (triggerType == NoviceGuideTriggerType.OpenUI)
            {
                typeStr = Global.GetLang("STR_102081");
            }
            else if (triggerType == NoviceGuideTriggerType.CustomTrigger)
            {
                typeStr = Global.GetLang("STR_102082");
            }
            else if (triggerType == NoviceGuideTriggerType.EnterFuBen)
            {
                typeStr = Global.GetLang("STR_102083");
            }
            else if (triggerType == NoviceGuideTriggerType.OpenActivityTip)
            {
                typeStr = Global.GetLang("STR_102084");
            }
            else if (triggerType == NoviceGuideTriggerType.BranchTaskComplete)
            {
                typeStr = Global.GetLang("STR_102085");//支线任务已完成
            }
            else if (triggerType == NoviceGuideTriggerType.AddNewtask)
            {
                typeStr = Global.GetLang("STR_102086");//接到新任务
            }
            else if (triggerType == NoviceGuideTriggerType.ReachRoleLife)  //策划需要增加血量界面的引导条件的
            {
                typeStr = Global.GetLang("STR_102087");//主角血量控制引导
            }
            else if (triggerType == NoviceGuideTriggerType.SystemOpen)
            {
                typeStr = Global.GetLang("STR_102088");//系统开启时的引导
            }

            //当前显示的引导VO
            UIView showView = UIViewManager.Instance.GetView((int)UIViewID.NoviceGuide, true);
            if (showView != null)
            {
                //点击的是特殊任务时强制关掉旧引导，否则不再检测
                if (triggerType == NoviceGuideTriggerType.ClickTask && mainLineTaskId == 1004)
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                    DebugLog("_onTriggerGuide 当前已经触发引导了，但是因为点击的是特殊任务 " + mainLineTaskId + " ，所以强制关掉旧引导");
                }
                else
                {
                    int currentOpenGuideID = 0;
                    GameNoviceGuideUIView guideUI = showView as GameNoviceGuideUIView;
                    if (guideUI != null)
                    {
                        GameNoviceGuideVO guideVO = guideUI.GetCurrentShowGuideVo();
                        if (guideVO != null)
                        {
                            currentOpenGuideID = guideVO.ID;
                        }
                    }
                    DebugLog("_onTriggerGuide 当前已经触发引导了（UI正在打开着），已触发的引导是 " + currentOpenGuideID + " 。不再继续向下检测了 " + typeStr + " triggerType:" + triggerType + " triggerLevel:" + triggerLevel + Global.GetLang("STR_116582") + triggerTaskID + " triggerUIViewID:" + triggerUIViewID + "=" + (UIViewID)triggerUIViewID + "  customEventId:" + triggerCustomEventId);
                    return false;
                }
            }
            List<GameNoviceGuideVO> guideSingleVOList;
            if (nextAllTriggerVo.TryGetValue(triggerType, out guideSingleVOList))
            {
                int guideSingleVOListCount = guideSingleVOList.Count;
                // Holds, per group, whether a step-1 VO of that group that is not yet clicked has
                // been met so far in this scan. Once true it stays true, and it is handed to
                // vo.IsTrigger together with the raw parameters.
                Dictionary<int, bool> groupIsClickedDict = new Dictionary<int, bool>();
                int indexJ = 0;
                while (indexJ < guideSingleVOListCount)
                {

                    GameNoviceGuideVO vo = guideSingleVOList[indexJ];
                    if (vo == null)
                    {
                        indexJ++;
                        continue;
                    }
                    if (!groupIsClickedDict.ContainsKey(vo.GroupID))
                    {
                        groupIsClickedDict[vo.GroupID] = false;
                    }
                    if (vo.Step == 1 && vo.IsClicked == false)
                    {
                        groupIsClickedDict[vo.GroupID] = true;
                    }
                    // A VO qualifies when its own IsTrigger accepts the parameters and
                    // isCanTrigger lets its step run.
                    bool isVoTigger = vo.IsTrigger(triggerType,groupIsClickedDict[vo.GroupID], triggerparams) && isCanTrigger(vo);

                    //==============================================
                    if (isVoTigger)
                    {
                        // Selection across calls made before Update uses the candidate. With no
                        // candidate, the first match is taken and true is returned. With one, a
                        // match from a smaller group id or from a loop group replaces it and
                        // returns true. A match with the same ID is skipped and scanning goes on.
                        // Any other match ends the scan with false. Example: with a candidate in
                        // group 30, a match in group 12 replaces it; a non-loop match in group 45
                        // returns false.
                        if (currentFrameLogicVO == null)
                        {
                            //本帧没有找到一个触发的引导
                            currentFrameLogicVO = vo;
                            DebugLog("================================");
                            DebugLog("第一次触发(逻辑帧)  触发一条新引导(并没有打开引导界面) id:" + vo.ID + " GroupID:" + vo.GroupID + " Name:" + vo.Name + typeStr + "triggerType:" + triggerType + " triggerLevel:" + triggerLevel + Global.GetLang("STR_116582") + triggerTaskID + " triggerUIViewID:" + triggerUIViewID + "=" + (UIViewID)triggerUIViewID + "  customEventId:" + triggerCustomEventId + " MainLineTaskID:" + mainLineTaskId + " triggerCompleteTaskId:" + triggerCompleteMainTaskId + "triggerBranchTaskID" + triggerBranchTaskID + "[当前帧逻辑,并非真的要触发的，只是有可能要触发,是否要真的触发，取决于当前帧的其他逻辑VO的组大小]");
                            strHelp = Global.GetLang("STR_102085") + vo.ID + " GroupID:" + vo.GroupID + " Name:" + vo.Name + typeStr + "triggerType:" + triggerType + " triggerLevel:" + triggerLevel + Global.GetLang("STR_116582") + triggerTaskID + " triggerUIViewID:" + triggerUIViewID + "=" + (UIViewID)triggerUIViewID + "  customEventId:" + triggerCustomEventId + " MainLineTaskID:" + mainLineTaskId + " triggerCompleteTaskId:" + triggerCompleteMainTaskId + "triggerBranchTaskID" + triggerBranchTaskID;
                            return true;
                        }
                        else
                        {
                            if (currentFrameLogicVO.GroupID > vo.GroupID)
                            {
                                currentFrameLogicVO = vo;
                                DebugLog("================================");
                                DebugLog("第N次触发(逻辑帧) 上位(组ID比较小)  触发一条新引导(并没有打开引导界面) id:" + vo.ID + " GroupID:" + vo.GroupID + " Name:" + vo.Name + typeStr + "triggerType:" + triggerType + " triggerLevel:" + triggerLevel + Global.GetLang("STR_116582") + triggerTaskID + " triggerUIViewID:" + triggerUIViewID + "=" + (UIViewID)triggerUIViewID + "  customEventId:" + triggerCustomEventId + " MainLineTaskID:" + mainLineTaskId + " triggerCompleteTaskId:" + triggerCompleteMainTaskId + "triggerBranchTaskID" + triggerBranchTaskID + "[当前帧逻辑,并非真的要触发的，只是有可能要触发,是否要真的触发，取决于当前帧的其他逻辑VO的组大小]");
                                strHelp = Global.GetLang("STR_102085") + vo.ID + " GroupID:" + vo.GroupID + " Name:" + vo.Name + typeStr + "triggerType:" + triggerType + " triggerLevel:" + triggerLevel + Global.GetLang("STR_116582") + triggerTaskID + " triggerUIViewID:" + triggerUIViewID + "=" + (UIViewID)triggerUIViewID + "  customEventId:" + triggerCustomEventId + " MainLineTaskID:" + mainLineTaskId + " triggerCompleteTaskId:" + triggerCompleteMainTaskId + "triggerBranchTaskID" + triggerBranchTaskID;
                                return true;
                            }
                            else if (vo.IsLoop)
                            {
                                currentFrameLogicVO = vo;
                                DebugLog("================================");
                                DebugLog("第N次触发(逻辑帧) 上位(本引导是循环引导)  触发一条新引导(并没有打开引导界面) id:" + vo.ID + " GroupID:" + vo.GroupID + " Name:" + vo.Name + typeStr + "triggerType:" + triggerType + " triggerLevel:" + triggerLevel + Global.GetLang("STR_116582") + triggerTaskID + " triggerUIViewID:" + triggerUIViewID + "=" + (UIViewID)triggerUIViewID + "  customEventId:" + triggerCustomEventId + " MainLineTaskID:" + mainLineTaskId + " triggerCompleteTaskId:" + triggerCompleteMainTaskId + "triggerBranchTaskID" + triggerBranchTaskID + "[当前帧逻辑,并非真的要触发的，只是有可能要触发,是否要真的触发，取决于当前帧的其他逻辑VO的组大小]");
                                strHelp = Global.GetLang("STR_102085") + vo.ID + " GroupID:" + vo.GroupID + " Name:" + vo.Name + typeStr + "triggerType:" + triggerType + " triggerLevel:" + triggerLevel + Global.GetLang("STR_116582") + triggerTaskID + " triggerUIViewID:" + triggerUIViewID + "=" + (UIViewID)triggerUIViewID + "  customEventId:" + triggerCustomEventId + " MainLineTaskID:" + mainLineTaskId + " triggerCompleteTaskId:" + triggerCompleteMainTaskId + "triggerBranchTaskID" + triggerBranchTaskID;
                                return true;
                            }
                            else if (currentFrameLogicVO.ID == vo.ID)
                            {
                                //多次帧触发一样的引导时不更新逻辑帧
                                DebugLog("================================");
                                DebugLog("虽然已达到触发引导的条件，但是由于目前缓存里的引导id与接下来要触发的是一样的，所以就不更新逻辑帧了。  GroupID:" + vo.GroupID + " guidID:" + vo.ID);
                            }
                            else
                            {
                                DebugLog("================================");
                                DebugLog("虽然已达到触发引导的条件，但是由于目前缓存里的组比较小，这个组太大了，所以就不更新逻辑帧了。  GroupID:" + vo.GroupID + " guidID:" + vo.ID);
                                return false;
                            }
                        }
                        //==============================================



                    }
                    indexJ++;
                }
            }

            return false;
        }

        /// <summary>
        /// 如果该组还有未触发的更小步骤的引导，则并不需要触发该Vo
        /// </summary>
        /// <param name="triggerVO"></param>
        /// <returns></returns>
        public bool isCanTrigger(GameNoviceGuideVO triggerVO)
        {
            // Refuses a VO that was already clicked, and any VO whose group still has an
            // untriggered step with a smaller Step. Example: in a group with steps 1, 2, 3 where
            // step 1 has not triggered, steps 2 and 3 are refused. Single-VO groups and groups
            // absent from the index pass.
            if (triggerVO == null || nextAllGroupVo == null)
            {
                return false;
            }
            //点击过的引导就不要重复触发了
            if (triggerVO.IsClicked)
            {
                DebugLog("接下来要触发一条 id:" + triggerVO.ID + " groupID:" + triggerVO.GroupID + " Name:" + triggerVO.Name + " 此步忽略,因为当前引导已经点击过了:" + triggerVO.ID);
                return false;
            }

            //通过此vo查找该组的所以vo
            List<GameNoviceGuideVO> groupVOList;
            if (nextAllGroupVo.TryGetValue(triggerVO.GroupID, out groupVOList))
            {
                if (groupVOList != null && groupVOList.Count > 1)
                {
                    for (int i = 0; i < groupVOList.Count; i++)
                    {
                        if (groupVOList[i].IsTrigged == false)
                        {
                            if (groupVOList[i].Step < triggerVO.Step)
                            {
                                DebugLog("接下来要触发一条 id:" + triggerVO.ID + " groupID:" + triggerVO.GroupID + " Name:" + triggerVO.Name + " 此步忽略,因为当前组还有未触发的小于此步的引导，得有前有后,所以此步忽略 例如未触发的:" + groupVOList[i].ID);
                                return false;
                            }
                        }

                    }
                }


            }


            return true;
        }

        /// <summary>
        /// 标记引导开始，并把同组之前的步骤标记为已点击
        /// </summary>
        /// <param name="currentTriggerVO"></param>
        public void setTrigger(GameNoviceGuideVO currentTriggerVO)
        {
            if (currentTriggerVO == null)
                return;

            if (currentTriggeredTriggerVO != null)
            {
                // A loop VO from a group other than the current triggered guide's closes that
                // guide's window and resets it before taking over.
                if (currentTriggerVO.IsLoop && currentTriggeredTriggerVO.GroupID != currentTriggerVO.GroupID)//重复触发引导
                {
                    currentTriggeredTriggerVO.IsTrigged = false;
                    UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                    DebugLog("引导在setTrigger中被关闭");
                    currentTriggeredTriggerVO = null;
                    currentTriggerSkillVO = null;
                }
            }
            // From here the VO is the triggered guide. Its IsTrigged flag releases later steps in
            // isCanTrigger, and earlier steps are marked clicked so isCanTrigger refuses them from
            // now on.
            currentTriggeredTriggerVO = currentTriggerVO;
            DebugLog("this.currentTriggeredTriggerVO:" + currentTriggeredTriggerVO.ID);

            currentTriggerVO.IsTrigged = true;//这里面其中很重要的一步。当标记引导开始时。用之前要进行检测，检测条件要苛刻
            DebugLog("标记当前引导的数据为已开始 currentTriggerVO.IsTrigged=true(引导开始)id:" + currentTriggerVO.ID + " step:" + currentTriggerVO.Step + " group:" + currentTriggerVO.GroupID);

            //只取STEP小于当前引导的
            List<GameNoviceGuideVO> vos;
            if (nextAllGroupVo != null && nextAllGroupVo.TryGetValue(currentTriggerVO.GroupID, out vos) && vos != null && vos.Count > 1)
            {
                for (int i = 0; i < vos.Count; i++)
                {
                    if (vos[i].Step < currentTriggerVO.Step)
                    {
                        if (!vos[i].IsClicked)//最后一个触发的时候 被设置为  IsClicked = false  导致重复引导
                        {
                            vos[i].IsClicked = true;
                            DebugLog("设置之前引导的数据为结束 currentTriggerVO.IsClicked=true(引导结束)id:" + vos[i].ID + " step:" + vos[i].Step + " group:" + vos[i].GroupID);
                        }
                    }
                }
            }

            //把带有主线任务条件的vo至为当前的控制类型的vo
            if (currentTriggerMainLineTaskGuideVo == null && currentTriggerVO.NextGuideVO == null && currentTriggerVO.IsMainLineTask())
            {
                // A last-step VO for which IsMainLineTask holds is kept as the main-line guide
                // only when none is held. Every other call, including one made while a main-line
                // guide is held, clears the held reference.
                DebugLog("触发了一条 !!!!!!! [主线任务类的引导]!!!!!!!  引导ID:" + currentTriggerVO.ID);
                currentTriggerMainLineTaskGuideVo = currentTriggerVO;
            }
            else
            {
                currentTriggerMainLineTaskGuideVo = null;
            }

        }
        /// <summary>
        /// 触发引导  重要事件节点
        /// </summary>
        /// <returns></returns>
        public bool onTriggerGuide(NoviceGuideTriggerType triggerType, int triggerUIViewID, int triggerMainLineTaskId, int triggerCompleteMainTaskId, int fubenId = -1, int activityId = -1, int triggerBranchTaskID = -1, int triggerNewTaskId = -1, int triggerTaskID = -1, int triggerNewSystemOpen = -1)
        {
            // Fills the 11-slot parameter array _onTriggerGuide reads, in this order: role level,
            // task id, view id, custom event id, main-line task, completed main task, fubenId,
            // activity id, branch task, new task and opened system. Both methods must keep this
            // order in step. A triggerTaskID of -1 is replaced by CurrDoTaskId.
            int level = Global.Data.roleData.Level;
            int customeventId = (int)currentEventId;
            //客户端不想动考虑到其他文件了，临时方案
            int triggerAttTaskId = fubenId;
            int triggerActivityId = activityId;
            triggerTaskID = triggerTaskID == -1 ? GameInstance.LocalData.CurrDoTaskId : triggerTaskID;
            return _onTriggerGuide(triggerType, level, triggerTaskID, triggerUIViewID, customeventId, triggerMainLineTaskId, triggerCompleteMainTaskId, triggerAttTaskId, triggerActivityId, triggerBranchTaskID, triggerNewTaskId, triggerNewSystemOpen);
        }

        /// <summary>
        /// True only when step 1 of RELEASE_SKILL_GROUP_ID names this fubenId in Condition1 and the
        /// group's saved running step has Step 2. As a side effect the saved step becomes the
        /// distance-watched guide. Without a saved entry the result is false and nothing changes.
        /// </summary>
        public bool CheckIsTriggerReleaseSkillLogic(int fubenId)
        {
            int setGroupId = RELEASE_SKILL_GROUP_ID;
            //判断是否是在引导的副本内
            GameNoviceGuideVO singleVO;
            singleVO = GameNoviceGuideVO.GeNoviceGuideVOByGroupId(setGroupId, 1);
            if (singleVO == null)
            {
                return false;
            }
            if (Global.SafeConvertToInt32(singleVO.Condition1) != fubenId)
            {
                return false;
            }
            //判断当前引导的步骤是否正确
            int runningGuideId;
            GameNoviceGuideVO runningVo;
            // dictRunningGuideId is null before initConfig, which counts as no saved step.
            if (dictRunningGuideId != null && dictRunningGuideId.TryGetValue(setGroupId, out runningGuideId))
            {
                runningVo = GameNoviceGuideVO.GeSchoolconditionVOById(runningGuideId);
                if (runningVo != null)
                {
                    DistanceGameNoviceGuideVO = runningVo;
                    return (runningVo.Step == 2);
                }
            }
            return false;
        }

        /// <summary>
        /// Arms distance watching from Level-trigger VOs with TouchType2 8 whose level check passes
        /// and whose group is still indexed, taking the condition from Condition2. When several
        /// match, the last one in list order wins. One whose Condition2 has no comma leaves
        /// mEnemy_dis null.
        /// </summary>
        public void CheckLevelIsTriggerReleaseSkillLogic()

        {
            GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            if (module == null)
            {
                return;
            }

            if (module.nextAllTriggerVo == null)
            {
                return;
            }
            //判断当前引导的步骤是否正确
            List<GameNoviceGuideVO> levelTriggerList;
            if (module.nextAllTriggerVo.TryGetValue(NoviceGuideTriggerType.Level, out levelTriggerList))
            {
                if (levelTriggerList != null && levelTriggerList.Count > 0)
                {
                    int i = 0;
                    while (i < levelTriggerList.Count)
                    {
                        GameNoviceGuideVO vo = levelTriggerList[i];
                        if (vo == null)
                        {
                            i++;
                            continue;
                        }
                        if (vo.TouchType2 == 8)
                        {
                            //1.玩家当前等级>=配置等级差
                            if (vo.CheckLevelIsOk(Global.Data.roleData.Level))
                            {
                                List<GameNoviceGuideVO> tempGuideVoList;
                                if (nextAllGroupVo.TryGetValue(vo.GroupID, out tempGuideVoList))
                                {
                                    DistanceGameNoviceGuideVO = vo;
                                    module.mEnemy_dis = null;
                                    mGetDistanceConfig(DistanceGameNoviceGuideVO.Condition2);
                                    module.IsStartRunInDistance = true;
                                }
                            }
                        }
                        i++;
                    }
                }
            }
        }
        /// <summary>
        /// Same scan for TouchType2 12. It arms the health watch with Condition2 read as a
        /// percentage, and the last match in list order wins.
        /// </summary>
        public void CheckLevelIsTriggerRoleLife()
        {
            GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            if (module == null)
            {
                return;
            }

            if (module.nextAllTriggerVo == null)
            {
                return;
            }
            //判断当前引导的步骤是否正确
            List<GameNoviceGuideVO> levelTriggerList;
            if (module.nextAllTriggerVo.TryGetValue(NoviceGuideTriggerType.Level, out levelTriggerList))
            {
                if (levelTriggerList != null && levelTriggerList.Count > 0)
                {
                    int i = 0;
                    while (i < levelTriggerList.Count)
                    {
                        GameNoviceGuideVO vo = levelTriggerList[i];
                        if (vo == null)
                        {
                            i++;
                            continue;
                        }
                        if (vo.TouchType2 == 12)
                        {
                            //1.玩家当前等级>=配置等级差
                            if (vo.CheckLevelIsOk(Global.Data.roleData.Level))
                            {
                                List<GameNoviceGuideVO> tempGuideVoList;
                                if (nextAllGroupVo.TryGetValue(vo.GroupID, out tempGuideVoList))
                                {
                                    RoleLifeGameNoviceGuideVO = vo;
                                    module.mRoleLifeConfig = mGetRoleLifeConfig(RoleLifeGameNoviceGuideVO.Condition2);
                                    module.mIsStartRunRoleLife = true; ;
                                }
                            }
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// 用于获取本地RMS中存储的正在执行的组引导步骤ID字符串
        /// </summary>
        /// <returns></returns>
        public string GetRmsRunningGuideIdsStr()
        {
            // Returns an empty string when nothing has been saved for the role, which initConfig
            // treats as no running groups.
            return RoleSaveData.GetString("RunningGuideId", "");
        }
        /// <summary>
        /// 赋值给RMS。当点击了引导面版的某个按钮时调用此方法。
        /// </summary>
        /// <param name="runningVo"></param>
        public void SaveGuideIdToRms(GameNoviceGuideVO runningVo)
        {
            // Records the VO as its group's latest running step and rewrites the whole saved
            // string. Loop groups are never saved, and nothing happens before initConfig creates
            // the dictionary.
            if (runningVo != null && dictRunningGuideId != null)
            {
                if (runningVo.IsLoop)
                {
                    //循环引导组除外
                    return;
                }
                dictRunningGuideId[runningVo.GroupID] = runningVo.ID;
                DebugLog("保存组数据到RMS中 groupId:" + runningVo.GroupID);
                saveRms();
            }
        }

        public void RemoveGuideIdToRms(int groupId)
        {
            if (dictRunningGuideId == null)
            {
                return;
            }
            DebugLog("从RMS中移除组数据 groupId:" + groupId);
            // Dictionary.Remove returns false for a group that was not saved, so the store is
            // rewritten only when an entry really went away.
            bool isSave = dictRunningGuideId.Remove(groupId);
            if (isSave)
            {
                //只有发生了变化才保存
                saveRms();
            }
        }

        /// <summary>
        /// 保存一个记录当前引导组执行到第几步了数据的格式化数据
        /// </summary>
        public void saveRms()
        {
            // Writes the guide ids (not the group ids) joined by commas, with no trailing comma;
            // the counter j finds the last entry. Example: {12: 1203, 40: 4001} gives "1203,4001".
            // A null or empty dictionary writes an empty string, and initConfig maps each id back
            // to its group when reading.
            string filed = "RunningGuideId";
            if (dictRunningGuideId == null || dictRunningGuideId.Count <= 0)
            {
                //清除RMS
                RoleSaveData.SetString(filed, string.Empty);
                return;
            }
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            int j = 0;
            Dictionary<int, int>.Enumerator _enumerator = dictRunningGuideId.GetEnumerator();
            while (_enumerator.MoveNext())
            {
                var v = _enumerator.Current.Value;
                strBuilder.Append(v);
                if (j != dictRunningGuideId.Count - 1)
                {
                    //当执行到最后一条数据时，不加分隔符
                    strBuilder.Append(",");
                }
                j++;

            }
            string saveWorldPlayStr = strBuilder.ToString();
            strBuilder = null;
            RoleSaveData.SetString(filed, saveWorldPlayStr);
        }

        public void ShowFinishUI(GameNoviceGuideVO finishVO)
        {
            if (finishVO == null)
            {
                return;
            }
            // Mode 2 of the guide window, alongside modes 0 and 1 used by Update and
            // RunNextGuideVo.
            UIViewManager.Instance.OpenWindow(UIViewID.NoviceGuide, true, new object[] { finishVO, 2 });
        }

        /// <summary>
        /// The list is built on first use. While any listed view exists, Update keeps the pending
        /// candidate waiting instead of discarding it.
        /// </summary>
        public bool IsStopShowGuide()
        {
            //这个列表中界面在主界面可以触发其他的引导 但是界面在的时候就不让他打开引导界面
            if (mStopShowGuideUIList == null)
            {
                mStopShowGuideUIList = new List<int>();
                mStopShowGuideUIList.Add((int)UIViewID.RightBagMedicine);
                mStopShowGuideUIList.Add((int)UIViewID.MiddleTopMsgView);
                mStopShowGuideUIList.Add(10915);
            }
            for (int i = 0; i < mStopShowGuideUIList.Count; i++)
            {
                UIView uiView = UIViewManager.Instance.GetView(mStopShowGuideUIList[i], true);
                if (uiView != null)
                {
                    DebugLog("IsStopShowGuid 当前正有特殊UI阻止已触发的引导显示，该UI为 " + mStopShowGuideUIList[i]);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 帧检测的方式，把当前逻辑帧触发的引导打开
        /// 假设UI已经有打开的同一引导，则不检查
        /// </summary>
        public override void Update()
        {
            // Order: the distance and health watches may set a candidate first. The candidate is
            // then dropped if it is already shown, kept waiting when IsSkipCopy holds outside map
            // mode 0 or while IsStopShowGuide is true, dropped if it needs the hidden function
            // icons, and otherwise shown.
            if (!isUpdate) return;

            RunInDistanceGuide();
            RunRoleLifeGuide();
            if (currentFrameLogicVO == null) return;
            GameNoviceGuideUIView guideview = UIViewManager.Instance.GetView(UIViewID.NoviceGuide) as GameNoviceGuideUIView;
            // The same ID is already on screen, so there is nothing to do and the candidate is
            // discarded.
            if (guideview != null && guideview.GetCurrentShowGuideVo() != null && guideview.GetCurrentShowGuideVo().ID == currentFrameLogicVO.ID)
            {
                //正在显示的引导和当前帧逻辑赋值的引导是相同的
                currentFrameLogicVO = null;
                return;
            }
            //跳过场景的引导就不播了
            if (MapGameModeUtil.GetMapSceneUIClass(-1) != 0 && currentFrameLogicVO.IsSkipCopy)
            {
                // Returning without clearing keeps the candidate, so it is shown once the map mode
                // is 0 again, unless another candidate replaces it first.
                return;
            }
            if (IsStopShowGuide())
            {
                return;
            }

            GameNoviceGuideVO nextInFrame = currentFrameLogicVO;
            if (functionIconIsVisible == false && currentFrameLogicVO.IsFunctionIconGuide())
            {
                DebugLog("由于当前场景的FunctionIconView右上角的图标没有显示，已经触发的右上角图标引导就不要触发了:" + currentFrameLogicVO.ID);
                currentFrameLogicVO = null;
                return;
            }
            // A skill guide different from the one about to be shown loses its triggered state and
            // is no longer tracked.
            if (currentTriggerSkillVO != null)
            {
                if (currentTriggerSkillVO != nextInFrame)
                {
                    currentTriggerSkillVO.IsTrigged = false;
                    currentTriggerSkillVO = null;
                }
            }

            DebugLog("================================");
            DebugLog(strHelp);

            // setTrigger runs before the window opens, so the VO's state is updated first. The
            // open modes follow the same rule as RunNextGuideVo.
            setTrigger(nextInFrame);
            if (nextInFrame.IsHaveSkip && nextInFrame.Step == 1)
            {
                //1步骤的，播箭头引导面板
                UIViewManager.Instance.OpenWindow(UIViewID.NoviceGuide, true, new object[] { nextInFrame, 0 });
            }
            else
            {
                //2步骤,则保存一下，万一这时突然退出。则2步骤也算是执行了
                SaveGuideIdToRms(nextInFrame);
                //3 播文字箭头引导
                UIViewManager.Instance.OpenWindow(UIViewID.NoviceGuide, true, new object[] { nextInFrame, 1 });
            }

            // A step with IsEndRouting cancels auto path-finding as soon as it is shown.
            if (nextInFrame.IsEndRouting)
            {
                //[引导第X步 未完成的话 会打断自动寻路]
                GameInstance.Game.GameScene.CancelAutoFindRoad(true);
            }

            // The candidate is used up, so the next frame starts without one unless a trigger
            // chooses another.
            currentFrameLogicVO = null;
            strHelp = null;
        }

        #region 按钮点击的引导钩子函数
        public void OnStaticOnClick(TMButton btn)
        {
            // Each widget type's static click hook passes into InvokeClickBtnEvent with only its
            // own argument set; the TMImage position arguments are not used.
            InvokeClickBtnEvent(btn, null, null, null);
        }

        public void OnStaticOnClick(Button btn)
        {
            InvokeClickBtnEvent(null, btn, null, null);
        }
        public void OnStaticOnClick(Toggle toggle)
        {
            InvokeClickBtnEvent(null, null, null, toggle);
        }

        public void OnStaticOnClick(TMImage image, ZalbeRia.Vector2 localPosition, ZalbeRia.Vector2 cursorDelta)
        {
            InvokeClickBtnEvent(null, null, image, null);
        }
        #endregion;
        /// <summary>
        /// 判断用户点击的是否为引导聚焦的控件。如果不匹配则忽略当前点击。
        /// 当匹配时，关闭当前UI引导界面。执行下一个引导步骤
        /// </summary>
        /// <param name="tmbtn"></param>
        public void InvokeClickBtnEvent(TMButton tmbtn, Button btn, TMImage image, Toggle toggle)
        {
            // Acts only while the guide window is visible, the shown guide is GuideType 1, a
            // focused widget exists, and no main-line guide other than a TouchType2 8 one is held.
            // A click on the focused widget advances the group. Any other click closes the guide
            // when clickOtherRectIsCloseCurrentGuide is set, and is otherwise ignored.
            UIView showView = UIViewManager.Instance.GetView(UIViewID.NoviceGuide, true);
            if (showView == null || showView.IsVisible == false)
            {
                return;
            }

            OutWidgetPathName(tmbtn, btn, image);
            GameNoviceGuideVO currentGuideVo = Global.SafeRunFunction(getCurrentShowGuideVoFunction);
            if (currentGuideVo == null)
            {
                return;
            }
            if (currentGuideVo.GuideType != 1)
            {
                return;
            }
            Widget currentDestWidget = Global.SafeRunFunction(getCurrentShowDestWidgetFunction);
            if (currentDestWidget == null)
            {
                return;
            }
            if (currentTriggerMainLineTaskGuideVo != null && currentTriggerMainLineTaskGuideVo.TouchType2 != 8)
            {
                return;
            }
            #region 点击聚焦控件推进步骤
            // Each check compares the clicked control with the focused widget cast to that control
            // type; a failed cast yields null, so a control of another type does not match.
            if (tmbtn != null)
            {
                if (tmbtn == currentDestWidget as TMButton)
                {
                    RunNextGuideVo(currentGuideVo);
                    return;
                }
            }


            if (btn != null)
            {
                if (btn == currentDestWidget as Button)
                {
                    RunNextGuideVo(currentGuideVo);
                    return;
                }
            }

            if (image != null)
            {
                if (image == currentDestWidget as TMImage)
                {
                    RunNextGuideVo(currentGuideVo);
                    return;
                }
            }
            if (toggle != null)
            {
                if (toggle == currentDestWidget as Toggle)
                {
                    RunNextGuideVo(currentGuideVo);
                    return;
                }
            }
            #endregion;

            #region 点击了其他按钮
            //点击了其他按钮会关闭弱引导而不需要执行下一个引导
            if (currentGuideVo.clickOtherRectIsCloseCurrentGuide)
            {
                // currentTriggeredTriggerVO.ID is read here only when it is set.
                DebugLog("当前显示的是弱引导，玩家不听话点击了其他按钮，所以要关闭当前显示的弱引导界面  当前关闭的引导id:" + currentGuideVo.ID + " groupID:" + currentGuideVo.GroupID + " Name:" + currentGuideVo.Name + " 当前显示的和当前逻辑触发的是否是同一个:" + (currentTriggeredTriggerVO != null && currentGuideVo.ID == currentTriggeredTriggerVO.ID));
                // The guide closes without advancing, and its step goes back to untriggered.
                currentGuideVo.IsTrigged = false;

                UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                currentTriggeredTriggerVO = null;
                currentTriggerSkillVO = null;
                DebugLog("currentTriggeredTriggerVO = null");
            }

            #endregion;


        }

        /// <summary>
        /// Advances the shown guide the same way a click on its focused widget would, but without
        /// the GuideType, widget and main-line checks of InvokeClickBtnEvent.
        /// </summary>
        public static void ForceRunNextGuide()
        {
            GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            GameNoviceGuideVO currentGuideVo = Global.SafeRunFunction(module.getCurrentShowGuideVoFunction);
            if (currentGuideVo == null)
            {
                return;
            }
            module.RunNextGuideVo(currentGuideVo);
        }

        public void OutWidgetPathName(TMButton tmbtn, Button btn, TMImage image)
        {
        }

        /// <summary>
        /// Applies only to a held main-line guide that is also listed under UnfinishedMainTask.
        /// Once the role level passes its cap, it is untriggered, released and its window closed.
        /// The loop stops at the first ID match whether or not the cap was passed.
        /// </summary>
        public void OnLevelUpCheckData()
        {
            //当前角色正在触发了一个带有 触发类型是未完成任务的引导
            if (currentTriggerMainLineTaskGuideVo != null)
            {
                if (nextAllTriggerVo != null)
                {
                    List<GameNoviceGuideVO> unfinishedMainTaskTriggerList;
                    if (nextAllTriggerVo.TryGetValue(NoviceGuideTriggerType.UnfinishedMainTask, out unfinishedMainTaskTriggerList))
                    {
                        if (unfinishedMainTaskTriggerList != null && unfinishedMainTaskTriggerList.Count > 0)
                        {
                            //一旦角色已经升级太高了，那么这些主线任务类型的引导该删除了
                            for (int i = 0; i < unfinishedMainTaskTriggerList.Count; i++)
                            {
                                if (unfinishedMainTaskTriggerList[i].ID == currentTriggerMainLineTaskGuideVo.ID)
                                {
                                    if (unfinishedMainTaskTriggerList[i].CheckLevelIsToMax(Global.Data.roleData.Level))
                                    {
                                        currentTriggerMainLineTaskGuideVo.IsTrigged = false;
                                        currentTriggerMainLineTaskGuideVo = null;
                                        currentTriggeredTriggerVO = null;
                                        //发现当前已经点亮了主线任务导致的引导箭头，所以关闭它
                                        UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                                        DebugLog("当前引导是 主线任务引导，由于等级升级了，此引导超过角色的最大等级的限制了，所以得忽略此引导了");
                                    }
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// First closes and removes the shown guide's group if CheckIsDelCurrentVO holds for the
        /// shown VO. Then it collects every group with at least one such VO and removes each one
        /// without reporting to the server. Group ids are collected first because RemoveGroupFromVO
        /// changes nextAllGuideVoList, which is being enumerated.
        /// </summary>
        public void OnLevelUpCheckDelData()
        {
            GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            if (module == null)
                return;
            #region 界面上打开引导 且 引导配置了此条件 则将当前界面关闭
            UIView setView = UIViewManager.Instance.GetView(UIViewID.NoviceGuide, true);
            if (setView != null)
            {
                GameNoviceGuideUIView guideView = setView as GameNoviceGuideUIView;
                if (guideView != null)
                {
                    GameNoviceGuideVO showVo = guideView.GetCurrentShowGuideVo();
                    if (showVo != null)
                    {
                        if (showVo.CheckIsDelCurrentVO())
                        {
                            DebugLog("当前触发的引导是 showVo.id:" + showVo.ID + "， 由于等级超了，引导正在打开，所以先关闭引导再从内存中移除");

                            module.RemoveGroupFromVO(showVo.GroupID);
                            module.RemoveGuideIdToRms(showVo.GroupID);
                            this.currentTriggeredTriggerVO = null;
                            UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                        }
                    }
                }
            }
            #endregion;

            if (module.nextAllGuideVoList == null || module.nextAllGuideVoList.Count <= 0)
            {
                return;
            }

            List<int> groupIdList = new List<int>();
            Dictionary<int, GameNoviceGuideVO>.Enumerator setDict = module.nextAllGuideVoList.GetEnumerator();
            while (setDict.MoveNext())
            {
                GameNoviceGuideVO guideVO = setDict.Current.Value;
                if (guideVO.CheckIsDelCurrentVO())
                {
                    if (!groupIdList.Contains(guideVO.GroupID))
                    {
                        groupIdList.Add(guideVO.GroupID);
                    }
                }
            }

            for (int i = 0;i<groupIdList.Count;i++)
            {
                int groupID = groupIdList[i];
                DebugLog("当前删除的引导组ID是 " + groupID + "， 由于等级超了，这个引导没打开过也要被删除");
                //不发协议给服务器
                module.RemoveGroupFromVO(groupID);
                module.RemoveGuideIdToRms(groupID);
            }
        }

        /// <summary>
        /// 配置了 轻点完成删除配置 的指引
        /// </summary>
        /// <param name="inTaskId"></param>
        public void OnTaskCompCheckDelData(int inTaskId)
        {
            //1.完成任务的方式触发
            TaskVO inTask = FlatBufferVO<TaskVO>.Instance.GetData(inTaskId);
            // An unknown task id changes nothing. Otherwise this works like OnLevelUpCheckDelData,
            // but matches DeleteTask against the completed task. The shown guide's group is
            // removed without a report; a non-loop group removed that way is no longer in the list
            // for the second pass.
            if (inTask == null)
            {
                return;
            }

            #region 界面上打开引导 且 引导配置了 轻点完成删除配置 则将当前界面关闭。
            UIView setView = UIViewManager.Instance.GetView(UIViewID.NoviceGuide, true);
            if (setView != null)
            {
                GameNoviceGuideUIView guideView = setView as GameNoviceGuideUIView;
                if (guideView != null)
                {
                    GameNoviceGuideVO showVo = guideView.GetCurrentShowGuideVo();
                    if (showVo != null && showVo.DeleteTask == inTaskId)
                    {
                        DebugLog("当前触发的引导是 showVo.id:" + showVo.ID + "， 由于配置的删除任务完成了，引导正在打开，所以先关闭引导再从内存中移除");

                        RemoveGroupFromVO(showVo.GroupID);
                        RemoveGuideIdToRms(showVo.GroupID);
                        this.currentTriggeredTriggerVO = null;
                        UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                    }
                }
            }
            #endregion;

            if (nextAllGuideVoList == null || nextAllGuideVoList.Count <= 0)
            {
                return;
            }

            List<int> groupIdList = new List<int>();
            Dictionary<int, GameNoviceGuideVO>.Enumerator setDict = nextAllGuideVoList.GetEnumerator();
            while (setDict.MoveNext())
            {
                GameNoviceGuideVO guideVO = setDict.Current.Value;
                if (guideVO.DeleteTask == inTaskId)
                {
                    if (!groupIdList.Contains(guideVO.GroupID))
                    {
                        groupIdList.Add(guideVO.GroupID);
                    }
                }
            }

            for (int i = 0; i < groupIdList.Count; i++)
            {
                int groupID = groupIdList[i];
                DebugLog("当前删除的引导组ID是 " + groupID + "，由于配置的删除任务做完了，这个引导没打开过也要被删除");
                RemoveGroupFromVO(groupID);
                RemoveGuideIdToRms(groupID);

                // Groups removed in the collection pass are reported with the skip flag false,
                // whatever their IsHaveSkip is.
                SendGroupIdToServer(groupID, false);
            }
        }


        /// <summary>
        /// Clears runtime references and timers and stops Update, but keeps the config dictionaries
        /// and event registrations; OnResetData is the full teardown.
        /// </summary>
        protected override void InternalClose()
        {
            ClearData();
            isUpdate = false;
        }
        /// <summary>
        /// 清除设定
        /// </summary>
        public void ClearData()
        {
            // Both delay timers are disposed and their Tick detached, so neither delayed check is
            // left attached after close.
            functionIconIsVisible = false;
            currentTriggeredTriggerVO = null;
            currentTriggerSkillVO = null;
            currentTriggerMainLineTaskGuideVo = null;
            currentFrameLogicVO = null;
            strHelp = null;
            if (dialogUIClosedTimer != null)
            {
                dialogUIClosedTimer.Dispose();
                dialogUIClosedTimer.Tick = null;
                dialogUIClosedTimer = null;
            }
            if (dispatcherBug != null)
            {
                dispatcherBug.Dispose();
                dispatcherBug.Tick = null;
                dispatcherBug = null;
            }
        }

        /// <summary>
        /// 重连时，重连成功的逻辑（因为没有退出到登录界面，所以退出的时候，引导有可能已经被执行了，导致了引导没有被重置，重连后却继续下去了）
        /// </summary>
        public override void OnReconnect()
        {
            // Only ForceGuideIsRunFinish is reset; guide data and registrations stay as they are.
            GameInstance.LocalData.ForceGuideIsRunFinish = false;
        }

        public override void OnResetData(BackLoginEvent backEvent)
        {
            // Full teardown: every dictionary is emptied and nulled, every handler initConfig
            // added is unregistered, the single-delegate hooks are cleared and all pending ids are
            // set to zero. Because nextAllGuideVoList ends up null, the next initConfig rebuilds
            // everything.
            currentEventId = GuideCustomTriggerEventID.None;
            //所有的引导VO集合
            if (nextAllGuideVoList != null)
            {
                nextAllGuideVoList.Clear();
                nextAllGuideVoList = null;
            }
            //以组ID为KEY的 按step.xm排序的List存储和VO.next关联
            if (nextAllGroupVo != null)
            {
                Dictionary<int, List<GameNoviceGuideVO>>.Enumerator _enumerator = nextAllGroupVo.GetEnumerator();
                while (_enumerator.MoveNext())
                {
                    // The inner lists are cleared as well, so anything still holding one of these
                    // lists sees it empty.
                    _enumerator.Current.Value.Clear();
                }
                _enumerator.Dispose();
                nextAllGroupVo.Clear();
                nextAllGroupVo = null;
            }

            //以触发类型为key的List,缓存引导VO
            
            if (nextAllTriggerVo != null)
            {
                Dictionary<NoviceGuideTriggerType, List<GameNoviceGuideVO>>.Enumerator _enumerator = nextAllTriggerVo.GetEnumerator();
                while (_enumerator.MoveNext())
                {
                    _enumerator.Current.Value.Clear();
                }
                _enumerator.Dispose();
                nextAllTriggerVo.Clear();
                nextAllTriggerVo = null;
            }
            
            if (dictRunningGuideId != null)
            {
                dictRunningGuideId.Clear();
                dictRunningGuideId = null;
            }
            // Unsubscribed with the same method groups used in initConfig; delegates made from the
            // same method on the same instance compare equal, so each removal matches its
            // registration.
            UIViewManager.Instance.OnBeforeOpenViewEvent -= OnBeforeOpenView;
            UIViewManager.Instance.OnAfterOpenViewEvent -= OnAfterOpenView;
            UIViewManager.Instance.OnAfterCloseViewEvent -= OnAfterCloseView;

            UIEventCenter.Instance.UnRegisterObserver(EventType.LevelUp, OnTriggerLevelGuide);

            UIView.OnVisibleAction = null;

            TMButton.StaticOnClick = null;
            Button.StaticOnClick = null;
            TMImage.StaticOnClick = null;
            Toggle.StaticOnClick = null;

            UIEventCenter.Instance.UnRegisterObserver(EventType.CompleteMainTask, OnMainLineTaskComplete);
            UIEventCenter.Instance.UnRegisterObserver(EventType.RealJoyStickPressDown, OnRealJoyStickPressDown);
            UIEventCenter.Instance.UnRegisterObserver(EventType.ClickScreenCancelAutoFindRoad, OnRealJoyStickPressDown);
            UIEventCenter.Instance.UnRegisterObserver(EventType.RealJoyStickPressDown, RunRealJoyStickGuide);
            UIEventCenter.Instance.UnRegisterObserver(EventType.TransferEvent, OnTriggerLevelGuide);
            UIEventCenter.Instance.UnRegisterObserver(EventType.CompleteTask, OnBranchTaskComplete);
            UIEventCenter.Instance.UnRegisterObserver(EventType.AddTask, OnAddNewtask);
            UIEventCenter.Instance.UnRegisterObserver(EventType.OnClickTaskView, OnClickTaskView);
            UIEventCenter.Instance.UnRegisterObserver(EventType.SystemOpenMsg, OnSystemOpen);

            currentTriggeredTriggerVO = null;
            currentTriggerSkillVO = null;
            currentTriggerMainLineTaskGuideVo = null;
            functionIconIsVisible = false;
            currentFrameLogicVO = null;
            isUpdate = false;
            NewMaintaskId = 0;
            NewNotMaintaskId = 0;
            CompletetMainTaskId = 0;
            CompletetBranchTaskId = 0;
            CurOpenedSystemID = 0;
        }

        #region 新手引导上报服务器
        //======================
        //进入场景发送考试序列 相关
        /// <summary>
        /// 计算是否需要播放考试序列
        /// </summary>
        static public void CalcIsNeedPlaySceneSequence()
        {
            // Defaults to false. It becomes true only when role data and its guide data exist and
            // PLAY_SCENE_SEQUENCE_GROUP_ID is not recorded as executed.
            _IsNeedPlaySceneSequence = false;
            if (Global.Data.roleData != null)
            {
                TaskGuideData guideData = Global.Data.roleData.guideData;
                if (guideData != null)
                {
                    //发考试序列
                    if (!guideData.IsExecuted(PLAY_SCENE_SEQUENCE_GROUP_ID))
                    {
                        _IsNeedPlaySceneSequence = true;
                    }
                }
            }
        }

        /// <summary>
        /// 需要播放考试序列吗
        /// </summary>
        /// <returns></returns>
        static public bool IsNeedPlaySceneSequence()
        {
            return _IsNeedPlaySceneSequence;
        }

        /// <summary>
        /// 保存播放完成考试序列
        /// </summary>
        static public void SaveFinishPlaySceneSequence()
        {
            // The flag is cleared even when the module is not registered; the group is reported
            // with the skip flag false.
            _IsNeedPlaySceneSequence = false;
            GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            if (module != null)
            {
                module.SendGroupIdToServer(PLAY_SCENE_SEQUENCE_GROUP_ID,false);
            }
        }
        //======================
        //进入场景发送考试序列 相关
        #endregion;
        #region 调试
        static public void DebugLog(string str, bool isHelp = false, bool inIsPrintStack = false)
        {
            // Prints nothing unless IS_ENABLE_LOG is set. Lines with isHelp go through Debug.Log
            // and all others through Debug.LogError, each tagged with Time.frameCount.
            if (IS_ENABLE_LOG == false)
            {
                return;
            }

            if (isHelp)
            {
                Debug.Log(string.Format("【引导辅助相关日志】{0}  frameIndex:{1}", str, Time.frameCount), true, inIsPrintStack);
                return;
            }
            Debug.LogError(string.Format("【引导逻辑相关日志】{0} frameIndex:{1}", str, Time.frameCount), true, inIsPrintStack);
        }
        #endregion;
        /// <summary>
        /// 强制关闭类型为指定组的引导
        /// </summary>
        /// <param name="Group"></param>
        static public void GetSomeoneGroup(int Group)
        {
            // Only groups listed in GroupId_MustbeClose are recorded; any other id leaves
            // DelSomeoneGroup unchanged.
            if (GroupId_MustbeClose.Contains(Group))
            {
                DelSomeoneGroup = Group;
            }
        }

        /// <summary>
        /// 强制关闭类型为指定组的引导
        /// </summary>
        static public void CheckCloseOneGroupGuide()
        {
            // Acts once per recorded group. The window is closed and the group removed only if the
            // window currently shows that group, but DelSomeoneGroup goes back to 0 either way.
            if (DelSomeoneGroup != 0)
            {
                GameNoviceGuideUIView guideView = UIViewManager.Instance.GetView(UIViewID.NoviceGuide) as GameNoviceGuideUIView;
                if (guideView != null)
                {

                    if (guideView.GetCurrentShowGuideVo() != null && guideView.GetCurrentShowGuideVo().GroupID == DelSomeoneGroup)
                    {
                        DebugLog("因为引导的特殊性，强制关闭引导ID  " + DelSomeoneGroup);
                        /*  在引导打开时做了删除，再进来还是可以接引导 ，虽然引导删除了。没有重新加载所以要删除两次
                         * 
                         */
                        GameNoviceGuideModule noviceGuideModule = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
                        if (noviceGuideModule != null)
                        {
                            noviceGuideModule.RemoveGroupFromVO(DelSomeoneGroup);
                            noviceGuideModule.RemoveGuideIdToRms(DelSomeoneGroup);
                        }
                        UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                    }

                }
                DelSomeoneGroup = 0;
            }
        }
        /// <summary>
        /// 完成所有引导（提交所有组到服务端）GM专用--调用时先发引导开关命令，充值界面会用，有些引导没有跳过按钮，所有全部关闭
        /// </summary>
        static public void GMFinishedAllGuide()
        {
            // Reports every remaining group with its first entry's IsHaveSkip (false for an empty
            // list), then tears the module down with OnResetData.
            GameNoviceGuideModule module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            if (module == null)
            {
                return;
            }
            Dictionary<int, List<GameNoviceGuideVO>> nextAllGroupVo = module.nextAllGroupVo;
            if (nextAllGroupVo == null || nextAllGroupVo.Count <= 0)
            {
                return;
            }
            Dictionary<int, List<GameNoviceGuideVO>>.Enumerator groupEnumerator = nextAllGroupVo.GetEnumerator();
            while (groupEnumerator.MoveNext())
            {
                int groupId = groupEnumerator.Current.Key;
                bool IsHaveSkip = false;
                if (groupEnumerator.Current.Value != null && groupEnumerator.Current.Value.Count > 0)
                {
                    // The skip flag comes from the group's first entry in step order, as in
                    // checkVOXMLIsSafe.
                    IsHaveSkip = groupEnumerator.Current.Value[0].IsHaveSkip;
                }
                module.SendGroupIdToServer(groupId, IsHaveSkip);
            }

            module.OnResetData(BackLoginEvent.GameToLogin);
        }
        /// <summary>
        /// 当前显示的引导是否是强制引导
        /// </summary>
        /// <returns></returns>
        static public bool CurrentIsTriggerForceGuide()
        {
            // False when there is no guide window, no guide view of the expected type or no shown
            // VO; otherwise true for any GuideType other than 1.
            UIView view = UIViewManager.Instance.GetView(UIViewID.NoviceGuide, true);
            if (view == null)
            {
                return false;
            }
            GameNoviceGuideUIView guideUIView = view as GameNoviceGuideUIView;
            if (guideUIView == null)
            {
                return false;
            }
            GameNoviceGuideVO currentPlayGuideVO = guideUIView.GetCurrentShowGuideVo();
            if (currentPlayGuideVO == null)
            {
                return false;
            }
            return currentPlayGuideVO.GuideType != 1;
        }
        /// <summary>
        /// 根据ID重新获取一组引导（带多层）
        /// </summary>
        public void ReGetGuideByGroupId(int inGuideId)
        {
            //通过引导针对多级引导非强制引导关闭后再重新开启
            GameNoviceGuideVO templet = ConfigVO<GameNoviceGuideVO>.Instance.GetData(inGuideId);
            // Walks ids downward from inGuideId for at most Step entries, so the steps of a group
            // must have consecutive ids. It stops at an absent id or a change of group. Example:
            // id 5003 at Step 3 in group 50 restores 5003, 5002 and 5001.
            if (templet == null)
            {
                return;
            }

            //获取上一个引导
            for (int i = 0; i < templet.Step; ++i)
            {
                GameNoviceGuideVO temp = ConfigVO<GameNoviceGuideVO>.Instance.GetData(templet.ID - i);
                if (temp == null || temp.GroupID != templet.GroupID)
                {
                    break;
                }
                // Each restored VO has its flags reset and is added back to nextAllGuideVoList,
                // its group list and every trigger list it belongs to, skipping entries already
                // there. UpdateBasicData is not called, so nothing is re-sorted or relinked here.
                temp.IsTrigged = false;
                temp.IsClicked = false;

                //添加缓存
                if (!nextAllGuideVoList.ContainsKey(temp.ID))
                    nextAllGuideVoList.Add(temp.ID, temp);

                //整合
                List<GameNoviceGuideVO> tempList = null;
                if (nextAllGroupVo.ContainsKey(temp.GroupID))
                    tempList = nextAllGroupVo[temp.GroupID];

                if (tempList == null)
                {
                    tempList = new List<GameNoviceGuideVO>();
                    nextAllGroupVo[temp.GroupID] = tempList;
                }
                if (!tempList.Contains(temp))
                    tempList.Add(temp);

                Dictionary<NoviceGuideTriggerType, int[]> item = temp.DictTriggerConstData;
                if (item != null && item.Count > 0)
                {

                    Dictionary<NoviceGuideTriggerType, int[]>.Enumerator _enumerator = item.GetEnumerator();
                    while (_enumerator.MoveNext())
                    {
                        NoviceGuideTriggerType key = _enumerator.Current.Key;

                        List<GameNoviceGuideVO> tempListLast;
                        nextAllTriggerVo.TryGetValue(key, out tempListLast);
                        if (tempListLast == null)
                        {
                            tempListLast = new List<GameNoviceGuideVO>();
                            nextAllTriggerVo[key] = tempListLast;
                        }
                        if (!tempListLast.Contains(temp))
                            tempListLast.Add(temp);

                    }

                }
            }

            // The group's saved running step is dropped and the triggered reference cleared, so
            // the restored group can trigger again from its restored steps.
            RemoveGuideIdToRms(templet.GroupID);
            currentTriggeredTriggerVO = null;
        }
        #region 待切分
        //======================
        //消息上报服务器相关
        static public void OnRegisterCmd(GamePlayZone playZone)
        {
            // Routes server replies for CMD_SPR_TASK_GUIDE_RECORD to the static handler below.
            playZone.RegisterGameCommandCallback((int)TCPGameServerCmds.CMD_SPR_TASK_GUIDE_RECORD, CMD_SPR_TASK_GUIDE_RECORD);
        }

        /// <summary>
        /// 注册任务指引相关数据的数据注册
        /// </summary>
        static public void OnRegisterData()
        {
        }
        /// <summary>
        /// 把已经做过的组id传给服务器
        /// </summary>
        /// <param name="groupId"></param>
        public void SendGroupIdToServer(int groupId,bool isCanSkip)
        {
            // Reports a finished group without waiting for the reply. The request carries the role
            // id, group id and skip flag, is serialized with DataHelper and sent as a TCP packet
            // taken from the client's packet pool.
            CSTaskGuideRecordReq setReq = new CSTaskGuideRecordReq();
            setReq.roleId = Global.Data.RoleID;
            setReq.nGuideGroup = groupId;
            setReq.isCanSkip = isCanSkip;
            byte[] sysData = DataHelper.ObjectToBytes<CSTaskGuideRecordReq>(setReq);

            TCPOutPacket outPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, sysData, 0, sysData.Length, (ushort)TCPGameServerCmds.CMD_SPR_TASK_GUIDE_RECORD);

            GameInstance.Game.GameClient.SendData(outPacket);

        }
        /// <summary>
        /// 接受服务器对提交的任务ID的回复
        /// </summary>
        /// <param name="e"></param>
        static public void CMD_SPR_TASK_GUIDE_RECORD(SocketConnectEventArgs e)
        {
            // Deserializes the reply. A null result is logged; a non-success error code is passed
            // to Global.ShowErrorCodeHint and logged; success needs no further action.
            SCTaskGuideRecordRsp tmpUserData = DataHelperEx.BytesToObject<SCTaskGuideRecordRsp>(e.bytesData, 0, e.bytesData.Length);

            if (tmpUserData == null)
            {
                DebugLog("TaskGuideRecordRsp is Null");
                return;
            }
            int errorCode = tmpUserData.errcode;
            if (errorCode != ErrorCode.ERR_SUCCEED)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_TASK_GUIDE_RECORD, errorCode);
                DebugLog("提交引导组数据给服务器后，服务器回复 errorCode:" + errorCode);
                return;
            }
            return;
        }
        //======================
        //消息上报服务器相关
        #endregion;
    }
}

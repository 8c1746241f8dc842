/*
 * Runs the NPC dialogue screen (the GameGuide view) as a single shared module. Each entry point
 * (TriggerTaskPlot, ShowByTaskPlotId, ShowByTalkID, ShowNPCReward, ShowTaskFenzhi, ShowNPCTalk)
 * first stores the NPC, task and conversation in instance fields, then calls OpenUI. InternalOpen
 * and InternalClose read that same state, so the fields must be assigned before OpenUI. Talk lines
 * are handed out one at a time through OnShowTalk by ShowNextTalkText; after the last line,
 * EndTaskGameGuide either closes the view or hands control to the caller's callback. When another
 * view blocks GameGuide, the request is parked in CurCacheData and replayed when that view closes.
 * The lower part builds the per-NPC task and service lists and sends the NPC-related network
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRia;
using AldaRix.GameCore;
using AldaRix.GameData;
using AldaRix.Grid;
using AldaRix.Network;
using Server.Data;
using ProtoBuf;
using ProtoBuf.Serializers;
using PELLAREX;
using AldaRix.GameFramework;
using Server.Tools;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Logic side of the GameGuide view. One instance is shared through Instance, and all dialogue
    /// state lives in its fields.
    /// </summary>
    public class GameGuideModule : LogicModuleBase
    {
        /// <summary>
        /// Backing field for Instance. It is filled lazily from ModuleManager on first access.
        /// </summary>
        public static GameGuideModule _Instance;

        public static GameGuideModule Instance
        {
            get
            {
                // If GetUILogic returns null, nothing is cached, so every later access asks
                // ModuleManager again.
                if (_Instance == null)
                    _Instance = ModuleManager.Instance.GetUILogic<GameGuideModule>();
                return _Instance;
            }
        }

        /// <summary>
        /// Raised once for each talk line ShowNextTalkText hands out. Every event here is
        /// null-checked before it is invoked, so having no subscriber just skips the display.
        /// </summary>
        public Action<TalkLineVO> OnShowTalk;
        /// <summary>
        /// Raised by ShowNPCReward, with the role's TaskData, only on the accepted-task path after
        /// OpenUI.
        /// </summary>
        public Action<TaskData> OnShowTaskReward;
        /// <summary>
        /// Same role as OnShowTaskReward, but raised by ShowTaskFenzhi.
        /// </summary>
        public Action<TaskData> OnShowTaskFenzhi;
        /// <summary>
        /// Raised by ShowNPCTalk with the NPC role ID and the NPC config ID.
        /// </summary>
        public Action<long, int> OnShowNPCData;

        public delegate void ExtCallBackHandler(object sender, EventArgs e);

        /// <summary>
        /// When set, EndTaskGameGuide calls this with (this, null) instead of closing the view, so
        /// the caller decides when the dialogue ends.
        /// </summary>
        public ExtCallBackHandler mExtCallback;

        /// <summary>
        /// The plot that started the current conversation. It stays null for ShowByTalkID, which
        /// also turns ProcessAutoFindRoad into a no-op.
        /// </summary>
        public TaskPlotVO mCurPlot;
        /// <summary>
        /// Talk lines of the current conversation. EndTaskGameGuide sets it to null, and
        /// ShowNextTalkText treats null as "close the view".
        /// </summary>
        public TalkLineVO[] mConversations;
        /// <summary>
        /// Index of the next line to show. Every entry point resets it to 0, and ShowNextTalkText
        /// increments it after each line.
        /// </summary>
        public int mTalkContentIndex;

        /// <summary>
        /// Config ID of the extra service that GetNorlmalServerList appends for the dungeon-entry
        /// and InitforCission service types.
        /// </summary>
        public const int LEAVE_SERVERCE_ID = 999;
        /// <summary>
        /// Config ID of the service record that GetNorlmalServerList fills from an activity and
        /// appends for NpcOpenView NPCs.
        /// </summary>
        public const int ACTIVITY_SERVERCE_ID = 1000;

        /// <summary>
        /// Records which entry point started the dialogue. ShowNextTalkText checks it for
        /// SequenceTaskChat, and InternalClose resets it to None.
        /// </summary>
        public TriggerChatType mCurTriggerType = TriggerChatType.None;
        /// <summary>
        /// Holds one trigger request deferred while the GameGuide view is blocked.
        /// OnAfterCloseViewEvent replays it, and it is dropped on relogin or reconnect.
        /// </summary>
        public CacheShowData CurCacheData = null;
        /// <summary>
        /// Deadline for a delayed close, in Time.milliseconds. Update closes the view once the
        /// clock reaches it, and 0 means no delay is pending. CanCloseUI sets it to now + 2000.
        /// </summary>
        public int NextTaskPlotMillisecs = 0;
        /// <summary>
        /// When non-zero, ShowNextTalkText ignores calls that arrive within 1000 ms of this time.
        /// Here it is only reset to 0.
        /// </summary>
        public int mStartMillisecs = 0;

        //对话切换镜头时的状态
        public int ShowByTalkIDStartMillisecs = 0;

        /// <summary>
        /// 对话时状态下的镜头
        /// </summary>
        public NPCTalkCameraController mNPCTalkCamController = new NPCTalkCameraController();

        /// <summary>
        /// Main task that OnNPCRewardSubmit auto-accepts after a completed Main or Guild task.
        /// ShowNPCReward and ShowTaskFenzhi reset it to -1 before recomputing it.
        /// </summary>
        private int m_NextMainTaskID = 0;
        /// <summary>
        /// Task the dialogue is about. InternalClose sets it to -1, which makes OnNPCRewardSubmit
        /// return immediately.
        /// </summary>
        private int m_TaskID;

        public int NextMainTaskID
        {
            get { return m_NextMainTaskID; }
            set { m_NextMainTaskID = value; }
        }

        public int TaskID
        {
            get { return m_TaskID; }
            set { m_TaskID = value; }
        }

        /// <summary>
        /// True from the start of an NPC first-show animation until the animation's delay elapses.
        /// While it is set, TriggerTaskPlot and ShowNPCReward refuse to start.
        /// </summary>
        private bool IsShowingNpc = false;
        /// <summary>
        /// Set by ShowByTalkID and cleared on close. In this class it is only written to the
        /// EndTaskGameGuide log line.
        /// </summary>
        private bool mCurSequeueNpc = false;

        /// <summary>
        /// Task class copied from the TaskVO of the current task. InternalClose sets it to -1.
        /// </summary>
        private int TaskClass;
        /// <summary>
        /// Scene role ID of the NPC being talked to. Subtracting ObjectsManager.NPC_ROLE_BEGIN
        /// gives the NPC config ID used for config lookups.
        /// </summary>
        private long m_NpcRoleID;
        private int NpcExtensionID;
        /// <summary>
        /// Decides what OnNPCRewardSubmit does: None accepts the task, Accepted starts auto
        /// pathing, and Complete submits the task.
        /// </summary>
        private TaskStates mTaskState = TaskStates.None;
        /// <summary>
        /// Trigger mode passed to TriggerTaskPlot, stored for the current plot.
        /// </summary>
        private SystemHelpModes mMode;

        /// <summary>
        /// Hex colour strings for NPC and leader names. This class does not read them.
        /// </summary>
        public static string NpcColor = "FFFFFF";
        public static string LeaderColor = "e4c082";

        /// <summary>
        /// Read-only view of mCurTriggerType, used by ShowNextTalkText and by outside readers.
        /// </summary>
        public TriggerChatType CurTriggerType
        {
            get { return mCurTriggerType; }
        }

        /// <summary>
        /// Dereferences mConversations directly, so read it only while a conversation is loaded.
        /// EndTaskGameGuide sets the array to null.
        /// </summary>
        public int ConversationsLength
        {
            get { return mConversations.Length; }
        }


        /// <summary>
        /// Minimum time, in seconds, before ShowByTalkID's conversation may end. InternalClose
        /// resets it to 0, which disables the hold.
        /// </summary>
        public float minShowTime = 0f;

        /// <summary>
        /// Write-only setter for the same minimum-show time.
        /// </summary>
        public float MinShowTime
        {
            set { minShowTime = value; }
        }
        #region Public methods

        /// <summary>
        /// Snapshot of a trigger request deferred by CheckTriggerChatContinueAndCache. TalkID and
        /// minShowTime are not filled by that method.
        /// </summary>
        public class CacheShowData
        {
            public TriggerChatType triggerChatType;
            public long npcRoleID;
            public SystemHelpModes mode;
            public int TaskID;
            public int TalkID;
            public float minShowTime;
            public bool IsNewTask;

            //对话结束回调
            public ExtCallBackHandler extCallBack;
        }


        /// <summary>
        /// Runs when the view opens. If GameGuide is not currently blocked, it dismounts the
        /// leader, hides surroundings and input, moves the leader to the NPC's interaction
        /// distance, and switches to mNPCTalkCamController with a yaw, pitch, distance and focus
        /// derived from NPC config. If the view is blocked, it closes again at once.
        /// </summary>
        protected internal override void InternalOpen(params object[] argument)
        {
            if (!UIViewManager.Instance.CheckPreferView(UIViewID.GameGuide))
            {
                // Converts the role ID to the config ID. For example, a role ID of NPC_ROLE_BEGIN
                // + 305 gives config ID 305.
                int npcExtensionID = (int)(m_NpcRoleID - ObjectsManager.NPC_ROLE_BEGIN);
                NpcSprite npcSprite = ObjectsManager.FindSprite(m_NpcRoleID) as NpcSprite;
                NPCInfoVO npcVo = FlatBufferVO<NPCInfoVO>.Instance.GetData(npcExtensionID);

                // Dismounts the leader. InternalClose loads the horse again only when no dialogue,
                // named task or transfer sequence is active.
                GameInstance.Game.GameScene.Leader.HorseControl.UnLoadHorse(false, true);

                // Hides other roles, names, bubbles and the pet for the dialogue. ShowAround(true)
                // in InternalClose reverses this.
                ShowAround(false);

                //打开对话，相当于记录外面没有正在与其他npc进行对话
                GameInstance.Game.OnNpcDialogOpenedOrClose(npcExtensionID, 0);

                SpriteBubbleManager.StopAllBubbleVoice(-1);
                CameraManager.Instance.Reset();
                CameraManager.Instance.CurAddYOffset = 0f;
                CameraManager.Instance.AdditionYOffset = 0f;
                GameInstance.Game.GameScene.CancelAutoFindRoad();
                // Player input stays disabled until InternalClose re-enables it.
                GameInstance.Game.GameScene.DisableInput = true;
                GameInstance.LocalData.IsOpenNpcDialog = true;
                // Publishes the dialogue flags to the shared LocalData store. InternalClose clears
                // IsOpenNpcDialog.
                GameInstance.LocalData.CurDialogNpcRoleID = m_NpcRoleID;

                LeaderSprite leader = GameInstance.Game.GameScene.Leader;
                // Hides the weapon and wings and forces minimum LOD for the dialogue.
                // InternalClose restores the weapon (unless a sequence plays) and LOD.
                leader.WeaponActive(false, false);
                leader.UpdateWingsVisibility(false);
                leader.SetForceMinLOD(true);

                // 关闭士力牌界面
                ShiLiHotfixGameInterface.CloseShiLiAndShengQiUIView();

                // 光晕太多太亮 DynamicCSM使用总开关
                // 在NPC对话，头部对话和游戏引导时停用动态阴影调节
                EnvironmentMgr.SetUseDynamicCSM(false);

                // Defaults for when no NPC config is found: a 1000 camera distance focused on the
                // leader.
                float yaw, pitch;
                int distance = 1000;
                Vector3 focusPos = leader.RootTrans.position;

                //第一次进入游戏没有npc
                if (npcVo != null)
                {
                    // A spawned sprite gives exact positions. Without one, the else branch falls
                    // back to the NPC's map point from ConfigMap.
                    if (npcSprite != null)
                    {
                        npcSprite.SetForceMinLOD(true);
                        //判断是否开场剧情
                        if (!NamedTask.InNameTasked())
                        {
                            NamedTask.ClearAllRes();

                            // Direction from NPC to leader, scaled to InteractDist. With the
                            // leader at (10,0), the NPC at (0,0) and InteractDist 3, v1 is (3,0)
                            // and the leader is placed at (3,0).
                            Vector2 vector = leader.Coordinate - npcSprite.Coordinate;
                            Vector2 v1 = vector.normalized * npcVo.InteractDist;
                            
                            // Saves the pre-dialogue coordinate so InternalClose can put the
                            // leader back.
                            leader.RoleAction.Vars.LeaderActualPos = leader.Coordinate;
                            Point point = npcSprite.Coordinate + new Point(v1.x, v1.y);
                            // If the spot beside the NPC is blocked, the leader is placed
                            // InteractDist along the NPC's facing instead, using (-forward.x,
                            // forward.y).
                            if (GameInstance.Game.GameScene.CurrentMapData.OnObstruction(point))
                            {
                                Vector2 vnpc = new Vector2(-npcSprite.RootTrans.forward.x, npcSprite.RootTrans.forward.y);
                                Vector2 vl = vnpc.normalized * npcVo.InteractDist;
                                Point pointl = npcSprite.Coordinate + new Point(vl.x, vl.y);
                                leader.Coordinate = npcSprite.Coordinate + new Point(vl.x, vl.y);
                            }
                            else
                            {
                                leader.Coordinate = npcSprite.Coordinate + new Point(v1.x, v1.y);
                            }
                        }

                        focusPos = leader.RootTrans.position;
                        float heightOffset = leader.BodyHeight;
                        // Turns the leader to face the NPC, starting from its current rotation.
                        Quaternion rotation = MathUtils.GetRotationByTwoPoint(leader.Coordinate, npcSprite.Coordinate, leader.Rotation);
                        leader.Rotation = rotation;
                        mNPCTalkCamController.IsCanRotateCamera = npcVo == null ? false : npcVo.IsMoveInteractCam;

                        // Depth of field is built from the NPC config. The frame cap of 24 set
                        // here is undone by RVarMaxFPS.ResetValue in InternalClose, and the DOF
                        // scale is zeroed there.
                        if (npcVo.IsOpenDepthOfField)
                        {
                            CameraManager.Instance.MainCamera.SetDOFSettings(CameraManager.BuildDOFSettings(npcVo.InteractCamDist, npcVo.FocalRegion, npcVo.NearTranslationRegion, npcVo.FarTranslationRegion, UnifiedConfig.SpecialPara.GetFloatData("NpcTalk_DepthOfFieldScale")));
                            //摄像机活动超时摄像机重连失败，原因帧率只有个位数，所以先锁帧率为24
                            Application.SetConsoleVariable("t.MaxFPS", 24f);
                        }


                        // Focus sits midway between leader and NPC, raised by their average body
                        // height. For example, heights 180 and 200 give 190, and a
                        // CameraFocusOffset component of 500 adds 190 * 500 * 0.001 = 95 on that
                        // axis.
                        focusPos = (focusPos + npcSprite.RootTrans.position) * 0.5f;
                        heightOffset = (heightOffset + npcSprite.BodyHeight) * 0.5f;
                        // Adds the per-NPC yaw offset from config to the NPC's target facing.
                        npcSprite.TargetYAngle += npcVo.NpcRotateYange; //局部偏转
                        focusPos += heightOffset * npcVo.CameraFocusOffset * 0.001f;
                        distance = npcVo.InteractCamDist;
                    }
                    else
                    {
                        focusPos = leader.RootTrans.position;
                        float heightOffset = leader.BodyHeight;
                        // Map point of the NPC. Its X is negated below, and its Z is taken from
                        // the leader, to match world coordinates.
                        Point point = ConfigMap.GetNPCPointByID(GameInstance.Game.GameScene.MapCode, npcExtensionID);

                        focusPos = (focusPos + new Vector3(-1 * point.X, point.Y, leader.RootTrans.position.z)) * 0.5f;

                        distance = npcVo.InteractCamDist;
                        // Lifts the focus by the leader's height times the NPCTalkCamHeight
                        // parameter, scaled by 0.001.
                        focusPos.z = focusPos.z + heightOffset * UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.NPCTalkCamHeight) * 0.001f;
                    }
                }
                else
                {
                    Debug.LogError("NPC Load Fail And NpcConfig Not Found ID = " + npcExtensionID);
                }

                Quaternion rot = leader.Rotation;
                yaw = CameraManager.Instance.CurYawAngle;
                pitch = CameraManager.Instance.CurPitchAngle;
                GMUtils.LeaderToNpcYawAngle = rot.eulerAngles.z;
                // Yaw is the leader's facing minus GMUtils.Angle when that is positive, otherwise
                // minus the NPC's HorizonAngle. With facing 90, Angle 0 and HorizonAngle 30, yaw
                // is 60.
                yaw = rot.eulerAngles.z - (GMUtils.Angle > 0 ? GMUtils.Angle : (npcVo != null ? npcVo.HorizonAngle : 0));
                // Pitch adds the NPC's VerticalAngle, or 0 when there is no config.
                pitch = rot.y + (npcVo == null ? 0f : npcVo.VerticalAngle);
                var curController = CameraManager.Instance.CurrentController;

                //平滑论对话的初始FOV不动
                mNPCTalkCamController.CurFOV = curController.CurFOV;
                mNPCTalkCamController.TargetFOV = curController.TargetFOV;
                mNPCTalkCamController.Set(yaw, pitch, distance, focusPos);
                CameraManager.Instance.GestureDetector.SetActive(true);

                // Casts from the proposed camera position toward the leader, and toward the NPC
                // when its sprite exists, against the Ground layer only, up to 10000 units.
                var _startPos = mNPCTalkCamController.POV.position;
                var _direction = leader.RootTrans.position - _startPos;
                var _direction1 = _startPos;
                if (npcSprite != null)
                {
                    _direction1 = npcSprite.RootTrans.position - _startPos;
                }
                RayCastHit _hitInfo;
                if ((Physics.RayCast(out _hitInfo, _startPos, _direction.normalized, 10000f, 1 << LayerMask.Ground) && _hitInfo.gameObject) ||
                    (Physics.RayCast(out _hitInfo, _startPos, _direction1.normalized, 10000f, 1 << LayerMask.Ground) && _hitInfo.gameObject))
                {
                    // If either ray hits ground, the yaw is replaced by the leader's facing plus
                    // the InteractHorizontalAngle parameter, and the controller is set again.
                    yaw = rot.eulerAngles.z + UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.InteractHorizontalAngle);
                    mNPCTalkCamController.Set(yaw, pitch, distance, focusPos);
                }

                CameraManager.Instance.SwitchController(mNPCTalkCamController, 0, false, false);
            }
            else
            {
                // GameGuide is blocked by a preferred view, so the open is undone immediately.
                CloseUI();
            }
        }
        /// <summary>
        /// Undoes InternalOpen: it restores FPS, camera, input, visibility, leader position,
        /// weapon, horse and LOD. It also clears timers and task state so a later dialogue starts
        /// clean.
        /// </summary>
        protected override void InternalClose()
        {
            // Removes the 24 FPS cap that InternalOpen may have set for depth of field.
            QualityManager.RVarMaxFPS.ResetValue();
            // 光晕太多太亮 动态阴影暂停后给函数体内添加恢复动态阴影 
            // 统一对动态直接的管理，其他管理分支本地不要设置

            CameraManager.Instance.Reset();

            GameInstance.Game.GameScene.DisableInput = false;
            CameraManager.Instance.GestureDetector.AvoidJoyMode = true;
            // Clearing the deadline stops Update from closing the view again.
            NextTaskPlotMillisecs = 0;
            mStartMillisecs = 0;
            ShowByTalkIDStartMillisecs = 0;
            minShowTime = 0f;
            mCurSequeueNpc = false;
            IsShowingNpc = false;
            TaskClass = -1;
            GameInstance.Game.GameScene.Leader.RoleAction.Vars.IsSquat = false;
            UIEventCenter.Instance.Execute(EventType.OpenEraUI);

            ShowAround(true);

            //切换到自由旋转Controller
            if (CameraManager.Instance.CurrentController == mNPCTalkCamController)
            {
                TargetCameraController prevController;
                if (CameraManager.Instance.Use3DCamera)
                    prevController = CameraManager.Instance.DefaultFreeRotateController;
                else
                    prevController = CameraManager.Instance.DefaultTopDownController;
                Transform leaderTrans = GameInstance.Game.GameScene.Leader.RootTrans;

                float angle;
                TaskVO tvo = FlatBufferVO<TaskVO>.Instance.GetData(TaskID);
                // A task with ChangeCam > 0 sets the yaw after the dialogue. Otherwise the
                // previous controller keeps its own yaw.
                if (tvo != null && tvo.ChangeCam > 0)
                {
                    angle = tvo.ChangeCam;
                }
                else
                {
                    angle = prevController.YawAngle;
                }

                prevController.Set(angle, prevController.PitchAngle,
                    prevController.Distance, leaderTrans, prevController.YOffset);
                CameraManager.Instance.SwitchController(prevController, 0, false, false);
                CameraManager.Instance.GestureDetector.SetActive(false);
            }

            // -1 marks no task, so OnNPCRewardSubmit does nothing until a new task is set.
            TaskID = -1;

            mCurTriggerType = TriggerChatType.None;

            LeaderSprite leader = GameInstance.Game.GameScene.Leader;

            //lineMessage录像不保存mLeaderActualCoordinate赋值是有问题的
            if (m_NpcRoleID > 0 && leader.RoleAction.Vars.LeaderActualPos != Point.zero)
            {
                leader.Coordinate = leader.RoleAction.Vars.LeaderActualPos;
                leader.RoleAction.Vars.LeaderActualPos = Point.zero;
            }

            // While a sequence is playing, the weapon stays hidden.
            if (!GameInstance.LocalData.IsPlayingSequence)
            {
                leader.WeaponActive(true, false);
            }

            NpcSprite targetNpc = ObjectsManager.FindSprite(m_NpcRoleID) as NpcSprite;
            if (targetNpc != null)
            {
                targetNpc.ResetNpcBodyHeight();
                targetNpc.SetForceMinLOD(false);
            }
            
            int npcExtensionID = (int)(m_NpcRoleID - ObjectsManager.NPC_ROLE_BEGIN);
            // Close notification, paired with the 0 sent from InternalOpen.
            GameInstance.Game.OnNpcDialogOpenedOrClose(npcExtensionID, 1);
            GameInstance.LocalData.IsOpenNpcDialog = false;

            CameraManager.Instance.MainCamera.SetDOFScale(0);

            // Reports the interaction with this NPC, passing 1 as the last argument.
            GameInstance.Game.SpriteInteractNpc(Global.Data.RoleID, npcExtensionID, 1);
            TaskModule.Instance.NpcBranchLineData = null;


            // 光晕太多太亮 一旦动态CSM消失就会变亮 凡是暂停动态阴影的函数体内必须加恢复代码函数
            EnvironmentMgr.SetUseDynamicCSM(true);

            // 此处坐骑可能会有问题，又忘加了。先判断一下
            if (!GameInstance.LocalData.IsOpenNpcDialog && !NamedTask.IsInNameTaskState() && !GameInstance.LocalData.IsPlayingTransferSequence)
                leader.HorseControl.LoadHorse(false);

            // 解决隐藏主角翅膀后，翅膀未被释放问题
            leader.UpdateWingsVisibility(false);
            leader.UpdateRootHeightOffset();
            leader.SetForceMinLOD(false);
        }

        /// <summary>
        /// Drives the delayed close scheduled by CanCloseUI.
        /// </summary>
        public override void Update()
        {
            if (NextTaskPlotMillisecs > 0 && Time.milliseconds >= NextTaskPlotMillisecs)
            {
                // Uses the default forceClose = true, so the delayed close is not checked again.
                CloseUI();
            }
        }

        /// <summary>
        /// On relogin, drops any deferred request and the view-close subscription so a stale
        /// request is not replayed.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            base.OnResetData(backEvent);
            CurCacheData = null;
            UIViewManager.Instance.OnAfterCloseViewEvent -= OnAfterCloseViewEvent;
        }

        /// <summary>
        /// Same cleanup as OnResetData, done on reconnect.
        /// </summary>
        public override void OnReconnect()
        {
            base.OnReconnect();
            CurCacheData = null;
            UIViewManager.Instance.OnAfterCloseViewEvent -= OnAfterCloseViewEvent;
        }

        private void OpenUI()
        {
            UIViewManager.Instance.OpenWindow(UIViewID.GameGuide);
        }

        /// <summary>
        /// Returns false and schedules a close 2000 ms later when the next task is a dialogue with
        /// the same target NPC and runs automatically. For example, task 100 with NextTask 101
        /// (Dialogue, same TargetNPC1, auto) keeps the view open two more seconds.
        /// </summary>
        private bool CanCloseUI()
        {
            if (TaskID > 0)
            {
                TaskVO curData = FlatBufferVO<TaskVO>.Instance.GetData(TaskID);
                TaskVO nextData = curData != null ? FlatBufferVO<TaskVO>.Instance.GetData(curData.NextTask) : null;
                if (curData != null && nextData != null && nextData.TargetType1 == (int)TaskTarget.Dialogue)
                {
                    if (AutoAll.IsAuto(nextData.ID, nextData.IsAutoRun) && curData.TargetNPC1 == nextData.TargetNPC1)
                    {
                        NextTaskPlotMillisecs = Time.milliseconds + 2000;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// forceClose (the default) closes at once. false goes through CanCloseUI, which may
        /// postpone the close.
        /// </summary>
        public void CloseUI(bool forceClose = true)
        {
            if (forceClose)
            {
                UIViewManager.Instance.CloseWindow(UIViewID.GameGuide);
            }
            else
            {
                if (CanCloseUI())
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.GameGuide);
                }
            }
        }

        #endregion
        /// <summary>
        /// Subscribed only while a request is cached. When a view related to NPCChuChang closes, it
        /// replays the cached request by its type, then clears the cache and unsubscribes.
        /// </summary>
        public void OnAfterCloseViewEvent(int viewID)
        {
            Debug.Log("对话---------OnAfterCloseViewEvent " + viewID);
            //关闭形象界面后，打开
            if (UIRelationTable.IsRelation((int)UIViewID.NPCChuChang, viewID))
            {
                if (CurCacheData != null)
                {
                    switch (CurCacheData.triggerChatType)
                    {
                        case TriggerChatType.TaskChat:
                            // Replays the task plot with the stored mode and callback. It
                            // re-enters the cache check, so it can defer again if GameGuide is
                            // still blocked.
                            TriggerTaskPlot(CurCacheData.npcRoleID, CurCacheData.mode, CurCacheData.TaskID, CurCacheData.extCallBack);
                            break;
                        case TriggerChatType.RewardChat:
                            // Rebuilds the NPC config ID from the role ID and replays as an
                            // accepted (newTask = false) reward dialogue.
                            ShowNPCReward(CurCacheData.npcRoleID, (int)(CurCacheData.npcRoleID - ObjectsManager.NPC_ROLE_BEGIN), CurCacheData.TaskID, false);
                            break;
                        case TriggerChatType.SequenceTaskChat:
                            // Sequence dialogues are not reopened here. The sequence is told to
                            // continue with the stored task ID.
                            UIEventCenter.Instance.Execute(EventType.ContinueSequence, CurCacheData.TaskID);
                            break;
                        default:
                            break;
                    }
                    CurCacheData = null;
                    UIViewManager.Instance.OnAfterCloseViewEvent -= OnAfterCloseViewEvent;
                }
            }
        }

        /// <summary>
        /// Returns true when the caller may show the dialogue now. If GameGuide is blocked, it
        /// overwrites the single cached request with these arguments, subscribes to view-close
        /// events and returns false, so only the latest deferred request survives.
        /// </summary>
        public bool CheckTriggerChatContinueAndCache(TriggerChatType triggerType, long npcRoleID, int taskID,
        SystemHelpModes mode = SystemHelpModes.None, ExtCallBackHandler extCallBack = null, bool newTask = false)
        {
            if (UIViewManager.Instance.CheckPreferView(UIViewID.GameGuide))
            {
                if (CurCacheData == null)
                    CurCacheData = new CacheShowData();

                CurCacheData.triggerChatType = triggerType;
                CurCacheData.npcRoleID = npcRoleID;
                CurCacheData.mode = mode;
                CurCacheData.TaskID = taskID;
                CurCacheData.extCallBack = extCallBack;
                CurCacheData.IsNewTask = newTask;
                UIViewManager.Instance.OnAfterCloseViewEvent += OnAfterCloseViewEvent;

                return false;
            }
            else
            {
                return true;

            }
        }

        #region Logic
        /// <summary>
        /// Finds the plot whose TriggerCondition equals mode and whose TimeParameters equals the
        /// task ID. It returns false if the NPC first-show is running or no plot matches, and true
        /// once the request is shown or deferred.
        /// </summary>
        public bool TriggerTaskPlot(long npcRoleID, SystemHelpModes mode, int timeParameters, ExtCallBackHandler extCallBack = null)
        {
            if (IsShowingNpc)
            {
                return false;
            }

            var tplot = ConfigVO<TaskPlotVO>.Instance;
            TaskPlotVO plotVo = null;
            // Linear scan of all plots. The first match in enumeration order is used.
            foreach (var p in tplot.GetData())
            {
                var tvo = p.Value;
                if (tvo.TriggerCondition == (int)mode && tvo.TimeParameters == timeParameters)
                {
                    plotVo = tvo;
                    break;
                }
            }
            if (plotVo == null)
            {
                return false;
            }

            // Deferred because GameGuide is blocked. This still counts as handled, so it returns
            // true.
            if (!CheckTriggerChatContinueAndCache(TriggerChatType.TaskChat, npcRoleID, timeParameters, mode, extCallBack, false))
            {
                return true;
            }

            TaskVO tvo1 = FlatBufferVO<TaskVO>.Instance.GetData(timeParameters);

            mCurTriggerType = TriggerChatType.TaskChat;
            mMode = mode;
            // Cancels any delayed close from an earlier plot so it cannot close this one.
            NextTaskPlotMillisecs = 0;

            int targetTaskID = 0;
            TaskVO mainTask = TaskVOLogic.FindNextTask(TaskClasses.Main);
            if (mainTask != null)
            {
                targetTaskID = mainTask.ID;
            }

            int npcExtensionID = (int)(npcRoleID - ObjectsManager.NPC_ROLE_BEGIN);
            // The first-show animation plays only when a next main task exists and NpcFirstShowVO
            // marks this NPC for that task.
            if (mainTask != null && NpcFirstShowVO.IsDisplayAnimation(targetTaskID, npcExtensionID))
            {
                var firstShowVO = NpcFirstShowVO.GetNpcFirstShowVOByTaskID(targetTaskID);
                if (firstShowVO != null)
                {
                    // Blocks re-entry and hides the full-game UI layer while the first-show camera
                    // runs.
                    IsShowingNpc = true;
                    UIViewManager.Instance.SetDownLayerVisibility(LayerTypeEnum.FullGame, UIVisibility.Collapsed);
                    // 不隐藏界面 会导致那个UI上的ModelView的东西加载产生边缘情况 其他地方极低概率发生
                    ShowAround(false);

                    NpcSprite npc = ObjectsManager.FindSprite(npcRoleID) as NpcSprite;
                    // Builds the first-show camera and animation. It is defined as a lambda and
                    // invoked immediately below.
                    Action _action = () =>
                    {
                        var controller = new FreeRotateCamController();
                        int[] pos = firstShowVO.GetVec3();
                        Vector3 cameraFocusPos;
                        float firstAngle;
                        // Focuses on the NPC sprite and its facing when the sprite is loaded.
                        // Otherwise it uses the NPC's map point and the direction from the NPC to
                        // the leader.
                        if (npc != null && npc.Animation != null)
                        {
                            npc.Animation.Play(firstShowVO.Action, WrapMode.Once, false);
                            cameraFocusPos = npc.RootTrans.position;
                            firstAngle = npc.RootTrans.eulerAngles.z;
                            npc.SetForceMinLOD(true);
                        }
                        else
                        {
                            var _point = ConfigMap.GetNPCPointByID(GameInstance.Game.GameScene.MapCode, npcExtensionID);
                            cameraFocusPos = new Vector3(_point.X * -1, _point.Y, GameInstance.Game.GameScene.Leader.RootTrans.position.z);
                            if (GameInstance.Game.GameScene.Leader != null)
                            {
                                var sub = GameInstance.Game.GameScene.Leader.RootTrans.position - cameraFocusPos;
                                sub.z = 0;
                                firstAngle = Quaternion.LookRotation(sub).eulerAngles.z;
                            }
                            else
                            {
                                firstAngle = 0;
                            }
                        }

                        if (pos != null)
                        {
                            // The camera faces the NPC from the front: yaw is the facing + 180,
                            // with pitch and distance from entries 1 and 2 of GetVec3. A facing of
                            // 30 gives yaw 210. Focus is raised by CamFocus.
                            controller.Set(firstAngle + 180, pos[1], pos[2], cameraFocusPos + new Vector3(0, 0, firstShowVO.CamFocus));
                        }
                        CameraManager.Instance.SwitchController(controller, 0, true, false);
                        GameInstance.Game.GameScene.DisableInput = true;
                        LeaderSprite leaderSprite =  GameInstance.Game.GameScene.Leader;
                        if (leaderSprite != null)
                        {
                            leaderSprite.HideObject();
                        }
                        // The camera animation's length becomes the delay before the NPCChuChang
                        // view opens.
                        float animationTime = CameraManager.Instance.MainCamera.PlayAnim(firstShowVO.Sequence);
                        // 播放下一个
                        UIHelper.DelayInvoke(animationTime, (s, e) =>
                        {
                            // The re-entry block is cleared once the animation time has passed,
                            // before the NPCChuChang view opens.
                            IsShowingNpc = false;
                            UIViewManager.Instance.SafeOpenWindow(UIViewID.NPCChuChang, (view) =>
                            {
                                NpcFirstShowUIView a = view as NpcFirstShowUIView;
                                // When NPCChuChang closes, the camera, input, leader and UI layer
                                // are restored, and then the same setup as the direct branch opens
                                // the dialogue.
                                a.CloseCallback = () =>
                                {
                                    //初始化到披挂完成时的位置
                                    var tc = CameraManager.Instance.Use3DCamera ? CameraManager.Instance.PrevController : CameraManager.Instance.DefaultTopDownController;
                                    Transform leaderTrans = GameInstance.Game.GameScene.Leader.RootTrans;

                                    tc.Set(tc.YawAngle, tc.PitchAngle, tc.Distance, leaderTrans, tc.YOffset);
                                    CameraManager.Instance.SwitchController(tc, 0, false, false);

                                    GameInstance.Game.GameScene.DisableInput = false;
                                    if (leaderSprite != null)
                                    {
                                        leaderSprite.ShowObject();
                                    }
                                    UIViewManager.Instance.SetDownLayerVisibility(LayerTypeEnum.FullGame, UIVisibility.SelfHitTestInvisible);
                                    ShowAround(true);

                                    TaskID = timeParameters;
                                    m_NpcRoleID = npcRoleID;
                                    mCurPlot = plotVo;
                                    mTalkContentIndex = 0;
                                    TaskClass = tvo1.TaskClass;
                                    mConversations = TalkLinesVOLogic.GetConversation(mCurPlot.TalkID);
                                    // Needs at least one talk line, since index 0 is read to pick
                                    // the leader's pose.
                                    InternalUpdatePlayerAnim(mConversations[0]);
                                    mExtCallback = extCallBack;
                                    OpenUI();
                                    ShowNextTalkText();
                                };
                                // If the NPCChuChang view reports an error, the camera and UI are
                                // restored without starting the dialogue.
                                a.ErrorCallback = () =>
                                {
                                    ResetNPCChuChang(null);
                                };
                            }, false, firstShowVO);
                        });
                    };
                    _action();
                }
            }
            else
            {
                // Direct path: state is stored first, because OpenUI and ShowNextTalkText read it.
                TaskID = timeParameters;
                m_NpcRoleID = npcRoleID;
                mExtCallback = extCallBack;
                mCurPlot = plotVo;
                TaskClass = tvo1.TaskClass;
                mTalkContentIndex = 0;
                mConversations = TalkLinesVOLogic.GetConversation(mCurPlot.TalkID);
                InternalUpdatePlayerAnim(mConversations[0]);
                OpenUI();
                ShowNextTalkText();
            }

            return true;
        }

        /// <summary>
        /// Restores the camera, input, UI layer and leader visibility after the NPC first-show, and
        /// closes the NPCChuChang view.
        /// </summary>
        public void ResetNPCChuChang(EventObject vArgs)
        {
            //初始化到披挂完成时的位置
            var tc = CameraManager.Instance.Use3DCamera ? CameraManager.Instance.PrevController : CameraManager.Instance.DefaultTopDownController;
            Transform leaderTrans = GameInstance.Game.GameScene.Leader.RootTrans;

            tc.Set(tc.YawAngle, tc.PitchAngle, tc.Distance, leaderTrans, tc.YOffset);
            CameraManager.Instance.SwitchController(tc, 0, false, false);
            UIViewManager.Instance.CloseWindow(UIViewID.NPCChuChang);
            CameraManager.Instance.IsFollowLeader = true;
            GameInstance.Game.GameScene.DisableInput = false;

            UIViewManager.Instance.SetDownLayerVisibility(LayerTypeEnum.FullGame, UIVisibility.SelfHitTestInvisible);
            ShowAround(true);
            LeaderSprite leaderSprite = GameInstance.Game.GameScene.Leader;
            if (leaderSprite != null)
            {
                leaderSprite.ShowObject();
            }
        }

        /// <summary>
        /// Starts a conversation from a plot ID. Unlike TriggerTaskPlot, it does not check the view
        /// block or IsShowingNpc, and it leaves TaskID as it was.
        /// </summary>
        public void ShowByTaskPlotId(int _taskPlotId, long npcRoleID, ExtCallBackHandler extCallBack = null)
        {
            TaskPlotVO vo = ConfigVO<TaskPlotVO>.Instance.GetData(_taskPlotId);
            if (vo == null)
            {
                return;
            }

            mCurPlot = vo;
            mTalkContentIndex = 0;
            mCurTriggerType = TriggerChatType.DirectChatByID;

            mConversations = TalkLinesVOLogic.GetConversation(mCurPlot.TalkID);
            m_NpcRoleID = npcRoleID;
            mExtCallback = extCallBack;

            OpenUI();
            ShowNextTalkText();
        }

        /// <summary>
        /// Plays a conversation by talk ID with no plot. As SequenceTaskChat, it closes the view at
        /// the end, and minShowTime holds the end back. For example, minShowTime 3 keeps the view
        /// until 3000 ms after this call.
        /// </summary>
        public void ShowByTalkID(int talkID, float minShowTime, ExtCallBackHandler extCallBack = null, long npcRoleID = 0)
        {
            mCurSequeueNpc = true;
            mCurPlot = null;
            mTalkContentIndex = 0;
            mCurTriggerType = TriggerChatType.SequenceTaskChat;
            mConversations = TalkLinesVOLogic.GetConversation(talkID);
            m_NpcRoleID = npcRoleID;
            mExtCallback = extCallBack;
            this.minShowTime = minShowTime;
            ShowByTalkIDStartMillisecs = Time.milliseconds;

            OpenUI();
            ShowNextTalkText();
        }

        /// <summary>
        /// Cleared at the start of every ShowNextTalkText call.
        /// </summary>
        public bool DelayAutoShowNext;

        public void ShowNextTalkText(bool click = false)
        {
            DelayAutoShowNext = false;
            if (mConversations == null)
            {
                CloseUI();
                return;
            }

            // The view is not open, so the conversation cannot be shown and the state is closed
            // out.
            if (!IsOpened)
            {
                CloseUI();
                return;
            }

            // Any auto pathing is cancelled on each step so the leader does not walk off
            // mid-dialogue.
            GameInstance.Game.GameScene.CancelAutoFindRoad();
            if (mStartMillisecs != 0 && Time.milliseconds - mStartMillisecs < 1000)
                return;

            if (mTalkContentIndex < mConversations.Length)
            {
                TalkLineVO talkContent = mConversations[mTalkContentIndex];
                mTalkContentIndex++;

                // The line is handed to the view through OnShowTalk. Nothing is displayed if there
                // is no subscriber.
                if (OnShowTalk != null)
                    OnShowTalk.Invoke(talkContent);
            }
            else
            {
                // The end is held back until minShowTime seconds have passed since ShowByTalkID.
                // Later calls retry the check.
                if (minShowTime > 0)
                {
                    if (Time.milliseconds - ShowByTalkIDStartMillisecs < minShowTime * 1000)
                    {
                        return;
                    }
                }
                //如果是剧情序列对话结束直接关闭对话ui
                if (CurTriggerType == TriggerChatType.SequenceTaskChat)
                    CloseUI();

                // Runs the plot's auto pathing and then the end handling. The order matters,
                // because EndTaskGameGuide clears mCurPlot.
                ProcessAutoFindRoad();
                EndTaskGameGuide();
            }
        }

        // 往NPC对话界面插入功能，先打NPC对话，再弹出NPC形象，之后再查看其他功能达到功能的分支处理，建议采用新的方式作为其他分支功能
        // 逐渐取代当前的对话逻辑，以防止在一起处理不同行为，代码变得越来越复杂，难以维护
        public void ShowNPCReward(long npcRoleID, int npcExtensionID, int taskID = -2, bool newTask = true)
        {
            if (!CheckTriggerChatContinueAndCache(TriggerChatType.RewardChat, npcRoleID, taskID, SystemHelpModes.None, null, newTask)) return;
            if(IsShowingNpc) return;
            if (taskID <= 0)
            {
                return;
            }
            TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
            if (taskVo == null)
            {
                return;
            }

            mCurTriggerType = TriggerChatType.RewardChat;
            m_NpcRoleID = npcRoleID;
            NpcExtensionID = npcExtensionID;
            m_NextMainTaskID = -1;
            TaskID = taskID;
            TaskClass = taskVo.TaskClass;
            // While a dungeon task is displayed, the follow-up comes from GetNextCopyMainTask, and
            // only for a dungeon main task, otherwise it stays -1. Outside dungeons,
            // GetNextMainTask is used.
            if (TaskModule.Instance.IsShowFuBenTask())
            {
                if (TaskModule.Instance.IsFuBenMainTask())
                {
                    m_NextMainTaskID = TaskVOLogic.GetNextCopyMainTask(TaskID);
                }
            }
            else
            {
                m_NextMainTaskID = TaskVOLogic.GetNextMainTask(TaskID);
            }

            if (newTask)
            {
                mTaskState = TaskStates.None;
            }
            else
            {
                mTaskState = TaskStates.Accepted;
                TaskData data = LeaderTaskDataHelper.GetTaskDataByID(TaskID);
                if (data == null)
                {
                    // No TaskData for the role, so the view is not opened.
                    return;
                }

                // The task counts as Complete only when both target slots report complete for the
                // role's progress values.
                bool complete1 = TaskVOLogic.JugeTaskTargetComplete(taskVo, 1, data.DoingTaskVal1);
                bool complete2 = TaskVOLogic.JugeTaskTargetComplete(taskVo, 2, data.DoingTaskVal2);
                if (complete1 && complete2)
                {
                    mTaskState = TaskStates.Complete;
                }

                OpenUI();
                if (OnShowTaskReward != null)
                    OnShowTaskReward.Invoke(data);
            }
        }

        /// <summary>
        /// Plain NPC chat: it opens the view and passes the NPC to OnShowNPCData. No task state is
        /// set.
        /// </summary>
        public void ShowNPCTalk(long npcRoleID, int npcExtensionID)
        {
            m_NpcRoleID = npcRoleID;
            mCurTriggerType = TriggerChatType.ChitChat;

            OpenUI();

            if (OnShowNPCData != null)
                OnShowNPCData.Invoke(npcRoleID, npcExtensionID);
        }

        /// <summary>
        /// Same flow as ShowNPCReward for branch tasks, without the deferral and IsShowingNpc
        /// checks, and it raises OnShowTaskFenzhi instead.
        /// </summary>
        public void ShowTaskFenzhi(long npcRoleID, int npcExtensionID, int taskID = -2, bool newTask = true)
        {
            if (taskID <= 0)
            {
                return;
            }
            TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskID);

            if (taskVo == null)
            {
                return;
            }

            m_NpcRoleID = npcRoleID;
            NpcExtensionID = npcExtensionID;
            m_NextMainTaskID = -1;
            TaskID = taskID;
            TaskClass = taskVo.TaskClass;
            mCurTriggerType = TriggerChatType.BranchTaskChat;
            if (TaskModule.Instance.IsShowFuBenTask())
            {
                if (TaskModule.Instance.IsFuBenMainTask())
                {
                    m_NextMainTaskID = TaskVOLogic.GetNextCopyMainTask(TaskID);
                }
            }
            else
            {
                m_NextMainTaskID = TaskVOLogic.GetNextMainTask(TaskID);
            }

            if (newTask)
            {
                mTaskState = TaskStates.None;
            }
            else
            {
                mTaskState = TaskStates.Accepted;
                TaskData data = LeaderTaskDataHelper.GetTaskDataByID(TaskID);
                if (data == null)
                {
                    return;
                }

                bool complete1 = TaskVOLogic.JugeTaskTargetComplete(taskVo, 1, data.DoingTaskVal1);
                bool complete2 = TaskVOLogic.JugeTaskTargetComplete(taskVo, 2, data.DoingTaskVal2);
                if (complete1 && complete2)
                {
                    mTaskState = TaskStates.Complete;
                }

                OpenUI();
                if (OnShowTaskFenzhi != null)
                    OnShowTaskFenzhi.Invoke(data);
            }
        }

        /// <summary>
        /// Acts on the task chosen in ShowNPCReward or ShowTaskFenzhi, according to mTaskState, and
        /// then closes the view with the CanCloseUI check. NextTask is the follow-up task sent with
        /// completion, where 0 means none.
        /// </summary>
        public void OnNPCRewardSubmit(int NextTask = 0)
        {
            if (TaskID == -1)
                return;

            if (mTaskState == TaskStates.None)
            {
                GameInstance.Game.SpriteNewTask(m_NpcRoleID, TaskID);
            }
            else if (mTaskState == TaskStates.Accepted)
            {
                Super.ProccessAutoTaskFindRoad(TaskID);
            }
            else if (mTaskState == TaskStates.Complete)
            {
                TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(TaskID);

                // Task 50000 is submitted with the daily prestige completion request instead of
                // SpriteCompleteTask.
                if (TaskID == 50000)
                {
                    CMD_SPR_DAILYPRESTIGE_COMPLETERequest();
                }
                else if (taskVo != null)
                {
                    // A task with PrevTask -2 takes its follow-up from config when the caller gave
                    // none.
                    if (taskVo.PrevTask == -2 && NextTask == 0)
                    {
                        NextTask = taskVo.NextTask;
                    }

                    GameInstance.Game.SpriteCompleteTask(m_NpcRoleID, TaskID, 0, NextTask);

                    // For a branch-choice task whose chosen next task starts at the same NPC, and
                    // whose target is not a boss kill, it returns before CloseUI, so the view
                    // stays open.
                    if (NextTask != 0 && taskVo.IsFenZhiChooseTask())
                    {
                        TaskVO tvo = FlatBufferVO<TaskVO>.Instance.GetData(NextTask);
                        if (tvo != null)
                        {
                            if (taskVo.TargetNPC1 == tvo.SourceNPC && tvo.TargetType1 != (int)TaskTarget.BekillBoss)
                            {
                                return;
                            }
                        }
                    }

                    // Only Main and Guild tasks chain into the next main task computed earlier. -1
                    // or 0 skips the chain.
                    if (taskVo.TaskClass == (int)TaskClasses.Main || taskVo.TaskClass == (int)TaskClasses.Guild)
                    {
                        if (m_NextMainTaskID > 0)
                        {
                            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(m_NextMainTaskID);

                            // The follow-up main task is auto-accepted only when no explicit next
                            // task was sent. The NPC ID for that request is taken from the
                            // next main task's SourceNPC.
                            if (taskVO != null && taskVO.SourceNPC > 0 && NextTask == 0)
                            {
                                // Rebuilds a role ID from the config NPC ID. SourceNPC 12 becomes
                                // NPC_ROLE_BEGIN + 12, the reverse of the subtraction used
                                // elsewhere.
                                GameInstance.Game.SpriteNewTask(ObjectsManager.NPC_ROLE_BEGIN + taskVO.SourceNPC, m_NextMainTaskID);
                            }
                        }
                    }
                }
            }
            CloseUI(false);
        }
        #endregion

        /// <summary>
        /// Starts auto pathing after a plot ends, based on the plot's OccupCondition.
        /// TimeParameters holds the task ID, and values of 0 or less, as well as
        /// TaskVOLogic.FirstTaskID, are skipped.
        /// </summary>
        public void ProcessAutoFindRoad()
        {
            if (mCurPlot == null)
                return;

            switch (mCurPlot.OccupCondition)
            {
                case 6: //如果主线自动寻路，则执行寻路，代表点击了主线NPC，对应自动执行
                    {
                        if (mCurPlot.TimeParameters > 0 && mCurPlot.TimeParameters != TaskVOLogic.FirstTaskID)
                        {
                            Super.ProccessAutoTaskFindRoad(mCurPlot.TimeParameters);
                        }
                    }
                    break;
                case 8:  //如果支线自动寻路，则执行寻路，代表点击了支线NPC，对应自动执行
                    {
                        if (mCurPlot.TimeParameters > 0 && mCurPlot.TimeParameters != TaskVOLogic.FirstTaskID)
                        {
                            TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(mCurPlot.TimeParameters);
                            int npcId = -1;
                            int sceneId = -1;
                            int mapCode = -1;
                            // Resolves the task's destination NPC, scene and map into the three
                            // ref values, which start at -1.
                            Super.GetTaskDestNPCID(taskVo, ref npcId, ref sceneId, ref mapCode);
                            // Pathing is skipped when IsFlashPlayer is above 0. The last argument
                            // is 0 for tasks with a positive TaskClass and 1 otherwise.
                            if (Global.Data.roleData.IsFlashPlayer <= 0)
                            {
                                Super.AutoFindRoad(npcId, sceneId, mapCode, taskVo.TaskClass > 0 ? 0 : 1);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Clears the plot and lines first, so later ShowNextTalkText calls close the view. Then
        /// either closes softly or hands control to mExtCallback, which leaves the view open for
        /// the caller.
        /// </summary>
        public void EndTaskGameGuide()
        {
            Debug.LogWarning("EndTaskGameGuide is sequenceplayer : " + mCurSequeueNpc + " | " + (mExtCallback == null));
            mCurPlot = null;
            mConversations = null;

            if (mExtCallback == null)
            {
                CloseUI(false);
            }
            else
            {
                if (mExtCallback != null)
                    mExtCallback(this, null);
            }
        }

        #region More

        /// <summary>
        /// Switches the leader between two actions depending on whether the line asks for a squat.
        /// The action is sent to the server only when it changes.
        /// </summary>
        public void InternalUpdatePlayerAnim(TalkLineVO talk)
        {
            GActions action = (GActions)(talk.PlayerAnimType == TalkPlayerAnimType.Squat ? 42 : 25);
            var player = GameInstance.Game.GameScene.Leader;
            if (player.Action != action)
            {
                player.Action = action;
                GameInstance.Game.SpriteAction(
                    player.Direction, (int)action, player.Coordinate, player.EnemyTarget, player.YAngle, new Point(0, 0));
            }
        }

        /// <summary>
        /// Shows or hides everything around the dialogue: the pet, other roles, names, bubbles,
        /// interaction prompts and the goods-pack title. It does nothing while a sequence plays.
        /// </summary>
        public void ShowAround(bool show)
        {
            if (GameInstance.LocalData.IsPlayingSequence)
                return;

            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if(leader.Pet!=null)
                leader.Pet.SetHideFlag(MonsterHideFlags.HideByCode, !show);

            GameInstance.LocalData.ShowGoodsPackTitle = show;
            GameInstance.Game.GameScene.IsOtherRoleVisible = show;
            GameInstance.Game.GameScene.IsAllNameVisible = show;
            // Inverted on purpose: hiding the surroundings calls ShowMainCamera(true).
            CameraManager.Instance.ShowMainCamera(!show);

            GameInstance.Game.GameScene.Leader.SetIsShowHunQi(show);

            SpriteBubbleManager.ShowAllBubble(show);
            InterActionManager.SetCanShow(show);

            if (!show)
            {
                // Hiding also closes the PlayerUpgrade view, which showing does not reopen.
                UIViewManager.Instance.CloseWindow(UIViewID.PlayerUpgrade);
            }
        }

        #endregion

        #region ServerAdd  服务处理
        /// <summary>
        /// Public lists for callers. GetTaskServerList and GetNorlmalServerList return new lists
        /// through out parameters instead of filling these.
        /// </summary>
        public List<TotalServiceVO> ServiceList = new List<TotalServiceVO>();
        public List<NpcTask> TaskList = new List<NpcTask>();

        /// <summary>
        /// Builds the task entries shown for one NPC. It includes the role's tasks whose DestNPC is
        /// this NPC, marked COMP or ACCEPTED, a daily prestige finish entry, and undone branch-line
        /// tasks the role lacks, marked NEWTASK. The result is then sorted.
        /// </summary>
        public void GetTaskServerList(int npcExtensionID, out List<NpcTask> taskList)
        {
            taskList = new List<NpcTask>();
            Dictionary<int, NpcTask> taskDic = new Dictionary<int, NpcTask>();

            List<TaskData> taskDataList = Global.Data.roleData.TaskDataList;
            int i = 0;
            while (i < taskDataList.Count)
            {
                TaskData tData = taskDataList[i];

                //如果不存server_begin_day 或 server_end_day自动判定符合要求
                int beginDay, endDay;
                // Guild tasks outside their server-day window are left out. Tasks without a window
                // pass the check.
                if (tData.TaskClass == (int)TaskClasses.GuildTask &&
                    !LeaderTaskDataHelper.GetTaskServerStartDayIsEnough(tData.TaskID, out beginDay, out endDay))
                {
                    ++i; continue;
                }

                // Each task ID is listed once. Later duplicates in TaskDataList are skipped.
                if (taskDic.ContainsKey(tData.TaskID))
                {
                    ++i; continue;
                }

                //日常声望结算
                if (tData.TaskID == DailyTask.EndTask && ActivityVO.GetGoToNpcID(ActivityId.DailyShengWangTask,
                                                                            Global.Data.roleData.MapCode) == npcExtensionID)
                {
                    NpcTask tNpc = new NpcTask
                    {
                        taskVo = FlatBufferVO<TaskVO>.Instance.GetData(tData.TaskID),
                        state = NPCTaskStates.OKTASK
                    };
                    taskList.Add(tNpc);

                    npcExtensionID = tNpc.taskVo.TargetNPC1;
                    ++i; continue;
                }

                TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(tData.TaskID);
                // Skips tasks with no config, branch-line and special tasks (branch lines are
                // added separately below), and tasks handed in elsewhere.
                if (taskVo == null || taskVo.TaskClass == (int)TaskClasses.BranchLine ||
                    taskVo.TaskClass == (int)TaskClasses.SpecialTask || taskVo.DestNPC != npcExtensionID)
                {
                    ++i; continue;
                }

                {
                    int destNpc = taskVo.DestNPC;
                    bool complete = true;
                    // A task counts as COMP only when TaskVOLogic judges both progress values
                    // complete. Otherwise it is ACCEPTED.
                    if (!TaskVOLogic.JugeTaskComplete(taskVo, tData.DoingTaskVal1, tData.DoingTaskVal2))
                    {
                        complete = false;
                        if (!TaskVOLogic.JugeTaskTargetComplete(taskVo, 1, tData.DoingTaskVal1))
                        {
                            destNpc = taskVo.TargetNPC1;
                        }
                        else
                        {
                            destNpc = taskVo.TargetNPC2;
                        }
                    }

                    NpcTask nt = new NpcTask
                    {
                        taskVo = FlatBufferVO<TaskVO>.Instance.GetData(tData.TaskID),
                        state = complete ? NPCTaskStates.COMP : NPCTaskStates.ACCEPTED
                    };
                    taskList.Add(nt);
                    taskDic.Add(nt.taskVo.ID, nt);
                }
                ++i;
            }

            Dictionary<int, TaskVO> newBranchTaskDic = TaskVOLogic.GetNpcAllUndoneBranchLineTaskVo(npcExtensionID, TaskModule.Instance.BranchLineTaskIdByNpcId(npcExtensionID));
            if (newBranchTaskDic != null && newBranchTaskDic.Count > 0)
            {
                var enumerator = newBranchTaskDic.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    TaskVO taskVo = enumerator.Current.Value;

                    //排除已存在的任务
                    if (LeaderTaskDataHelper.GetTaskDataByID(taskVo.ID) != null)
                    {
                        continue;
                    }

                    if (!taskDic.ContainsKey(taskVo.ID))
                    {
                        NpcTask npcTask = new NpcTask();
                        npcTask.taskVo = taskVo;
                        npcTask.state = NPCTaskStates.NEWTASK;
                        taskList.Add(npcTask);
                    }
                }
            }

            taskDic.Clear();
            taskDic = null;

            //排序 已完成任务 > 可接任务 > 已接取任务
            if (taskList.Count > 0)
            {
                // Sorts by the numeric NPCTaskStates value in descending order, then by ascending
                // task ID. Two entries in the same state with IDs 205 and 130 come out as 130,
                // 205.
                taskList.Sort((taskA, taskB) =>
                {
                    TaskVO taskAVo = taskA.taskVo, taskBVo = taskB.taskVo;
                    if (taskA.state != taskB.state)
                        return (int)taskB.state - (int)taskA.state;

                    return taskAVo.ID - taskBVo.ID;
                });
            }
        }

        /// <summary>
        /// Builds the service entries for one NPC. It takes up to three configured services that
        /// pass CanAddService, adjusts them for the dungeon-entry and InitforCission types, and
        /// appends an activity entry for NpcOpenView NPCs.
        /// </summary>
        public void GetNorlmalServerList(int npcExtensionID, out List<TotalServiceVO> serviceList)
        {
            serviceList = new List<TotalServiceVO>();

            NpcServiceVO serviceVO = ConfigVO<NpcServiceVO>.Instance.GetData(npcExtensionID);
            if (serviceVO != null)
            {
                TotalServiceVO tservice1 = ConfigVO<TotalServiceVO>.Instance.GetData(serviceVO.Server1);
                if (tservice1 != null && CanAddService(tservice1, npcExtensionID))
                {
                    serviceList.Add(tservice1);
                }

                TotalServiceVO tservice2 = ConfigVO<TotalServiceVO>.Instance.GetData(serviceVO.Server2);
                if (tservice2 != null && CanAddService(tservice2, npcExtensionID))
                {
                    serviceList.Add(tservice2);
                }

                TotalServiceVO tservice3 = ConfigVO<TotalServiceVO>.Instance.GetData(serviceVO.Server3);
                if (tservice3 != null && CanAddService(tservice3, npcExtensionID))
                {
                    serviceList.Add(tservice3);
                }
            }

            if (serviceList != null && serviceList.Count > 0)
            {
                // Only the first dungeon-entry or InitforCission entry is acted on. The loop stops
                // right after it, so the appended entry is not scanned.
                for (int i = 0; i < serviceList.Count; i++)
                {
                    if (serviceList[i].Type == (int)NpcServiceType.Enter_Fuben_NPC)
                    {
                        //传送NPC，钥匙打开特殊团本特殊处理
                        TotalServiceVO comeNPC = ConfigVO<TotalServiceVO>.Instance.GetData(LEAVE_SERVERCE_ID);
                        if (comeNPC != null)
                        {
                            serviceList.Add(comeNPC);
                        }
                        break;
                    }
                    else if (serviceList[i].Type == (int)NpcServiceType.InitforCission)
                    {
                        //精英怪不能中断
                        if (Global.Data.roleData.PKPoint <= 0)
                        {
                            serviceList.Clear();
                        }
                        else//追加精英怪追加对话
                        {
                            TotalServiceVO comeNPC = ConfigVO<TotalServiceVO>.Instance.GetData(LEAVE_SERVERCE_ID);
                            if (comeNPC != null)
                            {
                                serviceList.Add(comeNPC);
                            }
                        }
                        break;
                    }
                }
            }

            //附加开启npc功能
            NPCInfoVO npc = FlatBufferVO<NPCInfoVO>.Instance.GetData(npcExtensionID);
            ActivityVO aVO = npc != null ? ActivityVO.GetActivityVOByNpcID(npc.ID) : null;

            // The activity entry is added only for NpcOpenView NPCs whose activity has a view ID
            // above 0 and whose conditions are met.
            if (npc != null && aVO != null && npc.Type == (int)NPCType.NpcOpenView && aVO.NpcOpenViewID > 0 && aVO.IsConditionReached(false))
            {
                TotalServiceVO activityNPC = ConfigVO<TotalServiceVO>.Instance.GetData(ACTIVITY_SERVERCE_ID);
                // Fills the record for service 1000 from the activity: the display name, the view
                // ID as Para1 and the activity ID as Para2, both as strings.
                activityNPC.Name = aVO.ActivityName;
                activityNPC.Para1 = aVO.NpcOpenViewID.ToString();
                activityNPC.Para2 = aVO.ID.ToString();
                serviceList.Add(activityNPC);

            }
        }
        /// <summary>
        /// Optional filter for the configured services. When it is null, every configured service
        /// is accepted.
        /// </summary>
        public Func<TotalServiceVO, int, bool> CanAddNormalServiceFunc = null;
        public Action<int, object, long, int> OnClickServerAction;

        public bool CanAddService(TotalServiceVO svo1, int npcExtensionID)
        {
            if (CanAddNormalServiceFunc != null)
                return CanAddNormalServiceFunc(svo1, npcExtensionID);

            return true;
        }

        /// <summary>
        /// Asks the server to run NPC service serverID. It is sent only while the game is running,
        /// and the reply arrives in ReciveServer.
        /// </summary>
        public void SendServer(int serverID, int npcExtensionID)
        {
            if (!Global.Data.PlayGame)
                return;

            NPCServiceReq msg = new NPCServiceReq();
            msg.NPCServiceID = serverID;
            msg.NpcID = npcExtensionID;

            byte[] bytesData = DataHelper.ObjectToBytes<NPCServiceReq>(msg);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool,
                                                                bytesData,
                                                                0,
                                                                bytesData.Length, (ushort)TCPGameServerCmds.CMD_SPR_NPC_SERVICE);
            GameInstance.Game.GameClient.SendData(packet);
        }


        // 主要是发送跟npc对话的通知，后台看激活的条件
        public static void RequestTalkToNpc(int npcId)
        {
            if (UnlockPeriodVO.ListForNpcIds != null && UnlockPeriodVO.ListForNpcIds.Count > 0)
            {
                if (!UnlockPeriodVO.ListForNpcIds.Contains(npcId))
                {
                    return;
                }
            }

            KonwledgeTalkWithNpc msg = new KonwledgeTalkWithNpc();
            msg.roleId = Global.Data.RoleID;
            msg.npcId = npcId;
            byte[] bytesData = DataHelper.ObjectToBytes<KonwledgeTalkWithNpc>(msg);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool,
                                                                bytesData,
                                                                0,
                                                                bytesData.Length, (ushort)TCPGameServerCmds.CMD_KNOWLEDGE_TALK_NPC);
            GameInstance.Game.GameClient.SendData(packet);
        }


        /// <summary>
        /// Sends an empty completion message for the daily prestige task. OnNPCRewardSubmit uses it
        /// for task 50000.
        /// </summary>
        public void CMD_SPR_DAILYPRESTIGE_COMPLETERequest()
        {
            if (!Global.Data.PlayGame)
                return;

            DailyPrestigeTaskCompleteRsp msg = new DailyPrestigeTaskCompleteRsp();

            byte[] bytesData = DataHelper.ObjectToBytes<DailyPrestigeTaskCompleteRsp>(msg);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool,
                                                                bytesData,
                                                                0,
                                                                bytesData.Length, (ushort)TCPGameServerCmds.CMD_SPR_DAILYPRESTIGE_COMPLETE);
            GameInstance.Game.GameClient.SendData(packet);
        }

        /// <summary>
        /// Handles the reply to SendServer. A message that fails to deserialize is logged, and a
        /// negative errcode shows the error hint.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_NPC_SERVICE)]
        public static void ReciveServer(SocketConnectEventArgs e)
        {
            Debug.LogError("收到服务返回。。。。。。。。............");
            NPCServiceRsp msg = DataHelperEx.BytesToObject<NPCServiceRsp>(e.bytesData, 0, e.bytesData.Length);
            if (msg == null)
            {
                Debug.LogError("NPCServiceRsp is Null");
                return;
            }

            int iResult = msg.errcode;

            if (iResult < 0)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_NPC_SERVICE, iResult);
                return;
            }

            int serverID = msg.NPCServiceID;
            TotalServiceVO svo1 = ConfigVO<TotalServiceVO>.Instance.GetData(serverID);


            if (svo1 != null)
            {
                // Only the InteractText service type reacts here, by showing its Para2 as a text
                // tip.
                if (svo1.Type == (int)NpcServiceType.InteractText)//交互文本
                {
                    Super.ShowTextTipMessage(svo1.Para2);
                }
            }

            Debug.LogError("收到服务返回。。。。。。。。............" + serverID);


        }

        #endregion
    }
}

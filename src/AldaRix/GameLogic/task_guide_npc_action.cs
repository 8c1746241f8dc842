/*
 * Defines scripted guide-NPC actions, each built from one TaskGuideNPCVO config entry. A caller
 * runs DoAction, which schedules Do on TMTimer; Do finds or spawns the sprite and calls
 * ActiveEntity, and until then most Update methods do nothing. When an action reaches its goal it
 * passes itself to TaskGuideNPCModule.ExecuteNext and then calls Clear, which deactivates it,
 * applies the FinishedState cleanup and nulls its references. Appear, MoveToTarget, Leave and Ride
 * act on spawned copies whose role IDs come from a separate base, while the configured originals
 * are hidden. MoveToTarget and Ride can pause for the player and start a Voiceover sub-action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AldaRix.GameCore;
using AldaRix.GameData;
using AldaRix.Grid;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public abstract class TaskGuideNPCActionBase
    {
        /// <summary>
        /// Arrival radius, in Coordinate units, checked on each axis separately. Example: an NPC at
        /// (1030, 980) with EndPosition (1000, 1000) gives gaps of 30 and 20, both at most 50, so
        /// the action finishes. At (1060, 1000) the X gap of 60 keeps it moving.
        /// </summary>
        public static readonly float K_FinishedOffset = 50;

        public TaskGuideNPCVO   m_vo;                                      //配置
        public bool m_bActive;                                            //是否激活，如果激活 update
        /// <summary>
        /// Timer task created by DoAction, kept so that ForceStopAction can recycle it.
        /// </summary>
        public TimerTask m_curTask;                 

        public TaskGuideNPCActionType TaskGuideType { get { return (TaskGuideNPCActionType)m_vo.ActionType; } }
        public int ID{ get{return m_vo.ID;} }
        public int Interval { get { return m_vo.Interval; } }

        public bool Active { get { return m_bActive; } }
        /// <summary>
        /// Update implementations test m_bActive first, so an action does no per-frame work until
        /// its Do has found or created its NPC and called this.
        /// </summary>
        public void ActiveEntity()
        {
            m_bActive = true;
        }

        /// <summary>
        /// Every Clear calls this first, so once the references are nulled, the next Update of an
        /// action that checks m_bActive returns before touching them.
        /// </summary>
        public void DisableEntity()
        {
            m_bActive = false;
        }

        public abstract void Update();

        public virtual void ForceStopAction()
        {
            TMTimer.Instance.Recycle(m_curTask);
            Clear();
        }

        /// <summary>
        /// Does nothing when m_vo is null, which Clear leaves behind, so a cleared action cannot be
        /// scheduled again. Passes m_vo.Delay to TMTimer.CreateTask with a callback that runs the
        /// subclass Do.
        /// </summary>
        public void DoAction()
        {
            if(m_vo != null)
            {
                m_curTask = TMTimer.Instance.CreateTask(
                    m_vo.Delay,
                    1,
                    0,
                    delegate(System.Object custonData)
                    {
                        Do();
                    }
                    );
            }
        }

        public abstract void Do();

        public abstract void Clear();


        //==================================================================================
        //辅助函数
        //==================================================================================
        //创建 TaskGuideNPC
        public NpcSprite CreateTaskGuideNPC(Int32 id, System.Action<NpcSprite> loadCompleted = null)
        {
            // Spawns only on the map named by StartMapCode; on any other map it returns null, and
            // callers then skip ActiveEntity, so the action stays inactive.
            if (m_vo.StartMapCode != Global.Data.roleData.MapCode)
            {
                return null;
            }
            NPCInfoVO infoVo = FlatBufferVO<NPCInfoVO>.Instance.GetData(id);
            if (infoVo == null)
            {
                Debug.LogError("任务引导 NPC ID 配置未找到 " + id);
                return null;
            }

			GMapData mapData = GameInstance.Game.GameScene.CurrentMapData;
            Point point = new Point((Int32)m_vo.StartPosition.x, (Int32)m_vo.StartPosition.y);
            //构造一个不会与其他镜像重合的ID
            Int64 npcRoleId = 2135490560L + id;
            // The copy's role ID is larger than the one GetNormalNPC builds from 2130706432 for
            // the same ID. If a sprite with this ID already exists, it is returned unchanged, so
            // position, direction and loadCompleted are applied only when the copy is first
            // created.
            NpcSprite npc = ObjectsManager.FindSprite(npcRoleId) as NpcSprite;
            if (npc == null)
            {
                npc = new NpcSprite();
                npc.loadPriority = 1000;
                npc.NPCCreateType = NPCCreateTypes.TaskGuideFake;

                String talkSound = infoVo.SName_Language();
                if (string.IsNullOrEmpty(infoVo.Function_Language()) == false)
                {
                    talkSound = infoVo.SName_Language();
                }

                String playSound = infoVo.PlaySound;
                // The prefix is added only when the value is non-empty, so an empty PlaySound
                // stays empty.
                if(playSound.Length > 0) playSound = "Audio/Npc/" + playSound;

                String talkeSound = infoVo.TalkeSound;
                // TalkeSound holds clips separated by '|', and each piece is copied unchanged:
                // "a|b" gives the two URLs "a" and "b". When it is empty, PlayNpcTalkSoundURLs is
                // left unset.
                if(talkeSound.Length > 0)
                {
                    String[] sound = talkeSound.Split('|');
                    npc.PlayNpcTalkSoundURLs = new string[sound.Length];
                    for (int i = 0; i < sound.Length; i++)
                    {
                        npc.PlayNpcTalkSoundURLs[i] = sound[i];
                    }
                }

                npc.PlaySoundURL = playSound;
                npc.Name = "Npc_TaskGuide_" + npcRoleId;
                npc.VSName = talkSound;
                npc.RoleID = npcRoleId;
                // ExtensionID always takes m_vo.NPCID, not the id argument, so Ride's horse copy
                // also carries the rider's NPCID.
                npc.ExtensionID = m_vo.NPCID;
                Point roleGrid = GameInstance.Game.GameScene.Leader.Coordinate;
                npc.LoadNpcComplete = loadCompleted;
                npc.Coordinate = point;
                npc.InitialDirection = m_vo.StartDirection;
                npc.Direction = m_vo.StartDirection;
                // Registering with ObjectsManager is what lets later FindSprite and RemoveSprite
                // calls with the same role ID reach this copy.
                ObjectsManager.Add(npc);
                npc.Start();
                npc.NPCTaskState = NPCTaskStates.NONE;
            }
            
            return npc;
        }
        //获取 NPC
        public NpcSprite GetNormalNPC()
        {
            // Looks up the scene's existing NPC for m_vo.NPCID under the 2130706432 base, not the
            // guide copy, and returns null when it is absent. PlayAnim and RotDir act on this
            // sprite.
            Int64 npcRoleId = 2130706432L + m_vo.NPCID;
            NpcSprite npc = ObjectsManager.FindSprite(
                npcRoleId
            ) as NpcSprite;
            return npc;
        }
        //去除主角引导 NPC
        public void RemoveTaskGuideNPC()
        {
            // Uses the same base as CreateTaskGuideNPC, so it removes the copy made for
            // m_vo.NPCID.
            Int64 npcRoleId = 2135490560L + m_vo.NPCID;
            ObjectsManager.RemoveSprite(npcRoleId);
        }
        //移除指定NPC
        public void RemoveNpc(Int32 npcId)
        {
            // Same as RemoveTaskGuideNPC but for any ID; Ride uses it for the copy built from
            // HorseNpcID.
            Int64 npcRoleId = 2135490560L + npcId;
            ObjectsManager.RemoveSprite(npcRoleId);
        }
        //隐藏原始 NPC
        public void HideOriginalNPC()
        {
            // Hides each ID listed in m_vo.Actress rather than NPCID; a null or empty list hides
            // nothing.
            if (m_vo.Actress == null || m_vo.Actress.Count <= 0)
            {
                return;
            }
            //先设置全部隐藏
            for (int i = 0; i < m_vo.Actress.Count; i++)
            {
                Int64 npcRoleId = 2130706432L + m_vo.Actress[i];
                NpcSprite npc = ObjectsManager.FindSprite(
                    npcRoleId
                ) as NpcSprite;
                
                // The ID goes into the hide container whether or not the sprite is found now;
                // SetTaskGuildHide applies only to sprites present at this moment.
                NpcSprite.AddHideNPCContainer(npcRoleId);
                if (npc != null)
                {
                    npc.SetTaskGuildHide(true);
                }
            }
        }

        public void ShowOriginalNPC()
        {
            // Restores only m_vo.NPCID, while HideOriginalNPC hid every Actress entry, so Actress
            // IDs other than NPCID stay in the hide container. A zero NPCID skips the restore.
            if (m_vo.NPCID == 0)
                return;
            
            Int64 npcRoleId = 2130706432L + m_vo.NPCID;
            NpcSprite.RemoveInHideNPCContainer(npcRoleId);
            
            NpcSprite npc = ObjectsManager.FindSprite(
                npcRoleId
            ) as NpcSprite;
            if (npc != null)
            {
                npc.SetTaskGuildHide(false);
            }
        }

        //NPC 通用移动
        public void GuideNPCMoveToTarget(NpcSprite npc, Vector3 target)
        {
            // Returns without moving for a null sprite or controller, or when the player is on a
            // map other than StartMapCode.
            if (npc == null || npc.Controller == null)
                return;
            if (m_vo.StartMapCode != Global.Data.roleData.MapCode)
                return;
			GMapData mapData = GameInstance.Game.GameScene.CurrentMapData;
            // The float target is truncated to whole coordinates: (1234.9, -50.2) becomes (1234,
            // -50).
            Point targetPoint = new Point((Int32)target.x, (Int32)target.y);
            
            // Animation name and speed are set on the sprite before the path request, so the
            // movement started by Find2DPathAndMove uses this action's configured values.
            npc.TaskNPCActionAniName = m_vo.ActionAnim;
            npc.MoveSpeed = m_vo.Speed;
            GameInstance.Game.GameScene.Find2DPathAndMove(npc, targetPoint, 1);
        }
    }

    //NPC 出现
    public class TaskGuideNPCAction_Appear : TaskGuideNPCActionBase
    {
        public NpcSprite               m_npc;
        public bool                    m_bStartAction;

        public TaskGuideNPCAction_Appear(TaskGuideNPCVO _vo)
        {
            m_vo = _vo;
            m_bStartAction = false;
            m_npc = null;
        }

        public override void Update()
        {
            if (m_bActive == false)
                return;
            // The copy may still be loading after Do, so movement starts on the first active frame
            // with IsLoadedComplete true, and only once, because m_bStartAction then stays set.
            if (m_bStartAction == false)
            {
                if (m_npc != null && m_npc.IsLoadedComplete)
                {
                    m_bStartAction = true;
                    MoveToTarget();
                }
            }
            if (m_bStartAction)
            {
                if (Mathf.Abs(m_npc.Coordinate.X - (Int32)m_vo.EndPosition.x) <= TaskGuideNPCActionBase.K_FinishedOffset && 
                    Mathf.Abs(m_npc.Coordinate.Y - (Int32)m_vo.EndPosition.y) <= TaskGuideNPCActionBase.K_FinishedOffset)
                {
                    // On arrival the copy is turned to EndDirection before OnFinish.
                    m_npc.Direction = m_vo.EndDirection;
                    OnFinish();
                }

            }
        }

        public void MoveToTarget()
        {
            GuideNPCMoveToTarget(m_npc, m_vo.EndPosition);
        }

        public override void Do()
        {
            // The copy is spawned and the originals are hidden in the same step, so the copy
            // stands in for them while it walks to EndPosition.
            m_npc = CreateTaskGuideNPC(m_vo.NPCID);
            if (m_npc != null)
            {
                ActiveEntity();
                HideOriginalNPC();
                GMapData mapData = GameInstance.Game.GameScene.CurrentMapData;
            }
        }

        /// <summary>
        /// ExecuteNext receives this action before Clear, while m_vo and m_npc are still set.
        /// </summary>
        public void OnFinish()
        {
            TaskGuideNPCModule module = ModuleManager.Instance.GetUILogic<TaskGuideNPCModule>();
            module.ExecuteNext(this);
            Clear();
        }

        /// <summary>
        /// RECOVERY_NPC restores the original NPC, and any state other than SHOW_TG_NPC removes the
        /// guide copy, so only SHOW_TG_NPC leaves the copy in the scene. m_vo is nulled last
        /// because both helpers read it.
        /// </summary>
        public override void Clear()
        {
            DisableEntity();
            if ( m_vo != null )
            {
                if (m_vo.FinishedState == (Int32)TG_FINISHED_STATE.RECOVERY_NPC)
                {
                    ShowOriginalNPC();
                }
                if (m_vo.FinishedState != (Int32)TG_FINISHED_STATE.SHOW_TG_NPC)
                {
                    RemoveTaskGuideNPC();
                }
            }
            m_npc = null;
            m_vo = null;
            
        }
    }

    //NPC 移动到某一点
    public class TaskGuideNPCAction_MoveToTarget : TaskGuideNPCActionBase
    {
        public NpcSprite m_npc;
        public bool m_bStartAction;
        /// <summary>
        /// Set while the NPC waits for the player, so PauseWaitRole and ReStartMoveToTarget each
        /// fire once per transition, not on every frame.
        /// </summary>
        public bool m_bPause;
        /// <summary>
        /// Prompt started while paused. SetParam gives it bNeedExecuteNext false, so finishing it
        /// does not advance the module chain.
        /// </summary>
        public TaskGuideNPCAction_Voiceover m_subAction;

        public TaskGuideNPCAction_MoveToTarget(TaskGuideNPCVO _vo)
        {
            m_vo = _vo;
            m_bStartAction = false;
            m_npc = null;
            m_bPause = false;
        }

        public override void Update()
        {
            if (m_bActive == false)
                return;
            if (m_bStartAction == false)
            {
                if (m_npc != null && m_npc.IsLoadedComplete)
                {
                    m_bStartAction = true;
                    MoveToTarget();
                }
            }
            if (m_bStartAction)
            {
                if (Mathf.Abs(m_npc.Coordinate.X - (Int32)m_vo.EndPosition.x) <= TaskGuideNPCActionBase.K_FinishedOffset &&
                    Mathf.Abs(m_npc.Coordinate.Y - (Int32)m_vo.EndPosition.y) <= TaskGuideNPCActionBase.K_FinishedOffset)
                {
                    m_npc.Direction = m_vo.EndDirection;
                    OnFinish();
                }
                else if (m_vo.BigRange > 0 && m_vo.SmallRange > 0)
                {
                    GSprite role = GameInstance.Game.GameScene.Leader;
                    if (role != null && role.RootTrans)
                    {
                        // Comparing squared distances avoids a square root, so the ranges are
                        // squared to match.
                        float sqrDis = (role.RootTrans.position - m_npc.RootTrans.position).sqrMagnitude;
                        if (m_bPause == false)
                        {
                            if (sqrDis > m_vo.BigRange * m_vo.BigRange)
                            {
                                m_bPause = true;
                                PauseWaitRole();
                            }
                        }
                        if (m_bPause)
                        {
                            if (sqrDis < m_vo.SmallRange * m_vo.SmallRange)
                            {
                                m_bPause = false;
                                ReStartMoveToTarget();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stops the NPC and replaces any previous sub-action. If the ExAction config entry exists,
        /// it starts a Voiceover whose click runs OnClickVoiceover; a missing entry leaves the NPC
        /// paused with no prompt.
        /// </summary>
        public void PauseWaitRole()
        {
            if (m_npc != null)
            {
                m_npc.Action = GActions.Stand;
            }
            if (m_subAction != null)
            {
                m_subAction.ForceStopAction();
                m_subAction = null;
            }
            if (m_subAction == null)
            {
                TaskGuideNPCVO vo = ConfigVO<TaskGuideNPCVO>.Instance.GetData(m_vo.ExAction);
                if (vo != null)
                {
                    m_subAction = new TaskGuideNPCAction_Voiceover(vo);
                    m_subAction.SetParam(false, OnClickVoiceover, false);
                    m_subAction.DoAction();
                    // Do reads this flag, so it takes effect only if Do runs after this line.
                    m_subAction.PlayWaitAnimation();
                }
            }
        }

        /// <summary>
        /// Closes the prompt, hands path finding back to the task through ProccessAutoTaskFindRoad,
        /// and then sends the NPC toward EndPosition again, since PauseWaitRole had set it to
        /// Stand.
        /// </summary>
        public void ReStartMoveToTarget()
        {
            if (m_subAction != null)
            {
                m_subAction.StopWaitAnimation();
                m_subAction.ForceStopAction();
                m_subAction = null;
            }

            Super.ProccessAutoTaskFindRoad(m_vo.TaskID, false, true);
            MoveToTarget();
        }

        public void MoveToTarget()
        {
            GuideNPCMoveToTarget(m_npc, m_vo.EndPosition);
        }

        public override void Do()
        {
            m_npc = CreateTaskGuideNPC(m_vo.NPCID);
            if (m_npc != null)
            {
                ActiveEntity();
                HideOriginalNPC();
                GMapData mapData = GameInstance.Game.GameScene.CurrentMapData;
            }
        }

        public void OnClickVoiceover()
        {
            // A click on the prompt sends the player toward the NPC's current coordinate on
            // StartMapCode.
            GameInstance.Game.GameScene.AutoFindRoad(m_vo.StartMapCode, m_npc.Coordinate, null, ExtActionTypes.EXTACTION_NONE);
        }

        public void OnFinish()
        {
            TaskGuideNPCModule module = ModuleManager.Instance.GetUILogic<TaskGuideNPCModule>();
            module.ExecuteNext(this);
            Clear();
        }

        /// <summary>
        /// Same FinishedState cleanup as Appear. Any running sub-action is force-stopped after the
        /// NPC references are cleared.
        /// </summary>
        public override void Clear()
        {
            DisableEntity();
            if (m_vo != null)
            {
                if (m_vo.FinishedState == (Int32)TG_FINISHED_STATE.RECOVERY_NPC)
                {
                    ShowOriginalNPC();
                }
                if (m_vo.FinishedState != (Int32)TG_FINISHED_STATE.SHOW_TG_NPC)
                {
                    RemoveTaskGuideNPC();
                }
            }
            m_vo = null;
            m_npc = null;
            if (m_subAction != null)
            {
                m_subAction.ForceStopAction();
            }
            
        }
    }

    //在此播放某个动作
    public class TaskGuideNPCAction_PlayAnim : TaskGuideNPCActionBase
    {
        public NpcSprite m_npc;
        /// <summary>
        /// Remaining seconds of the one-shot animation, counted down by Update.
        /// </summary>
        public float m_animationTime;

        public TaskGuideNPCAction_PlayAnim(TaskGuideNPCVO _vo)
        {
            m_vo = _vo;
            m_animationTime = 0f;
        }

        public override void Update()
        {
            if (m_bActive == false)
                return;
            // If Play returns zero or less, the countdown never starts and Update never reaches
            // OnFinish. Example: a 1.2 second clip at 60 fps ends after about 72 frames.
            if (m_animationTime > 0f)
            {
                m_animationTime -= Time.deltaTime;
                if (m_animationTime <= 0f)
                {
                    OnFinish();
                }
            }
        }

        public override void Do()
        {
            // Acts on the scene's existing NPC, not a copy, so nothing is spawned and Clear
            // removes nothing. When that NPC is absent, the action stays inactive.
            m_npc = GetNormalNPC();
            if (m_npc != null)
            {
                ActiveEntity();
                m_animationTime = m_npc.Animation.Play(m_vo.ActionAnim, WrapMode.Once);
            }
        }

        public void OnFinish()
        {
            TaskGuideNPCModule module = ModuleManager.Instance.GetUILogic<TaskGuideNPCModule>();
            module.ExecuteNext(this);
            Clear();
        }

        public override void Clear()
        {
            DisableEntity();
            m_vo = null;
            m_npc = null;
        }
    }

    //NPC 离开当前场景
    public class TaskGuideNPCAction_Leave : TaskGuideNPCActionBase
    {
        public NpcSprite m_npc;
        public bool m_bStartAction;
        /// <summary>
        /// Grid point computed in Do from EndPosition with X negated. Update measures arrival
        /// against EndPosition, not against this point.
        /// </summary>
        public Point m_endPoint;

        public TaskGuideNPCAction_Leave(TaskGuideNPCVO _vo)
        {
            m_vo = _vo;
            m_bStartAction = false;
            m_npc = null;
        }

        public override void Update()
        {
            if (m_bActive == false)
                return;
            if (m_bStartAction == false)
            {
                // Unlike Appear, the originals are hidden only once the copy has loaded, just
                // before it starts walking.
                if (m_npc != null && m_npc.IsLoadedComplete)
                {
                    HideOriginalNPC();
                    m_bStartAction = true;
                    MoveToTarget();
                }
            }
            if (m_bStartAction)
            {
                if (Mathf.Abs(m_npc.Coordinate.X - (Int32)m_vo.EndPosition.x) <= TaskGuideNPCActionBase.K_FinishedOffset &&
                    Mathf.Abs(m_npc.Coordinate.Y - (Int32)m_vo.EndPosition.y) <= TaskGuideNPCActionBase.K_FinishedOffset)
                {
                    // No EndDirection is applied on arrival; OnFinish runs directly.
                    OnFinish();
                }

            }
        }

        public void OnFinish()
        {
            TaskGuideNPCModule module = ModuleManager.Instance.GetUILogic<TaskGuideNPCModule>();
            module.ExecuteNext(this);
            Clear();
        }

        public void MoveToTarget()
        {
            GuideNPCMoveToTarget(m_npc, m_vo.EndPosition);
        }

        public override void Do()
        {
            m_npc = CreateTaskGuideNPC(m_vo.NPCID);
            if (m_npc != null)
            {
                ActiveEntity();
                GMapData mapData = GameInstance.Game.GameScene.CurrentMapData;
                m_endPoint = mapData.CentiMeter2Grid(-(Int32)m_vo.EndPosition.x, (Int32)m_vo.EndPosition.y);
            }
        }

        public override void Clear()
        {
            DisableEntity();
            if (m_vo != null)
            {
                if (m_vo.FinishedState == (Int32)TG_FINISHED_STATE.RECOVERY_NPC)
                {
                    ShowOriginalNPC();
                }
                if (m_vo.FinishedState != (Int32)TG_FINISHED_STATE.SHOW_TG_NPC)
                {
                    RemoveTaskGuideNPC();
                }
            }
            m_vo = null;
            m_npc = null;
        }
    }

    //骑坐骑的行走动作
    public class TaskGuideNPCAction_Ride : TaskGuideNPCActionBase
    {
        public NpcSprite m_horseNpc;
        public NpcSprite m_mainNpc;
        public bool m_bStartMove;
        /// <summary>
        /// True while GetOn plays. Update counts m_getonAniLength down and returns early until it
        /// reaches zero.
        /// </summary>
        public bool m_bPlayUpHorseAni;
        //	上坐骑动作长度	float	
        public float m_getonAniLength;
        public bool m_bPause;
        public TaskGuideNPCAction_Voiceover m_subAction;

        public TaskGuideNPCAction_Ride(TaskGuideNPCVO _vo)
        {
            m_vo = _vo;
            m_bStartMove = false;
            m_horseNpc = null;
            m_mainNpc = null;
            m_bPause = false;
        }

        public override void Update()
        {
			if (m_bActive == false)
                return;

			if (m_bStartMove == false)
            {
                // Boarding has three stages. Once both copies have loaded, OnNPCsLoadComplete
                // starts GetOn; the following frames count down its length; when it reaches zero
                // the rider is attached and movement begins.
                if (m_horseNpc != null 
                    && m_horseNpc.IsLoadedComplete 
                    && m_mainNpc != null
                    && m_mainNpc.IsLoadedComplete )
                {
                    if (m_bPlayUpHorseAni)
                    {
                        if (m_getonAniLength <= 0f)
                        {
                            m_bStartMove = true;
                            m_bPlayUpHorseAni = false;

							// Attaches the rider's body to the "ride" socket of the horse's
							// SkeletalMeshComponent with SnapToTarget. When the RideRegisterVO
							// entry with key 4 exists, it then applies that entry's
							// RideOffsetPosition with identity local rotation.
							SkeletalMeshComponent sk = m_horseNpc.BodyObject.GetComponent<SkeletalMeshComponent>();
							m_mainNpc.BodyObject.cachedTransform.AttachTo(sk, EAttachMethod.SnapToTarget, "ride");

                            RideRegisterVO rideRegisterVo = ConfigVO<RideRegisterVO>.Instance.GetData(4);
                            if (rideRegisterVo != null)
                            {
                                m_mainNpc.BodyObject.cachedTransform.localPosition = rideRegisterVo.RideOffsetPosition;
                                m_mainNpc.BodyObject.cachedTransform.localRotation = Quaternion.identity;
                            }
							m_mainNpc.Animation.Play("Unicornstand", WrapMode.Loop);

                            // m_bStartMove is already set, so the move branch below also runs in
                            // this same frame.
                            ReStartMoveToTarget();
						}
						else
						{
							m_getonAniLength -= Time.deltaTime;
							return;
						}
					}
					else
					{
						// If either body is missing, OnNPCsLoadComplete does nothing and
						// m_bPlayUpHorseAni stays false, so it is tried again on the next frame.
						OnNPCsLoadComplete();
					}
				}
            }
            if (m_bStartMove)
            {
                // Arrival is judged by the horse, because only the horse is sent along the path.
                if (Mathf.Abs(m_horseNpc.Coordinate.X - (Int32)m_vo.EndPosition.x) <= TaskGuideNPCActionBase.K_FinishedOffset &&
                    Mathf.Abs(m_horseNpc.Coordinate.Y - (Int32)m_vo.EndPosition.y) <= TaskGuideNPCActionBase.K_FinishedOffset)
                {
                    OnFinish();
                }
                else
                {
                    // The rider is not pathed, so its Coordinate is copied from the horse each
                    // frame to keep its logical position with the mounted body.
                    m_mainNpc.Coordinate = m_horseNpc.Coordinate;

                    // Same pause and resume hysteresis as MoveToTarget, measured from the horse.
                    if (m_vo.BigRange > 0 && m_vo.SmallRange > 0)
                    {
                        GSprite role = GameInstance.Game.GameScene.Leader;
                        if (role != null)
                        {
                            float sqrDis = (role.RootTrans.position - m_horseNpc.RootTrans.position).sqrMagnitude;
                            
                            if (m_bPause == false)
                            {
                                if (sqrDis > m_vo.BigRange * m_vo.BigRange)
                                {
                                    m_bPause = true;
                                    PauseWaitRole();
                                }
                            }
                            if (m_bPause)
                            {
                                if (sqrDis < m_vo.SmallRange * m_vo.SmallRange)
                                {
                                    m_bPause = false;
                                    ReStartMoveToTarget();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the horse's head info and stops the rider's own action and controller. It plays
        /// GetOn once, stores the returned length for the countdown, and raises the rider's head
        /// info to 100.
        /// </summary>
        public void OnNPCsLoadComplete()
        {
            if (m_horseNpc != null && m_horseNpc.BodyObject != null
                && m_mainNpc != null && m_mainNpc.BodyObject != null
                )
            {
				m_horseNpc.ShowHeadInfo(false);

				m_mainNpc.Action = GActions.Empty;
                m_mainNpc.Controller.IsStop = true;

				m_getonAniLength = m_mainNpc.Animation.Play("GetOn", WrapMode.Once);
                m_bPlayUpHorseAni = true;

                m_mainNpc.SetHeadInfoPosition(100.0f);
            }
        }

        /// <summary>
        /// Both copies switch to looping stand animations, and the horse's Action becomes Stand.
        /// The ExAction Voiceover is started as in MoveToTarget.
        /// </summary>
        public void PauseWaitRole()
        {
            if (m_horseNpc != null)
            {
                m_mainNpc.Animation.Play("Unicornstand", WrapMode.Loop);
                m_horseNpc.Controller.Animator.Play("Stand", WrapMode.Loop);
                m_horseNpc.Action = GActions.Stand;
            }
            if (m_subAction != null)
            {
                m_subAction.ForceStopAction();
                m_subAction = null;
            }
            if (m_subAction == null)
            {
                TaskGuideNPCVO vo = ConfigVO<TaskGuideNPCVO>.Instance.GetData(m_vo.ExAction);
                if (vo != null)
                {
                    m_subAction = new TaskGuideNPCAction_Voiceover(vo);
                    m_subAction.SetParam(false, OnClickVoiceover, false);
                    m_subAction.DoAction();
                    if (m_subAction != null)
                    {
                        m_subAction.PlayWaitAnimation();
                    }
                }
            }
        }

        public void OnClickVoiceover()
        {
            GameInstance.Game.GameScene.AutoFindRoad(m_vo.StartMapCode, m_horseNpc.Coordinate, null, ExtActionTypes.EXTACTION_NONE);
        }

        /// <summary>
        /// Unlike MoveToTarget's version, this does not call ProccessAutoTaskFindRoad. It resumes
        /// the riding loop on the rider and sends the horse toward EndPosition again.
        /// </summary>
        public void ReStartMoveToTarget()
        {
            if (m_mainNpc != null)
            {
                m_mainNpc.Animation.Play("Unicornride", WrapMode.Loop);
            }
            if (m_subAction != null)
            {
                m_subAction.StopWaitAnimation();
                m_subAction.ForceStopAction();
                m_subAction = null;
            }

            MoveToTarget();
        }

        public void MoveToTarget()
        {
            GuideNPCMoveToTarget(m_horseNpc, m_vo.EndPosition);
        }

		public override void Do()
		{
			// The rider and horse copies come from NPCID and HorseNpcID; the action activates only
			// if both exist.
			m_mainNpc = CreateTaskGuideNPC(m_vo.NPCID);
			m_horseNpc = CreateTaskGuideNPC(m_vo.HorseNpcID);
			if (m_horseNpc != null && m_mainNpc != null)
			{
				ActiveEntity();
				HideOriginalNPC();
			}
		}

        public void OnFinish()
        {
            // The horse is turned to EndDirection before ExecuteNext and Clear.
            m_horseNpc.Direction = m_vo.EndDirection;
            TaskGuideNPCModule module = ModuleManager.Instance.GetUILogic<TaskGuideNPCModule>();
            module.ExecuteNext(this);
            Clear();
        }

        public override void Clear()
        {
            DisableEntity();
            if ( m_vo != null )
            {
                // The horse copy is removed whatever FinishedState is; the rider copy follows the
                // usual FinishedState rules below.
                RemoveNpc(m_vo.HorseNpcID);
                if (m_vo.FinishedState == (Int32)TG_FINISHED_STATE.RECOVERY_NPC)
                {
                    ShowOriginalNPC();
                }
                if (m_vo.FinishedState != (Int32)TG_FINISHED_STATE.SHOW_TG_NPC)
                {
                    RemoveTaskGuideNPC();
                }
            }
            m_vo = null;
            m_horseNpc = null;
            m_mainNpc = null;
            if (m_subAction != null)
            {
                m_subAction.ForceStopAction();
                m_subAction = null;
            }
            
        }
    }

    //NPC 转身，向某个方向转身
    public class TaskGuideNPCAction_RotDir : TaskGuideNPCActionBase
    {
        public NpcSprite m_npc;
        public bool m_bStartAction;

        public TaskGuideNPCAction_RotDir(TaskGuideNPCVO _vo)
        {
            m_vo = _vo;
            m_bStartAction = false;
            m_npc = null;
        }

        public override void Update()
        {
            if (m_bActive == false)
                return;

            if (m_npc != null && m_vo != null)
            {
                // The target is assigned once, then m_bStartAction is set so the finish check
                // runs on later frames.
                if (m_bStartAction == true)
                {
                    if (m_npc.CurYawAngle == m_npc.TargetYAngle)
                    {
                        OnFinish();
                        return;
                    }
                }
                
                if (m_bStartAction == false)
                {
                    m_npc.TargetYAngle = m_vo.EndDirection;
                    m_bStartAction = true;
                }
            }
        }

        public override void Do()
        {
            // Rotates the scene's existing NPC rather than a copy; if it is absent, the action
            // never activates.
            m_npc = GetNormalNPC();
            if (m_npc != null)
            {
                ActiveEntity();
            }
        }

        public void OnFinish()
        {
            TaskGuideNPCModule module = ModuleManager.Instance.GetUILogic<TaskGuideNPCModule>();
            module.ExecuteNext(this);
            Clear();
        }

        public override void Clear()
        {
            DisableEntity();
            m_vo = null;
            m_npc = null;
        }
    }

    //NPC 旁白
    public class TaskGuideNPCAction_Voiceover : TaskGuideNPCActionBase
    {
        public NpcVoiceoverParam    m_param;
        public NPCVoiceoverView     m_view;
        public NpcSprite            m_npc;
        /// <summary>
        /// IDs returned by the view's AddItem; Clear removes exactly these entries.
        /// </summary>
        public List<int>            m_voiceoverIds      = new List<int>();  //一共有几个旁白
        /// <summary>
        /// When false, OnFinish skips ExecuteNext. MoveToTarget and Ride clear it so their prompt
        /// runs outside the module chain.
        /// </summary>
        public Boolean              m_bNeedExecuteNext;
        /// <summary>
        /// Set after a click sends the player toward the guide copy; Update then watches the
        /// distance.
        /// </summary>
        public Boolean              m_bMoveToNpc;
        public Boolean              m_bPlayWaitAnimation;

        /// <summary>
        /// Defaults are auto close, a click that runs this action's own OnClick, and ExecuteNext on
        /// finish. SetParam replaces all three.
        /// </summary>
        public TaskGuideNPCAction_Voiceover(TaskGuideNPCVO _vo)
        {
            m_vo = _vo;

            m_param = new NpcVoiceoverParam();
            m_param.NpcId = m_vo.NPCID;
            m_param.TaskPlotId = m_vo.TaskPlotID;
            m_param.OnClick = OnClick;

            m_param.bAutoClose = true;
            m_bNeedExecuteNext = true;
        }

        /// <summary>
        /// MoveToTarget and Ride call this before DoAction, so m_param already holds the new values
        /// when Do passes it to the view.
        /// </summary>
        public void SetParam(Boolean bAutoClose, System.Action onClick, Boolean bNeedExecuteNext = true)
        {
            m_param.bAutoClose = bAutoClose;
            m_param.OnClick = onClick;
            m_bNeedExecuteNext = bNeedExecuteNext;
        }

        /// <summary>
        /// There is no m_bActive check here; the watch runs whenever m_bMoveToNpc is set. Once the
        /// leader is within SmallRange of the copy, control passes to the task's path finding and
        /// the watch stops. With SmallRange 0 the squared distance is never below 0, so the watch
        /// never ends.
        /// </summary>
        public override void Update()
        {
            if (m_bMoveToNpc)
            {
                if (m_npc != null && m_npc.RootTrans != null)
                {
                    GSprite leader = GameInstance.Game.GameScene.Leader;
                    if (leader != null)
                    {
                        float sqrDis = (leader.RootTrans.position - m_npc.RootTrans.position).sqrMagnitude;
                        if (sqrDis < m_vo.SmallRange * m_vo.SmallRange)
                        {
                            Super.ProccessAutoTaskFindRoad(m_vo.TaskID, false, true);
                            m_bMoveToNpc = false;
                        }
                    }
                }
            }
        }


        public override void Do()
        {
            if (m_vo != null && m_param != null)
            {
                ActiveEntity();
                // Adds this prompt to the Joystick view's NPCVoiceoverView. The returned IDs are
                // appended, so repeated Do calls accumulate them.
                JoystickUIView view = UIViewManager.Instance.GetView(UIViewID.Joystick) as JoystickUIView;
                m_view = view.mNPCVoiceoverView;

                List<int> ids = m_view.AddItem(m_param);
                m_voiceoverIds.AddRange(ids);
                ids = null;

                if (m_bPlayWaitAnimation)
                {
                    m_view.PlayWaitAnimation();
                }
            }
        }

        public void PlayWaitAnimation()
        {
            m_bPlayWaitAnimation = true;
        }

        public void StopWaitAnimation()
        {
            if (m_view != null)
            {
                m_view.StopWaitAnimation();
            }
        }

        public void OnFinish()
        {
            if (m_bNeedExecuteNext)
            {
                TaskGuideNPCModule module = ModuleManager.Instance.GetUILogic<TaskGuideNPCModule>();
                module.ExecuteNext(this);
            }
            Clear();
        }

        /// <summary>
        /// While the task's ClickRunRemainTime is positive, a click only shows the CD hint.
        /// Otherwise it sends the player to the guide copy if one exists, or else to the task's
        /// configured path.
        /// </summary>
        public void OnClick()
        {
            if (m_vo != null)
            {
                BaseTask task = TaskModule.Instance.GetTaskById(m_vo.TaskID);
                if (task != null && task.ClickRunRemainTime > 0)
                {
                    Super.HintMainText(task.TaskVO.CDTimeTips_Language);
                    return;
                }
            }

            FindNPC();
            if (m_npc != null)
            {
                // The X of the copy's world position is negated to form the map point: a position
                // of (-1200, 800, z) becomes the point (1200, 800).
                Point npcPoint = new Point(m_npc.RootTrans.position.x * -1f, m_npc.RootTrans.position.y);
                GameInstance.Game.GameScene.AutoFindRoad(Global.Data.roleData.MapCode, npcPoint, null, ExtActionTypes.EXTACTION_NONE);
                m_bMoveToNpc = true;
            }
            else
            {
                //配置了寻路数据
                TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(m_vo.TaskID);
                // With no TaskVO for TaskID, the click has no effect.
                if (taskVo == null)
                {
                    return;
                }

                Super.ProccessAutoTaskFindRoad(m_vo.TaskID, false , true);
            }
        }

        public void FindNPC()
        {
            // Looks up the guide copy, not the scene's original NPC, so m_npc is null when no copy
            // is present.
            Int64 npcRoleId = 2135490560L + m_vo.NPCID;
            m_npc = ObjectsManager.FindSprite(
                npcRoleId
            ) as NpcSprite;
        }

        public override void ForceStopAction()
        {
            if (m_view != null)
            {
                // The view's close callback is cleared before Clear removes this prompt's items.
                m_view.SetCloseCallback(null);
            }
            Clear();
        }

        public override void Clear()
        {
            // Items are removed only while the view's main window is visible. m_view and m_param
            // are nulled either way, so a later Do fails its m_param check and does nothing.
            DisableEntity();
            if (m_view != null && m_view.mMainWindow.isVisibility)
            {
                m_view.RemoveItem(m_voiceoverIds);
            }
            m_view = null;
            m_param = null;
        }
    }
}

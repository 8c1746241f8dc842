/*
 * Runs a guided ride in which a task NPC mounts a second NPC used as a horse, and the leader then
 * rides that horse along a configured path to an end position. The constructor reads two offsets
 * and a flattened path from config, and Do creates both NPCs. Update first waits for both NPCs to
 * load, plays the get-on animation and attaches the NPC to the horse's "ride" socket. After that,
 * each frame either finishes near EndPosition, pauses with a voiceover prompt while the leader is
 * off the horse, or moves the leader along the path while mounted. LoadHorse and UnLoadHorse
 * attach and detach the leader; OnFinish hands off to the module and then calls Clear, which tears
 * everything down.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameCore;
using PELLAREX;
using AldaRix.Grid;
using AldaRix.GameData;
using Server.Data;
using AldaRix.GameLogic;
using Mellalia.Contract;

namespace AldaRix.GameFramework
{
    public class TaskGuideNPCAction_DoubleRide : TaskGuideNPCActionBase
    {
        /// <summary>
        /// Horse NPC created in Do; the main NPC's body and, in LoadHorse, the leader are both
        /// placed on it.
        /// </summary>
        public NpcSprite m_horseNpc = null;
        public NpcSprite m_mainNpc = null;
        /// <summary>
        /// Set once the get-on animation has run out; it switches Update from the mounting phase to
        /// the riding phase.
        /// </summary>
        public bool m_bStartMove = false;
		public bool m_bPlayUpHorseAni = false;
        /// <summary>
        /// Seconds of the GetOn animation still to play, counted down by Time.deltaTime in Update.
        /// </summary>
        public float m_getonAniLength = 0;

        public int m_moveIndex = 0;
        public bool m_bLeaderOnHorse = false;//是否已经骑上
		/// <summary>
		/// m_bPause and m_bContinue are edge latches, so PauseWaitRole and ReStartMoveToTarget each
		/// run once per change of m_bLeaderOnHorse rather than every frame.
		/// </summary>
		public bool m_bPause = false;
        public bool m_bContinue = false;
		/// <summary>
		/// True from LoadHorse until the BeginOnHorse callback runs; while it is set,
		/// OnClickVoiceover does nothing.
		/// </summary>
		public bool m_bStart = false;
        /// <summary>
        /// The first path move starts at index 0; later restarts start at an index worked out from
        /// the leader's position.
        /// </summary>
        public bool m_firstMove = true;
        /// <summary>
        /// Set by OnFinish so that Clear does not run UnLoadHorse a second time.
        /// </summary>
        private bool m_bHorseUnloaded = false;
        public LeaderSprite m_leader;
        public MonsterSprite m_LeaveSprite;
        public TaskGuideNPCAction_Voiceover m_subAction;
        /// <summary>
        /// Flat list of grid coordinates laid out as x0, y0, x1, y1 and so on, two ints per
        /// waypoint.
        /// </summary>
        public List<int> m_path;

        /// <summary>
        /// Only x and z are read from config; y stays 0.
        /// </summary>
        public ZalbeRia.Vector3 NpcOffsetPosition = ZalbeRia.Vector3.zero;
        public ZalbeRia.Vector3 LeaderOffsetPosition = ZalbeRia.Vector3.zero;
        
        public TaskGuideNPCAction_DoubleRide(TaskGuideNPCVO _vo)
        {
            m_vo = _vo;
            m_leader = GameInstance.Game.GameScene.Leader;
            m_bStartMove = false;
            m_horseNpc = null;
            m_mainNpc = null;
            m_bPause = false;
            m_moveIndex = 0;
            m_bStart = false;
            m_bContinue = false;
            m_firstMove = true;
            m_bLeaderOnHorse = false;
            // "TaskNpcRidePos1" is split on commas: the first part goes to x and the second to z,
            // so "10,20" gives x=10, z=20, and a missing second part leaves z at 0.
            string[] posStrs = UnifiedConfig.SpecialPara.GetStringData("TaskNpcRidePos1").Split(',');
            LeaderOffsetPosition.x = (posStrs != null && posStrs.Length > 0) ? ConvertExt.SafeConvertToFloat(posStrs[0], 0) : 0;
            LeaderOffsetPosition.z = (posStrs != null && posStrs.Length > 1) ? ConvertExt.SafeConvertToFloat(posStrs[1], 0) : 0;

            string[] posStrs2 = UnifiedConfig.SpecialPara.GetStringData("TaskNpcRidePos2").Split(',');
            NpcOffsetPosition.x = (posStrs2 != null && posStrs2.Length > 0) ? ConvertExt.SafeConvertToFloat(posStrs2[0], 0) : 0;
            NpcOffsetPosition.z = (posStrs2 != null && posStrs2.Length > 1) ? ConvertExt.SafeConvertToFloat(posStrs2[1], 0) : 0;

            // "Task_Double_Ride" separates waypoints with '|' and coordinates with ','. For
            // example, "3,4|5,6" gives [3,4,5,6], and an unparsable number becomes 0. Each segment
            // needs at least two comma-separated parts.
            string[] pathStrs = UnifiedConfig.SpecialPara.GetStringData("Task_Double_Ride").Split('|');
            m_path = new List<int>(pathStrs.Length * 2);
            for (int i = 0; i < pathStrs.Length; i++)
            {
                string[] pt = pathStrs[i].Split(',');
                int x, y;
                m_path.Add(int.TryParse(pt[0],out x)?x:0);
                m_path.Add(int.TryParse(pt[1], out y) ? y : 0);
            }
        }

        public override void Update()
        {
            if (!m_bActive) return;

            if (!m_bStartMove)
            {
                // Nothing happens until both NPC models have finished loading.
                if (m_horseNpc != null && m_horseNpc.IsLoadedComplete 
                    && m_mainNpc != null && m_mainNpc.IsLoadedComplete)
                {
					//跳上马的动画                    	
					if(m_bPlayUpHorseAni)
					{
						// When the countdown is spent, the NPC's body is snapped to the horse's
						// skeletal mesh at socket "ride", shifted by NpcOffsetPosition, its
						// rotation is reset and it loops "Unicornstand".
						if (m_getonAniLength <= 0)
						{
							m_bStartMove = true;
							m_bPlayUpHorseAni=false;
                        SkeletalMeshComponent horseAnim = m_horseNpc.BodyObject.GetComponent<SkeletalMeshComponent>();
                        m_mainNpc.BodyObject.cachedTransform.AttachTo(horseAnim, EAttachMethod.SnapToTarget, "ride");
                        m_mainNpc.BodyObject.cachedTransform.localPosition =NpcOffsetPosition;
                        m_mainNpc.RootTrans.rotation = Quaternion.identity;
                        m_mainNpc.Animation.Play("Unicornstand", WrapMode.Loop,false);
						}
						else
						{
							// The early return skips the riding logic until the animation ends.
							m_getonAniLength -= Time.deltaTime;
							return;
						}
					}				
					else
					{
						// Starts GetOn and sets m_bPlayUpHorseAni; if either body is still null it
						// does nothing and is retried next frame.
						OnNPCsLoadComplete();
					}
                }
            }
            // This is not an else branch, so the frame that sets m_bStartMove goes straight on to
            // the riding check.
            if (m_bStartMove)
            {
                var mainRole = GameInstance.Game.GameScene.Leader;
                // Finishes when both grid deltas are within K_FinishedOffset; EndPosition is
                // truncated to int first, so an end x of 98.7 compares as 98.
                if (Mathf.Abs(mainRole.Coordinate.X - (int)m_vo.EndPosition.x) <= K_FinishedOffset 
                    && Mathf.Abs(mainRole.Coordinate.Y - (int)m_vo.EndPosition.y) <= K_FinishedOffset)
                {
                    OnFinish();
                }
                else
                {
                    var JoystickView = UIViewManager.Instance.GetView(UIViewID.Joystick) as JoystickUIView;
                    NPCVoiceoverView NPCVoiceoverView = JoystickView.mNPCVoiceoverView;

                    if (NPCVoiceoverView != null)
                    {
                        // The voiceover click handler is set again every frame while riding is in
                        // progress.
                        NPCVoiceoverView.SetCurClickEvnet(OnClickVoiceover);
                    }
                    if (m_bLeaderOnHorse)
                    {
                        if (!m_bContinue)
                        {
							m_bPause = false;
							m_bContinue = true;
                            ReStartMoveToTarget();
                        }
                        // While mounted, the NPC's coordinate is copied from the leader each frame
                        // so the two move together.
                        m_mainNpc.Coordinate = mainRole.Coordinate;
                    }
                    else
                    {
                        if (!m_bPause)
                        {
							m_bPause = true;
							m_bContinue =false;
                            PauseWaitRole();
                        }
                    }
                }

            }
        }

        
        /// <summary>
        /// Hides the horse's head info, clears and stops the NPC's own action and controller,
        /// raises its HUD, and plays GetOn once, storing the returned length for the countdown in
        /// Update.
        /// </summary>
        public void OnNPCsLoadComplete()
        {
            if (m_horseNpc != null && m_horseNpc.BodyObject != null && m_mainNpc != null && m_mainNpc.BodyObject != null)
            {
                m_horseNpc.ShowHeadInfo(false);
                m_horseNpc.ForceCastShadow = true;
                m_mainNpc.Action = GActions.Empty;
                m_mainNpc.Controller.IsStop = true;
                m_mainNpc.SetHUDHeight(new Vector3(0, 0, 300));
                m_getonAniLength = m_mainNpc.Animation.Play("GetOn", WrapMode.Once);
                m_bPlayUpHorseAni = true;
            }
        }

        
        /// <summary>
        /// Stops the leader's auto path and idles both NPCs. It then replaces any current
        /// sub-action with a fresh voiceover built from m_vo.ExAction, whose click calls
        /// OnClickVoiceover. The countdown is reset and hidden before the voiceover starts.
        /// </summary>
        public void PauseWaitRole()
        {
            GameInstance.Game.GameScene.CancelAutoFindRoad(true);

            if (m_horseNpc != null && m_mainNpc != null)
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

            CuttingDownManager.Reset();
            CuttingDownManager.Hide();

            if (m_subAction == null)
            {
                var v = ConfigVO<TaskGuideNPCVO>.Instance.GetData(m_vo.ExAction);
                if (v != null)
                {
                    m_subAction = new TaskGuideNPCAction_Voiceover(v);
                    m_subAction.SetParam(false, OnClickVoiceover);
                    m_subAction.DoAction();
					
					if (m_subAction != null)
					{
                     m_subAction.PlayWaitAnimation();
					}
                }
            }
        }
        /// <summary>
        /// Ignored while mounting is in progress (m_bStart); otherwise, if the leader is not yet
        /// mounted, it path-finds the leader to the point beside the horse with the on-horse extra
        /// action.
        /// </summary>
        public void OnClickVoiceover()
        {
            if (m_bStart)
                return;
            if (!m_bLeaderOnHorse)
            {
                if (m_vo != null && m_horseNpc != null)
                {

                    GameInstance.Game.GameScene.AutoFindRoad(m_vo.StartMapCode,
                    (Grid.Point3D)GetHorseRightPoint(m_horseNpc.Coordinate), null, ExtActionTypes.EXTACTION_LEADER_WITH_NPC_ON_HORSE);

                }
            }
        }
        /// <summary>
        /// Detaches the leader and clears the mounted flag, so the next Update sees
        /// m_bLeaderOnHorse false and pauses.
        /// </summary>
        public void LeaveClick()
        {
            UnLoadHorse();
            m_bLeaderOnHorse = false;
        }
        /// <summary>
        /// Same path-finding as OnClickVoiceover, but not blocked by m_bStart.
        /// </summary>
        public void FindToHorse()
        {
            if (m_bLeaderOnHorse)
                return;
            if (m_vo != null && m_horseNpc != null)
                GameInstance.Game.GameScene.AutoFindRoad(m_vo.StartMapCode,
                (Grid.Point3D)GetHorseRightPoint(m_horseNpc.Coordinate), null, ExtActionTypes.EXTACTION_LEADER_WITH_NPC_ON_HORSE);
        }

        /// <summary>
        /// Mounts the leader only if not already mounted, so repeated calls do not restart
        /// BeginOnHorse.
        /// </summary>
        public void LeaderOnHorseWithNpc()
        {
            if (!m_bLeaderOnHorse)
            {
                LoadHorse();
            }
        }
        public bool IsOnHorse()
        {
            return m_bLeaderOnHorse;
        }
        /// <summary>
        /// Puts the horse at the leader's coordinate and rotation, ends the leader's ride, and
        /// moves the horse body back to the horse's own root. It then reattaches the leader's body
        /// to the leader's root and steps the leader to the horse's right side. The left main-UI
        /// button is re-enabled; m_horseNpc must be non-null here.
        /// </summary>
        public void UnLoadHorse()
        {
            var mainRole = GameInstance.Game.GameScene.Leader;
            m_horseNpc.Coordinate = mainRole.Coordinate;
            m_horseNpc.Rotation = mainRole.Rotation;
            mainRole.EndOnHorse(false);
            m_horseNpc.BodyObject.cachedTransform.Detach();
            m_horseNpc.BodyObject.cachedTransform.AttachTo(m_horseNpc.RootTrans, EAttachMethod.SnapToTarget);
            m_horseNpc.RootTrans.rotation = mainRole.RootTrans.rotation;

            mainRole.BodyObject.cachedTransform.AttachTo(mainRole.RootTrans, EAttachMethod.SnapToTarget);
            mainRole.UpdateBodyLocalPosition();
            mainRole.Coordinate = GetHorseRightPoint(mainRole.Coordinate);
            UIEventCenter.Instance.Execute(EventType.MainUILeftButton, true);
        }

        /// <summary>
        /// Snaps the leader onto the horse and sets m_bStart until the BeginOnHorse callback runs.
        /// The callback disables the left button, marks the leader mounted (which makes Update
        /// restart movement), applies LeaderOffsetPosition and starts the countdown.
        /// </summary>
        public void LoadHorse()
        {
			var mainRole = GameInstance.Game.GameScene.Leader;
            mainRole.Rotation = m_horseNpc.BodyObject.cachedTransform.rotation;
            mainRole.Coordinate = m_horseNpc.Coordinate;
			 m_bStart = true;
            mainRole.BeginOnHorse(4, m_horseNpc.BodyObject, () =>
            {
                UIEventCenter.Instance.Execute(EventType.MainUILeftButton, false);

				m_bStart = false;
                m_bLeaderOnHorse = true;
                mainRole.BodyHorseOffset = LeaderOffsetPosition;

                //开始计时
                CuttingDownManager.SetNewCuttingDownByType(MonsterTypes.DoubleRide);
            });
        }
        //连续移动
        public void ReStartMoveToTarget()
        {
            // Switches the NPC to the riding loop and ends the voiceover before the leader starts
            // moving.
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
			
			  LeaderSprite leader = GameInstance.Game.GameScene.Leader;
                Grid.Point p = default(Grid.Point);
                // tempP is the last waypoint, and dirCur points from the leader's grid cell to it;
                // the path needs at least one waypoint.
                Grid.Point tempP = new Grid.Point(m_path[m_path.Count - 2], m_path[m_path.Count - 1]);
                Grid.Point centerPos = GameInstance.Game.GameScene.CurrentMapData.CentiMeter2Grid(leader.Coordinate);
                Vector2 dirCur = tempP - centerPos;
                int moveIndex = 0;
                // Counts leading waypoints that lie opposite the goal direction (dot below 0). For
                // example, with path (0,0),(10,0),(20,0) and the leader at (12,0): dirCur is
                // (8,0), the dots are -96 and -16, and then 64 breaks the loop, so moveIndex is 2.
                for (int i = 0; i < m_path.Count; i += 2)
                {
                    p.X = m_path[i];
                    p.Y = m_path[i + 1];
                    Vector2 dir = p - centerPos;
                    if (Vector2.Dot(dirCur, dir) < 0)
                    {
                        moveIndex++;
                    }
                    else
                        break;
                }
                // In that example, 2 >= 3/2... more precisely 2 >= 3-1, so moveIndex becomes 1 and
                // the move starts from (10,0).
                if (moveIndex >= m_path.Count / 2 - 1)
                    moveIndex --;

                // The last argument is the starting waypoint index: 0 on the first move, the
                // computed index afterwards.
                GameInstance.Game.GameScene.LeaderMove2DPath(2, 1, m_path, m_firstMove ==true ? 0 :moveIndex);
                //加速buff
                GameInstance.Game.GameScene.TryAddSpeedBuff(m_vo.TaskID, Global.Data.roleData.MapCode);
                m_firstMove = false;
            
        }

        public void MoveToTarget()
        {
            GuideNPCMoveToTarget(m_horseNpc,m_vo.EndPosition);
        }
        

        /// <summary>
        /// Offsets coor by the horse body's right vector times 100, using its x and y. For example,
        /// right = (1,0,0) adds 100 to X.
        /// </summary>
        public Grid.Point GetHorseRightPoint(Grid.Point coor)
        {
            return coor + new Grid.Point((m_horseNpc.BodyObject.cachedTransform.right*100).x,(m_horseNpc.BodyObject.cachedTransform.right*100).y);
        }

        /// <summary>
        /// ActiveEntity and HideOriginalNPC run only when both NPCs were created.
        /// </summary>
        public override void Do()
        {
            m_mainNpc = CreateTaskGuideNPC(m_vo.NPCID);
            m_horseNpc = CreateTaskGuideNPC(m_vo.HorseNpcID);
            if (m_horseNpc != null 
                && m_mainNpc != null
                )
            {
                ActiveEntity();
                HideOriginalNPC();
            }
        }

        /// <summary>
        /// Order matters. The horse's facing is set before unloading, the module advances and auto
        /// path-finding resumes while m_vo is still set, and Clear runs last because it nulls m_vo.
        /// </summary>
        public void OnFinish()
        {
            m_horseNpc.Direction = m_vo.EndDirection;
            UnLoadHorse();
            m_bHorseUnloaded = true;
            TaskGuideNPCModule module = ModuleManager.Instance.GetUILogic<TaskGuideNPCModule>();
            module.ExecuteNext(this);
            Super.ProccessAutoTaskFindRoad(m_vo.TaskID, false,true);
            Clear();
        }


        /// <summary>
        /// Re-enables the left button, unloads unless OnFinish already did, removes the horse NPC,
        /// and restores or removes the task NPC according to FinishedState. It then drops all
        /// references and stops the voiceover and countdown.
        /// </summary>
        public override void Clear()
        {
            UIEventCenter.Instance.Execute(EventType.MainUILeftButton, true);
            if (!m_bHorseUnloaded)
                UnLoadHorse();
            DisableEntity();
            RemoveNpc(m_vo.HorseNpcID);

            // RECOVERY_NPC brings back the original NPC, and any state other than SHOW_TG_NPC
            // removes the guide NPC, so RECOVERY_NPC does both.
            if (m_vo != null && m_vo.FinishedState == (int)TG_FINISHED_STATE.RECOVERY_NPC)
            {
                ShowOriginalNPC();
            }
            if (m_vo != null && m_vo.FinishedState != (int)TG_FINISHED_STATE.SHOW_TG_NPC)
            {
                RemoveTaskGuideNPC();
            }
            m_vo = null;
            m_horseNpc = null;
            m_mainNpc = null;
            if (m_subAction != null)
            {
                m_subAction.ForceStopAction();
                m_subAction = null;
            }

            CuttingDownManager.Reset();
            CuttingDownManager.Hide();

        }

    }
}

/*
 * Timed collection of a gather NPC, set up either from a task (TaskNpc) or by clicking the NPC in
 * the scene (ClickSceneNPC). Execute checks that the leader is near the NPC's map position. It
 * then starts a client-side timer whose length and label come from the TaskGatherNPCVO config,
 * shows the progress bar and plays a close-up camera animation. Update advances the bar each
 * frame; at the end it sends the NPC click to the game and restores the normal camera, follow and
 * input. mIsInCaiJi and mIsRepeatClick keep a second task click on the same NPC from restarting
 * the timer.
 */
using System;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.GameData;
using AldaRix.Grid;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class CaiJiNPC : CaiJiBase 
    {
        public CaiJiNPC()
        {
            Clear();
        }

        public override void Execute()
        {
            base.Execute();
        
            //采集
            CaiJi();
        }

        public override void Update()
        {
            if (!mIsInCaiJi)
            {
                return;
            }

            // Example: with Duration 5000 and 2000 ms elapsed, the bar shows 0.4. At 5000 ms or
            // later, the finish branch runs once, because mIsInCaiJi turns false.
            float curDelta = Time.milliseconds - StartMillisecs;
            if (curDelta >= Duration)
            {
                mIsInCaiJi = false;
                GameInstance.Game.GameScene.Leader.RoleAction.Vars.FinishCollect = true;
                GameInstance.Game.GameScene.Leader.CollectWidgetAttachment.Hide();
                OnCaiJiFinished();

                // Runs after the finish request, so the camera returns when collecting ends; it
                // does nothing if no close-up was started.
                BackCameraAnim();
            }
            else
            {
                float progress = curDelta / Duration;
                GameInstance.Game.GameScene.Leader.CollectWidgetAttachment.SetProgressBarPercent(progress);
            }
        }


        //点击【任务】采集
        public void TaskNpc(int taskID,int targetId, ref ExtActionTypes _actionType, Point targetPoint )
        {
            // Collecting counts as still needed unless the task data shows the target done,
            // including when the task data or its config is missing.
            bool isSubTaskAllFinished = false;
            TaskData data = LeaderTaskDataHelper.GetTaskDataByID(taskID);
            if (data != null)
            {
                TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(data.TaskID);
                if (vo != null)
                {
                    // A parent task is done only when every sub task ID appears in multiProgress;
                    // a null sub task list or null progress leaves it not done.
                    if (vo.IsParentTask())
                    {
                        var arr = vo.GetSubTask();
                        if (arr != null && data.multiProgress != null)
                        {
                            isSubTaskAllFinished = true;
                            for (var i = 0; i < arr.Length; i++)
                            {
                                if (!data.multiProgress.Contains(arr[i]))
                                {
                                    isSubTaskAllFinished = false;
                                    break;
                                }
                            }
                        }
                    }
                    else
                        isSubTaskAllFinished = data != null &&
                                               TaskVOLogic.JugeTaskTargetComplete(vo, (int) DoingTaskType.taskNPCcollect,
                                                   data.DoingTaskVal1);
                }
            }
            // Only an unfinished target switches the caller's pending action to a collect;
            // otherwise the caller's value is kept.
            if (!isSubTaskAllFinished)
            {
                _actionType = ExtActionTypes.EXTACTION_CAIJI;
            }

			// This must be computed before targetID is overwritten. It is true only when a collect
			// is already running on this same target, and CaiJi then ignores the call.
			mIsRepeatClick = mIsInCaiJi && targetID == targetId;

            targetID = targetId;
            mTargetPoint = targetPoint;
            if (data != null)
            {
                TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(data.TaskID);
                if (vo != null)
                {
                    TaskTargetType1 = vo.TargetType1;
                }
            }
        }

		bool mIsRepeatClick = false;
		bool mIsInCaiJi = false;
        //点击【场景模型】采集
        public void ClickSceneNPC(long NPCRoleID)
        {
            targetRoleID = NPCRoleID;
            mIsRepeatClick = false;
            // The config ID is the role ID minus a fixed offset; e.g. a role ID equal to that
            // offset plus 37 gives targetID 37. mTargetPoint is not set here.
            targetID   = (int) (NPCRoleID - 2130706432L);
 
        }
		
        //执行采集：任务采集-NPC
        public void CaiJi()
        {
			if(mIsRepeatClick)
				return;
			
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            NPCInfoVO npcInfoVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(targetID);
            // Collection starts only for an NPC flagged for gathering that is on the current map
            // and within radius 400 of the leader; any failed check leaves everything unchanged.
            if (npcInfoVO != null && npcInfoVO.IsGatherNPC)
            {
                MapNPCVO vo;
                if (GameInstance.Game.GameScene.MapNPCs.TryGetValue(npcInfoVO.ID, out vo))
                {
                    if (MovingUtils.InCircle(new Point(leader.Coordinate.X, leader.Coordinate.Y), new Point(vo.CoordX, vo.CoordY), 400))
                    {
                        if (npcInfoVO.IsGatherNPC)
                        {
                            leader.RoleAction.SetAction(GActions.GroundSubState);
                            StartCaiJiFromClient();
                        }
                    }
                }
            }
        }

        TaskGatherNPCVO TempVO;
        public void StartCaiJiFromClient()
        {
            TempVO = ConfigVO<TaskGatherNPCVO>.Instance.GetData(targetID);
            if (TempVO != null)
            {
                var leader = GameInstance.Game.GameScene.Leader;
                // If the leader already targets this ID, which ToCollect sets, the timer is not
                // restarted.
                if (!(leader.TargetCollectExtensionID == targetID))
                {
                    StartCaiJi(TempVO.Time, TempVO.Describe);
                }
            }
        }

        public void StartCaiJi(long milliseconds, string text)
        {
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;

            mCurText = text;

            // As in the chest collect, the timer and the close-up start even if Collect is
            // refused; only the widget, the leader's target fields and the sprite action depend on
            // acceptance.
            result = leader.RoleAction.SetTargetAction(GActions.Collect);
            if (result)
            {
                ToCollect();
            }

			mIsInCaiJi = true;
            StartMillisecs = Time.milliseconds;
            Duration = milliseconds;

            //播放特写动画
            PlayCameraAnim();
        }

        bool result = false;
        string mCurText = "";
        public void ToCollect()
        {
            //执行动作
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            leader.CollectWidgetAttachment.SetText(mCurText);
            leader.CollectWidgetAttachment.Show();

            leader.TargetCollectExtensionID = targetID;
            leader.TargetCollectNPCPoint = mTargetPoint;
            GameInstance.Game.SpriteAction(leader.Direction, (int) GActions.Collect, leader.Coordinate, leader.EnemyTarget, leader.YAngle, new Point(0, 0));
        }


        //========================================= 采集完成后处理 ====================================
        //清理数据--在里层完成恢复初始化数值后,[CaiJiManager 外面继续做清理与结束]
        //在[采集管理器]其中去调 Clear() 方法
        public void OnCaiJiFinished()
        {
            RequestCaiJi();
        }

        public void RequestCaiJi()
        {
            // Sends the stored role ID and config ID; TaskNpc does not set targetRoleID.
            GameInstance.Game.SpriteClickOnNPC(-1, targetRoleID, targetID,-1);
        }

        public bool isPlayCameraAnim = false;

        public override void Clear()
        {
            // Clear only resets flags. Within this class, the camera, follow and input are
            // restored by BackCameraAnim, called from the finish branch of Update.
            isPlayCameraAnim = false;
			mIsInCaiJi = false;
            mIsRepeatClick = false;
            base.Clear();
        }

        //任务采集NPC-【播放特写镜头动画】
        //采集Npc--[在采集开始时，播放特写动画],[引导到下一个位置]
        public void PlayCameraAnim()
        {
            TaskGatherNPCVO vo = ConfigVO<TaskGatherNPCVO>.Instance.GetData(targetID);
            if(vo == null)
                return;

            // A row without a camera clip skips the close-up entirely and leaves follow and input
            // as they are.
            if(string.IsNullOrEmpty(vo.Camera))
                return;

            //CamTurn 配置是: X, Y,Z 三个坐标值
            string[] strs = vo.CamTurn.Split(',');
            int[] tempCamTurn = new int[strs.Length];

            for (int i = 0; i < strs.Length; i++)
            {
                tempCamTurn[i] = int.Parse(strs[i]);
            }


            //还原镜头--采用自由旋转镜头
            ResetCameraToDefault();

            //设置镜头参数
            FreeRotateCamController camCtrl = new FreeRotateCamController();
            if (tempCamTurn != null)
            {
                camCtrl.Set(
                    GameInstance.Game.GameScene.Leader.RootTrans.eulerAngles.z + tempCamTurn[0],  //Z 轴上自传
                     tempCamTurn[1], //X轴上俯仰角
                     tempCamTurn[2], //Y轴上的Y
                    //预览相机与英主头顶的距离
                    GameInstance.Game.GameScene.Leader.RootTrans.position + new Vector3(0, 0, vo.CamFocus)); //相机对焦焦点的设置
            }

            // Switching to the custom controller, stopping follow and disabling input happen
            // together; BackCameraAnim undoes the last two.
            CameraManager.Instance.SwitchController(camCtrl);
            CameraManager.Instance.IsFollowLeader = false;
            GameInstance.Game.GameScene.DisableInput = true;
            isPlayCameraAnim = true;

            //播放镜头动画
            float lenth = CameraManager.Instance.MainCamera.PlayAnim(vo.Camera);
        }

        public void BackCameraAnim()
        {
            if(!isPlayCameraAnim)
                return;

            isPlayCameraAnim = false;

            //还原镜头--采用自由旋转镜头
            ResetCameraToDefault();

            CameraManager.Instance.IsFollowLeader = true;
            GameInstance.Game.GameScene.DisableInput = false;
        }

        //是指镜头到默认状态
        public void ResetCameraToDefault()
        {
            Transform leaderTrans = GameInstance.Game.GameScene.Leader.RootTrans;
            CameraManager camMgr = CameraManager.Instance;

            //默认固定3D镜头
            if(camMgr.Use3DCamera)
            {
                FreeRotateCamController camCtrl = camMgr.DefaultFreeRotateController;
                camCtrl.TargetFOV = CameraConst.DefaultFreeFOV;
                camCtrl.Set(leaderTrans.rotation.eulerAngles.z,
                    CameraConst.DefaultFreePitchAngle, CameraConst.DefaultFreeDistance,
                    leaderTrans, GameInstance.Game.GameScene.Leader.BodyHeight * CameraConst.DefaultFreeYOffset);
                CameraManager.Instance.SwitchController(camCtrl);
            }
            //默认固定2D镜头
            else
            {
                FixedTopDownCamController camCtrl = CameraManager.Instance.DefaultTopDownController;
                camCtrl.TargetFOV = CameraConst.DefaultFixedFOV;
                camCtrl.Set(leaderTrans.rotation.eulerAngles.z,
                    CameraConst.DefaultFixedPitchAngle, CameraConst.FightDistance,
                    leaderTrans, GameInstance.Game.GameScene.Leader.BodyHeight * CameraConst.DefaultFixedYOffset);
                CameraManager.Instance.SwitchController(camCtrl);
            }
        }
    }
}

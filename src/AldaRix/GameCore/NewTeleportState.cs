/*
 * Moves the leader to a teleport point with a ballistic jump in three animation stages, under a
 * temporary camera. On entry, InitParam works out the arc, the flight window and the short or long
 * jump type from the distance, hides the HUD and disables input, and StartSceneCameraTween moves
 * to a wide camera view. Each frame, Update places the role on the arc and steps through phases
 * 0–3, playing jump take-off, a long-jump loop and landing clips. On landing it restores the
 * camera, switches back to the ground state, and the HUD comes back there and again in OnExit.
 */
using System;
using AldaRix.Audio;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameCore
{
    public class NewTeleportState : RoleBaseState
    {
        /// <summary>
        /// Not reset between entries: when no jump setting is found, the previous teleport's type
        /// is kept.
        /// </summary>
        TeleportType mTeleportType = TeleportType.ShortDistance;
        public static string[] TeleportSoundFX;
        Vector3 mStartPos;
        Vector3 mTarget;
        Vector3 mVelocity;
        float mGravity;
        /// <summary>
        /// 0 = take-off clip playing, 1 = long-jump loop, 2 = landing clip, 3 = done.
        /// </summary>
        int mTeleportPhase = 0;
        int mTeleportEndTime;
        int mTeleportStartTime;
        int mTeleportActionEndTime;
        int destAnimationIndex;

        public NewTeleportState(RoleActionController controller) :
            base(controller, GActions.Teleport)
        {

        }

        /// <summary>
        /// Camera controller used for the duration of the jump; it is compared with the current
        /// controller so the camera is only restored if nothing else has replaced it.
        /// </summary>
        FreeRotateCamController mTransferTweenCamController;
        float lastDistance;
        float lastOffset;
        public override void OnEnter(RoleBaseState prevState)
        {
            UIViewManager.Instance.CloseWindow(UIViewID.PaiZaoMainUI);
            InitParam(mController.Vars.TeleportTargetPos, mController.Vars.TeleportPointID);
            StartSceneCameraTween();
            GameInstance.Game.GameScene.LeaderTeleportJumping = true;
            mSprite.StopMove2D();
            if (mSprite.HorseID > 0)
                mSprite.HorseControl.UnLoadHorse(false, true);
        }

       

        /// <summary>
        /// A config value of zero falls back to pitch -22, distance 908 and Y offset 280. The
        /// current distance and Y offset are saved so StopSceneCameraTween can restore them.
        /// </summary>
        public void StartSceneCameraTween(Action actPlayFinish = null)
        {
            TargetCameraController lastController = CameraManager.Instance.CurrentController;
            int targetPitchAngle = CameraConst.TeleportPitchAngle != 0 ? CameraConst.TeleportPitchAngle : -22;
            int targetDistance = CameraConst.TeleportDistance != 0 ? CameraConst.TeleportDistance : 908;
            int TeleportYOffset = CameraConst.TeleportYOffset != 0 ? CameraConst.TeleportYOffset : 280;

            mTransferTweenCamController = new FreeRotateCamController();
            TargetCameraController targetController = CameraManager.Instance.CurrentController;
            mTransferTweenCamController.CurFOV = targetController.CurFOV;
            mTransferTweenCamController.TargetFOV = targetController.TargetFOV;
            lastOffset = targetController.CurYOffset;
            lastDistance = targetController.Distance;
            mTransferTweenCamController.Set(GameInstance.Game.GameScene.Leader.Rotation.eulerAngles.z,
                targetPitchAngle,
                targetDistance,
                GameInstance.Game.GameScene.Leader.RootTrans,
                TeleportYOffset);

            CameraManager.Instance.SwitchController(mTransferTweenCamController, CameraConst.SwitchLerpTime, false, false);

        }
        public void StopSceneCameraTween(float SwitchLerpTime)
        {
            // If another controller has already taken over, the camera is left alone, but input is
            // still re-enabled below.
            if (CameraManager.Instance.CurrentController == mTransferTweenCamController)
            {
                TargetCameraController lastController = CameraManager.Instance.Use3DCamera ? CameraManager.Instance.DefaultFreeRotateController : CameraManager.Instance.DefaultTopDownController;
                TargetCameraController targetController = lastController;
                // Keeps the current yaw and pitch but restores the distance and offset saved when
                // the tween started, easing over the landing clip's length.
                targetController.Set(CameraManager.Instance.CurYawAngle,
                    CameraManager.Instance.CurPitchAngle,
                    lastDistance,
                    targetController.Target,
            lastOffset);
                CameraManager.Instance.SwitchController(targetController, SwitchLerpTime, false, false);
            }
            mTransferTweenCamController = null;
            GameInstance.Game.GameScene.DisableInput = false;
        }

        public override void OnExit(RoleBaseState nextState)
        {
            GameInstance.Game.GameScene.LeaderTeleportJumping = false;
            UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.GameHUD, UIVisibility.SelfHitTestInvisible);
            UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.GameHUDMenu, UIVisibility.SelfHitTestInvisible);
            if (mSprite.HorseID > 0)
                mSprite.HorseControl.LoadHorse(true, null);
            mController.Vars.TeleportTargetPos = Vector3.zero;
            mController.Vars.TeleportPointID = 0;
            mSprite.Animation.speed = 1.0f;
        }

        public override void Update()
        {
            // If the sprite or its model is gone, the HUD is restored and the state ends at once.
            if (mSprite == null || mSprite.The3DGameObject == null)
            {
                GameInstance.Game.GameScene.LeaderTeleportJumping = false;
                UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.GameHUD, UIVisibility.SelfHitTestInvisible);
                UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.GameHUDMenu, UIVisibility.SelfHitTestInvisible);
                mController.SetAction(GActions.GroundSubState);
                return;
            }
            // Position during flight: x and y move linearly, and z uses z0 + vz·t − g·t²/2, so z
            // is the vertical axis.
            if (Time.milliseconds > mTeleportStartTime && Time.milliseconds <= mTeleportEndTime)
            {
                float dt = (Time.milliseconds - mTeleportStartTime) * 0.001f;
                Vector3 pos = mStartPos;
                pos.x += mVelocity.x * dt;
                pos.y += mVelocity.y * dt;
                pos.z += mVelocity.z * dt - dt * dt * mGravity / 2;
                mSprite.RootTrans.position = pos;
            }

            // After the flight the role is snapped to the ground under the target every frame. The
            // grid x is the absolute value of world x, matching the negated x that InitParam uses
            // for the grid point.
            if (Time.milliseconds > mTeleportEndTime)
            {
                Vector3 targetPos = mTarget;
                TM3DUtility.GetGroundPos(ref targetPos, mSprite.StandLayer);
                mSprite.RootTrans.position = targetPos;
                mSprite.Coordinate = new Grid.Point((int)Mathf.Abs(mTarget.x), (int)mTarget.y);
            }

            if (mTeleportPhase == 0)
            {
                if (Time.milliseconds > mTeleportActionEndTime)
                {
                    if (mTeleportType == TeleportType.LongDistance)
                    {
                        string animationName = "Jump02";
                        animationName = mSprite.GetPrefixAnimName(animationName);
                        mSprite.AnimationPlay(animationName, WrapMode.Loop, false);
                        animationName = "Jump03";
                        animationName = mSprite.GetPrefixAnimName(animationName);
                        float endAnimationTime = GetClipLength(animationName);
                        // The loop ends half a Jump03 length before touchdown, so the landing clip
                        // is centred on the moment of contact. For example, 800 ms of flight left
                        // and a 0.6 s Jump03 give 500 ms of Jump02.
                        int totalRestTime = mTeleportEndTime - Time.milliseconds - (int)(endAnimationTime * 0.5f * 1000.0f);
                        mSprite.Animation.speed = 1.0f;
                        mTeleportActionEndTime = Time.milliseconds + totalRestTime;
                        mTeleportPhase = 1;
                    }
                    else
                    {
                        string animationName = "Jump03";
                        animationName = mSprite.GetPrefixAnimName(animationName);
                        // Short jumps skip the loop and play the landing clip as soon as take-off
                        // ends.
                        float len = mSprite.AnimationPlay(animationName, WrapMode.ClampForever, false);
                        mTeleportActionEndTime = Time.milliseconds + (int)(len * 1000.0f);
                        mTeleportPhase = 2;
                        StopSceneCameraTween(len);

                    }
                }
            }
            else if (mTeleportPhase == 1)
            {
                if (Time.milliseconds > mTeleportActionEndTime)
                {
                    mSprite.Animation.speed = 1.0f;
                    string animationName = "Jump03";
                    animationName = mSprite.GetPrefixAnimName(animationName);
                    float len = mSprite.AnimationPlay(animationName, WrapMode.ClampForever, false);
                    mTeleportActionEndTime = Time.milliseconds + (int)(len * 1000.0f);
                    mTeleportPhase = 2;
                    StopSceneCameraTween(len);

                }
            }
            else if (mTeleportPhase == 2)
            {
                if (Time.milliseconds > mTeleportActionEndTime)
                {
                    mTeleportPhase = 3;
                    mSprite.Coordinate = new Grid.Point((int)Mathf.Abs(mTarget.x), (int)mTarget.y);
                    GameInstance.Game.GameScene.LeaderTeleportJumping = false;
                    // Automatic movement resumes only if route items remain.
                    if (GameInstance.LocalData.AutoRoadMapItems.Count > 0)
                        GameInstance.Game.GameScene.ContinueAutoMoving(true);
                    UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.GameHUD, UIVisibility.SelfHitTestInvisible);
                    UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.GameHUDMenu, UIVisibility.SelfHitTestInvisible);
                    mController.SetAction(GActions.GroundSubState);
                }
            }
        }

        public override bool CanChangeState(GActions targetAction)
        {
            // Returns false for every target, so any requested change is refused by this check;
            // the state leaves only through its own SetAction calls.
            return false;
        }

        public void InitParam(Vector3 targetPos, int configID)
        {

            // Gravity comes from config; zero or a negative value falls back to 40.
            mGravity = UnifiedConfig.SpecialPara.GetIntData("JumpG");
            if (mGravity <= 0)
                mGravity = 40.0f;
            mStartPos = mSprite.RootTrans.position;
            mTarget = targetPos;
            //计算方向差值，以世界的正上方作为0度角和起点
            float angle = Vector2.Angle(new Vector2(mStartPos.x, mStartPos.y), new Vector2(targetPos.x, targetPos.y));
                GameFramework.GameInstance.Game.GameScene.DisableInput = true;

            // The grid point uses negated world x, the inverse of the Mathf.Abs conversion in
            // Update.
            Grid.Point target = new Grid.Point(-mTarget.x, mTarget.y);
            mSprite.Rotation = Grid.MathUtils.GetRotationByTwoPoint(mSprite.Coordinate, target, mSprite.Rotation);

            //计算两个地点之间的距离
            float distance = Mathf.Sqrt((mStartPos.x - targetPos.x) * (mStartPos.x - targetPos.x) +
                                        (mStartPos.y - targetPos.y) * (mStartPos.y - targetPos.y));

            JumpSettingVO jumpSetVO = ConfigVO<JumpSettingVO>.Instance.GetData(configID);
            if (jumpSetVO != null)
                mTeleportType = distance > jumpSetVO.Distance ? TeleportType.LongDistance : TeleportType.ShortDistance;

            //设置最高点
            float highZ = Mathf.Max(mStartPos.z, targetPos.z) + 10;
            //垂直方向的速度
            float up = highZ - mStartPos.z;
            // The peak is 10 above the higher end of the jump. Take off with vz = √(2·g·rise),
            // rise for vz/g and fall for √(2·drop/g). With g = 40 and both ends at z = 0: vz ≈
            // 28.3, each half lasts about 0.707 s, and the jump lasts about 1.414 s.
            float zVelocity = Mathf.Sqrt(up * 2 * mGravity);
            //上升時間
            float upTime = zVelocity / mGravity;
            float upTime2 = highZ - targetPos.z;
            float downTime = Mathf.Sqrt(2 * (upTime2) / mGravity);
            float jumpTime = upTime + downTime;

            mVelocity = new Vector3((targetPos.x - mStartPos.x) / jumpTime,
                (targetPos.y - mStartPos.y) / jumpTime, zVelocity);

            string animationName = "Jump01";
            animationName = mSprite.GetPrefixAnimName(animationName);
            float len = mSprite.AnimationPlay(animationName, WrapMode.Once, false);

            // Flight starts halfway through the Jump01 clip and phase 0 ends when the clip
            // finishes. With a 1 s clip, flight runs from +500 ms to about +1914 ms, and phase 0
            // ends at +1000 ms.
            mTeleportStartTime = Time.milliseconds + (int)(len * 0.5f * 1000.0f);
            mTeleportEndTime = mTeleportStartTime + (int)(jumpTime * 1000.0f);
            mTeleportActionEndTime = Time.milliseconds + (int)(len * 1000.0f);
            mTeleportPhase = 0;

            if (mTeleportType == TeleportType.LongDistance &&
                mSprite.SpriteType == GSpriteTypes.Leader )
            {
                OccupationParamConfigVO v = OccupationParamConfigVO.GetVoByOccEnum(mSprite.Occupation);
                if (v != null && !string.IsNullOrEmpty(v.TeleportSoundFX))
                {
                    // Long jumps by the leader play the occupation's configured sound. Otherwise
                    // the static TeleportSoundFX array is indexed by occupation.
                    TMAudioManager.PlayCue3D(v.TeleportSoundFX, mSprite, 1);
                }
                else
                {
                TMAudioManager.PlayCue3D(TeleportSoundFX[mSprite.Occupation], mSprite, 1);
                }
            }


            //跳跃的时候隐藏主体ui
            UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.GameHUD, UIVisibility.Hidden);
            UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.GameHUDMenu, UIVisibility.Hidden);
        }

        public float GetClipLength(String animationName)
        {
            // Returns 0 when there is no sprite or animation, so the long-jump loop then runs
            // until touchdown.
            if (mSprite == null || mSprite.Animation == null)
                return 0;
            float length = mSprite.Animation.GetClipLength(animationName);
            return length;
        }

    }
}

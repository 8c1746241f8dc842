/*
 * Runs a three-phase fly sprint for a role. StartSprint plays the "a" animation at a pause speed.
 * When that animation ends, Update moves to the "b" phase at a sprint speed that drops over time,
 * then to the "c" phase, and finally switches the controller to GActions.AirSubState.
 * Per-occupation tables from FlyConst are resolved once and indexed by the controller's
 * SprintState (1 to 3, minus one) and the sprite's FlySprintState. Only the leader reports fly
 * state and velocity to the server, drives the camera, blur post-effect, UI events and sounds,
 * while other sprites only animate and move. During the sprint Update also watches the sprite's
 * world grid cell to show or release water-spray particles near a water surface, and OnExit undoes
 * the camera, speed and particle changes.
 */
namespace AldaRix.GameCore
{
    using AldaRix.Audio;
    using AldaRix.GameData;
    using AldaRix.GameFramework;
    using AldaRix.GameLogic;
    using AldaRix.Grid;
    using System.Collections.Generic;
    using ZalbeRia;

    public class FlySprintState : RoleBaseState
    {
        /// <summary>
        /// When true, a first-stage sprint uses the SprintLockTime delay even if the WingAdvChongCi
        /// feature is not open.
        /// </summary>
        public static bool TestOpen = false;
        /// <summary>
        /// Target pitch angles for this occupation, indexed [SprintState - 1][FlySprintState];
        /// loaded lazily in OnEnter.
        /// </summary>
        private System.Collections.Generic.List<int[]> SprintVercialAngle = null;
        /// <summary>
        /// Static, so the first constructed instance picks the material path for every instance,
        /// using the mobile variant when useES3x is set.
        /// </summary>
        public static string SprintPostEffectPath;
        /// <summary>
        /// Absolute millisecond deadlines; a value of 0 means that phase is not pending.
        /// </summary>
        public int FirstSprintEndTime = 0;
        public int SecondSprintEndTime = 0;
        /// <summary>
        /// Set to -1 by StartSprint while phases a and b run, set to a real deadline when phase c
        /// starts, and reset to 0 when the sprint finishes.
        /// </summary>
        public int EndSprintTime = 0;
        /// <summary>
        /// Unit flight direction after the pitch rotation, which the speed updates multiply by the
        /// current speed.
        /// </summary>
        public ZalbeRia.Vector3 FlyVelocity = ZalbeRia.Vector3.zero;
        /// <summary>
        /// Start time of phase b; while it is nonzero, Update recomputes the decreasing speed every
        /// frame.
        /// </summary>
        public int AddSpeedStartTime = 0;
        public float CurrentSpeed = 0f;
        /// <summary>
        /// Deadline set in StartSprint; Update clears it to 0 once it has passed.
        /// </summary>
        public int NextSwitchSprintTime = 0;
        /// <summary>
        /// True when the leader was in the 2.5D camera on entry, so ResetSprintState can switch
        /// back to it.
        /// </summary>
        public bool LastCamear25D = false;
        /// <summary>
        /// Buffered sprint input from ReEnter; when phase b ends it starts the next stage instead
        /// of phase c.
        /// </summary>
        public bool PreInput = false;
        /// <summary>
        /// Remaining target pitch for RootSwithAngle; 0 means the pitch turn is finished or not
        /// running.
        /// </summary>
        public float SwitchAngle = 0f;
        public float CurrentSwitchAngle = 0f;
        public int SwitchAngleStartTime = 0;
        /// <summary>
        /// End of the blur ramp-up that starts with phase b.
        /// </summary>
        private int mMaxEffectTime;
        /// <summary>
        /// Start of the blur ramp-down, one lerp period before EndSprintTime.
        /// </summary>
        private int mEndEffectTime;
        /// <summary>
        /// Per-occupation tables indexed [SprintState - 1][FlySprintState], filled by InitConst.
        /// </summary>
        public System.Collections.Generic.List<int[]> SprintLockTime = null;
        /// <summary>
        /// Indexed by FlySprintState only; used as the lock delay for first-stage, horse and
        /// Atlantis sprints.
        /// </summary>
        public int[] FirstSprintHandleTime = null;
        public System.Collections.Generic.List<int[]> SprintPauseSpeed = null;
        public System.Collections.Generic.List<int[]> SprintSpeed1 = null;
        public System.Collections.Generic.List<int[]> SprintAddSpeed = null;
        public System.Collections.Generic.List<int[]> SprintSpeed2 = null;
        /// <summary>
        /// The three spray containers are acquired and released together, so a null
        /// mSprintWaterParticle1 stands for all three.
        /// </summary>
        private ParticleContainer mSprintWaterParticle1;
        private ParticleContainer mSprintWaterParticle2;
        private ParticleContainer mSprintWaterParticle3;
        /// <summary>
        /// Last world position divided by 100, so water checks run only when the sprite enters a
        /// new cell.
        /// </summary>
        private ZalbeRia.Vector3Int mLastWorldGrid;
        /// <summary>
        /// Water surface height sampled when the sprite first enters a water region.
        /// </summary>
        private float mWaterHeight;
        private bool mIsInWaterGrid;
        private bool mIsNearWaterSurface;
        /// <summary>
        /// Fallback effect groups for occupation rows 0 to 3 when their config row has no
        /// EffectGroupID.
        /// </summary>
        public static int[] EffectGroupID_ZS;
        public static int[] EffectGroupID_FS;
        public static int[] EffectGroupID_GS;
        public static int[] EffectGroupID_MJS;
        /// <summary>
        /// Three effect IDs per sprint stage, for phases a, b and c, read at (SprintState - 1) * 3
        /// plus the phase; stage 3 reads entries 6 to 8, so nine entries are needed.
        /// </summary>
        public int[] CurEffectGroupID;

        public FlySprintState(RoleActionController controller) : base(controller, GActions.FlySprint)
        {
            if (SprintPostEffectPath == null)
            {
                SprintPostEffectPath = !ZalbeRia.SystemInfo.useES3x ? "/Game/ArtShare/SpecialEffectMaterials/FlySprintPostEffect_Inst.FlySprintPostEffect_Inst" : "/Game/ArtShare/SpecialEffectMaterials/FlySprintPostEffect_Inst_m.FlySprintPostEffect_Inst_m";
            }
        }

        /// <summary>
        /// Copies each FlyConst per-occupation list into a scratch list and takes the entry at the
        /// sprite's Occupation, so Occupation must be a valid index into every list.
        /// </summary>
        public void InitConst()
        {
            int occupation = this.mSprite.Occupation;
            System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
            for (int i = 0; i < FlyConst.ListAllOccSprintLockTime.Count; i++)
            {
                list.Add(FlyConst.ListAllOccSprintLockTime[i]);
            }
            this.SprintLockTime = (System.Collections.Generic.List<int[]>)list[occupation];
            list.Clear();
            for (int j = 0; j < FlyConst.ListAllOccFirstSprintHandleTime.Count; j++)
            {
                list.Add(FlyConst.ListAllOccFirstSprintHandleTime[j]);
            }
            this.FirstSprintHandleTime = (int[])list[occupation];
            list.Clear();
            for (int k = 0; k < FlyConst.ListAllOccSprintPauseSpeed.Count; k++)
            {
                list.Add(FlyConst.ListAllOccSprintPauseSpeed[k]);
            }
            this.SprintPauseSpeed = (System.Collections.Generic.List<int[]>)list[occupation];
            list.Clear();
            for (int l = 0; l < FlyConst.ListAllOccSprintSpeed1.Count; l++)
            {
                list.Add(FlyConst.ListAllOccSprintSpeed1[l]);
            }
            this.SprintSpeed1 = (System.Collections.Generic.List<int[]>)list[occupation];
            list.Clear();
            for (int m = 0; m < FlyConst.ListAllOccSprintAddSpeed.Count; m++)
            {
                list.Add(FlyConst.ListAllOccSprintAddSpeed[m]);
            }
            this.SprintAddSpeed = (System.Collections.Generic.List<int[]>)list[occupation];
            list.Clear();
            for (int n = 0; n < FlyConst.ListAllOccSprintSpeed.Count; n++)
            {
                list.Add(FlyConst.ListAllOccSprintSpeed[n]);
            }
            this.SprintSpeed2 = (System.Collections.Generic.List<int[]>)list[occupation];
            list.Clear();
            // Builds one effect group array per config row in row order, so the row index must
            // match the occupation number.
            System.Collections.Generic.List<OccupationParamConfigVO> dataList = ConfigVO<OccupationParamConfigVO>.Instance.GetDataList();
            for (int row = 0; row < dataList.Count; row++)
            {
                int[] numArray = dataList[row].EffectGroupID;
                // Only rows 0 to 3 have a fallback; any other row with an empty config adds its
                // null or empty array unchanged.
                if ((numArray == null) || (numArray.Length == 0))
                {
                    if (row == 0)
                    {
                        numArray = EffectGroupID_ZS;
                    }
                    else if (row == 1)
                    {
                        numArray = EffectGroupID_FS;
                    }
                    else if (row == 2)
                    {
                        numArray = EffectGroupID_GS;
                    }
                    else if (row == 3)
                    {
                        numArray = EffectGroupID_MJS;
                    }
                }
                list.Add(numArray);
            }
            this.CurEffectGroupID = (int[])list[occupation];
            list.Clear();
        }

        public override void OnEnter(RoleBaseState prevState)
        {
            // SprintLockTime being null marks that InitConst has not run yet for this instance.
            if (this.SprintLockTime == null)
            {
                this.InitConst();
            }
            if (this.SprintVercialAngle == null)
            {
                System.Collections.Generic.List<System.Collections.Generic.List<int[]>> list = new System.Collections.Generic.List<System.Collections.Generic.List<int[]>>();
                for (int i = 0; i < FlyConst.ListAllOcc_SprintUpAngle.Count; i++)
                {
                    list.Add(FlyConst.ListAllOcc_SprintUpAngle[i]);
                }
                this.SprintVercialAngle = list[this.mSprite.Occupation];
            }
            // For other sprites OnEnter only loads tables and does not call StartSprint.
            if (this.mSprite.SpriteType == GSpriteTypes.Leader)
            {
                this.mController.SprintState = 1;
                // The 2.5D state is saved before the flip on the next lines, so ResetSprintState
                // can restore it later.
                this.LastCamear25D = !CameraManager.Instance.Use3DCamera;
                if (this.LastCamear25D)
                {
                    CameraManager.Instance.Use3DCamera = !CameraManager.Instance.Use3DCamera;
                    CameraManager.Instance.SwitchToNormalCamera(true, true, false, CameraConst.CameraReturn_HorAngleIsChange);
                    UIEventCenter.Instance.Execute(EventType.Camera3DSwitch, new object[0]);
                }
                if (this.mSprite.Motor3D.FlyType != EFlyType.Path)
                {
                    CameraManager.Instance.SwitchSprintCamera();
                }
                this.StartSprint();
            }
        }

        /// <summary>
        /// A repeated sprint request while already sprinting: at stage 3 or 6 it restarts from
        /// stage 1 now, otherwise it is buffered in PreInput until phase b ends.
        /// </summary>
        public override void ReEnter()
        {
            if (this.mSprite.SpriteType == GSpriteTypes.Leader)
            {
                if ((this.mController.SprintState == 3) || (this.mController.SprintState == 6))
                {
                    this.ReSprint();
                }
                else
                {
                    this.PreInput = true;
                }
            }
        }

        /// <summary>
        /// Moves the stage forward 1 to 2 and 2 to 3; 3 or any higher value wraps to 1.
        /// </summary>
        public void ReSprint()
        {
            if (this.mController.SprintState < 3)
            {
                this.mController.SprintState++;
            }
            else
            {
                this.mController.SprintState = 1;
            }
            this.StartSprint();
        }

        /// <summary>
        /// Turns a fly state number back into a stage, the reverse of the 4 + (SprintState - 1)
        /// sent in StartSprint; for example, state 5 gives SprintState 2.
        /// </summary>
        public void SetOtherSprint(int state)
        {
            this.mController.SprintState = state - 3;
            this.StartSprint();
        }

        public void StartSprint()
        {
            this.PreInput = false;
            if (this.mSprite.SpriteType == GSpriteTypes.Leader)
            {
                // Atlantis, mounted, or a first stage without the wing feature (and without
                // TestOpen) use the shorter FirstSprintHandleTime table; everything else uses the
                // per-stage lock time.
                if (ChangeMapModule.IsAtlantisActionType || this.mSprite.OnHorse || ((this.mController.SprintState == 1) && !SystemOpen.IsGongNengOpend(SystemOpenID.WingAdvChongCi, false, false, false) && !TestOpen))
                {
                    this.NextSwitchSprintTime = ZalbeRia.Time.milliseconds + this.FirstSprintHandleTime[this.mSprite.FlySprintState];
                }
                else
                {
                    this.NextSwitchSprintTime = ZalbeRia.Time.milliseconds + this.SprintLockTime[this.mController.SprintState - 1][this.mSprite.FlySprintState];
                }
                // The EnterSprint UI event is raised only when FlySprintState is 0.
                if (this.mSprite.FlySprintState == 0)
                {
                    UIEventCenter.Instance.Execute(EventType.EnterSprint, new object[] { this.mController.SprintState });
                }
                this.mSprite.CurRoleData.FlyState = 1;
                // Stages 1, 2 and 3 are sent as fly states 4, 5 and 6.
                GameInstance.Game.SpriteSetFlyState((FlyState)(4 + (this.mController.SprintState - 1)), this.mSprite.Motor3D.WorldCoord, true);
            }
            this.CurrentSwitchAngle = 0f;
            this.AddSpeedStartTime = 0;
            // The -1 keeps Update's end check (which needs a value above 0) from firing, and lets
            // ResetSprintState see that the sprint was cut short.
            this.EndSprintTime = -1;
            this.SecondSprintEndTime = 0;
            this.mIsInWaterGrid = false;
            this.mIsNearWaterSurface = false;
            // Phase a animation name, for example "PowerSprint_02a" at stage 2.
            string animName = "PowerSprint_0" + this.mController.SprintState + "a";
            int animTime = 0;
            if (this.mSprite.OnHorse && (this.mSprite.HorseControl != null))
            {
                animName = "FlySpring01";
                animTime = (int)(this.mSprite.HorseControl.PlayHorseAnim(animName, ZalbeRia.WrapMode.ClampForever, false) * 1000f);
                if ((this.mSprite.SpriteType == GSpriteTypes.Leader) && this.mSprite.OnHorse)
                {
                    RideRegisterVO data = ConfigVO<RideRegisterVO>.Instance.GetData(this.mSprite.HorseID);
                    if ((data != null) && !string.IsNullOrEmpty(data.DashSound))
                    {
                        this.mSprite.HorseControl.PlayHorseSound(data.DashSound);
                    }
                }
            }
            else
            {
                string prefixAnimName;
                if (ChangeMapModule.IsAtlantisActionType)
                {
                    animName = "YTLDS_SwimtoFast";
                    prefixAnimName = animName;
                }
                else
                {
                    prefixAnimName = this.mSprite.GetPrefixAnimName(animName);
                }
                if (this.mSprite.Animation != null)
                {
                    animTime = (int)(this.mSprite.AnimationPlay(prefixAnimName, ZalbeRia.WrapMode.ClampForever, false) * 1000f);
                }
                else
                {
                    // With no animation component yet, the clip is stored on the controller to
                    // play later; animTime stays 0 and falls back below.
                    this.mController.RolePreAnimName = prefixAnimName;
                    this.mController.RolePreWrapMode = ZalbeRia.WrapMode.ClampForever;
                }
            }
            // A zero clip length becomes 1000 ms, so phase a always has a real deadline.
            if (animTime == 0)
            {
                animTime = 0x3e8;
            }
            this.FirstSprintEndTime = ZalbeRia.Time.milliseconds + animTime;
            this.mSprite.PlayWingsAnimation(animName, ZalbeRia.WrapMode.ClampForever);
            this.mSprite.Motor3D.SetFlyType(EFlyType.Fly, false, false);
            this.mSprite.UpdateRootHeightOffset();
            if (this.mSprite.SpriteType == GSpriteTypes.Leader)
            {
                // Phase a uses the pause speed from the table.
                this.mSprite.FlySpeed = this.SprintPauseSpeed[this.mController.SprintState - 1][this.mSprite.FlySprintState];
                this.CurrentSpeed = this.mSprite.FlySpeed;
                // Path flight keeps the path direction and reports velocity at once; free flight
                // instead starts the pitch turn from zero.
                if (this.mSprite.Motor3D.FlyType == EFlyType.Path)
                {
                    this.mSprite.Motor3D.SetVelocity(this.mSprite.Motor3D.CurFlyDir * this.mSprite.FlySpeed);
                    GameInstance.Game.SpriteFly(this.mSprite.Motor3D.WorldCoord, this.mSprite.Motor3D.Velocity, 0);
                }
                else
                {
                    this.SwitchAngle = this.SprintVercialAngle[this.mController.SprintState - 1][this.mSprite.FlySprintState];
                    this.SwitchAngleStartTime = ZalbeRia.Time.milliseconds;
                    this.RootSwithAngle();
                }
                // Phase a effect for this stage, for example index 3 at stage 2; only positive IDs
                // play, and only when RootTrans exists.
                int effectID = this.CurEffectGroupID[(this.mController.SprintState - 1) * 3];
                if ((effectID > 0) && (this.mSprite.RootTrans != null))
                {
                    ActEffectManager.Instance.PlayAct(effectID, effectID, this.mSprite, this.mSprite.LockedSpriteID, this.mSprite.RootTrans.position, this.mSprite.RootTrans.position, this.mSprite.Rotation, false, ActParticleLimitType.None, false);
                }
            }
            else
            {
                this.mSprite.FlySpeed = this.SprintPauseSpeed[this.mController.SprintState - 1][this.mSprite.FlySprintState];
                this.CurrentSpeed = this.mSprite.FlySpeed;
                if (this.mSprite.Motor3D.FlyType != EFlyType.Path)
                {
                    this.SwitchAngle = this.SprintVercialAngle[this.mController.SprintState - 1][this.mSprite.FlySprintState];
                    this.SwitchAngleStartTime = ZalbeRia.Time.milliseconds;
                    this.RootSwithAngle();
                }
            }
        }

        /// <summary>
        /// Advances the sprint timeline each frame. It applies the falling speed and the pitch
        /// turn, moves from phase a to b to c as deadlines pass, and eases the leader's blur. When
        /// phase c ends it switches to AirSubState; until then it keeps the water spray up to date.
        /// </summary>
        public override void Update()
        {
            int milliseconds = ZalbeRia.Time.milliseconds;
            if (this.AddSpeedStartTime > 0)
            {
                this.UpdateNewSpeed(false);
            }
            // The pitch turn runs only on even frames, and stops once SwitchAngle is reset to 0.
            if ((this.SwitchAngle > 0f) && ((ZalbeRia.Time.frameCount % 2) == 0))
            {
                this.RootSwithAngle();
            }
            // Phase a has finished: start phase b and begin the speed drop from this moment.
            if ((this.FirstSprintEndTime > 0) && (milliseconds > this.FirstSprintEndTime))
            {
                this.AddSpeedStartTime = milliseconds;
                this.FirstSprintEndTime = 0;
                string animName = string.Concat(new object[] { "PowerSprint_0", this.mController.SprintState, "b" });
                int animTime = 0;
                if (ChangeMapModule.IsAtlantisActionType)
                {
                    animName = "YTLDS_Swim_Fast";
                }
                if (this.mSprite.Animation != null)
                {
                    if (this.mSprite.OnHorse)
                    {
                        animName = "FlySpring02";
                        animTime = (int)(this.mSprite.HorseControl.PlayHorseAnim(animName, ZalbeRia.WrapMode.ClampForever, false) * 1000f);
                    }
                    else
                    {
                        animTime = (int)(this.mSprite.AnimationPlay(this.mSprite.GetPrefixAnimName(animName), ZalbeRia.WrapMode.ClampForever, false) * 1000f);
                    }
                }
                this.mSprite.PlayWingsAnimation(animName, ZalbeRia.WrapMode.ClampForever);
                if (animTime == 0)
                {
                    animTime = 0x3e8;
                }
                this.SecondSprintEndTime = milliseconds + animTime;
                if (this.mSprite.SpriteType == GSpriteTypes.Leader)
                {
                    if (!CameraManager.Instance.IsMainCameraClose)
                    {
                        CameraManager.Instance.MainCamera.PlayAnim("ZS_sprint_0" + this.mController.SprintState);
                    }
                    this.mSprite.FlySpeed = this.SprintSpeed1[this.mController.SprintState - 1][this.mSprite.FlySprintState];
                    // At this moment no time has passed since AddSpeedStartTime, so CurrentSpeed
                    // equals SprintSpeed1, and the leader reports it to the server once.
                    this.UpdateNewSpeed(true);
                    if (!CameraManager.Instance.IsMainCameraClose)
                    {
                        CameraManager.Instance.MainCamera.SetBlendableWeight(SprintPostEffectPath, 1f);
                        CameraManager.Instance.MainCamera.SetBlendableMaterialScalarParam(SprintPostEffectPath, "BlurScale", 0f);
                        CameraManager.Instance.MainCamera.SetBlendableMaterialScalarParam(SprintPostEffectPath, "TurbScale", FlyConst.SprintEffectTurbScale[this.mSprite.FlySprintState]);
                    }
                    // Sets the end of the blur ramp-up; the ramp itself runs in the leader block
                    // further down.
                    this.mMaxEffectTime = ZalbeRia.Time.milliseconds + FlyConst.SprintEffectLerpTime[this.mSprite.FlySprintState];
                    int bEffectID = this.CurEffectGroupID[((this.mController.SprintState - 1) * 3) + 1];
                    if ((bEffectID > 0) && (this.mSprite.RootTrans != null))
                    {
                        ActEffectManager.Instance.PlayAct(bEffectID, bEffectID, this.mSprite, this.mSprite.LockedSpriteID, this.mSprite.RootTrans.position, this.mSprite.RootTrans.position, this.mSprite.Rotation, false, ActParticleLimitType.None, false);
                    }
                    TMAudioManager.Instance.SetFootStepActive(false, null, 0f, false, false);
                    TMAudioManager.PlayCue3D("FlySpring01", this.mSprite, 1f);
                }
                else
                {
                    this.mSprite.FlySpeed = this.SprintSpeed1[this.mController.SprintState - 1][this.mSprite.FlySprintState];
                    this.UpdateNewSpeed(false);
                }
            }
            // Phase b has finished: stop the speed drop, then either chain into the buffered next
            // stage or play phase c.
            if ((this.SecondSprintEndTime > 0) && (milliseconds > this.SecondSprintEndTime))
            {
                this.SecondSprintEndTime = 0;
                this.AddSpeedStartTime = 0;
                // A buffered input skips phase c entirely; the return also skips this frame's end
                // check and water update.
                if (this.PreInput)
                {
                    this.ReSprint();
                    return;
                }
                string animName = "PowerSprint_0" + this.mController.SprintState + "c";
                int animTime = 0;
                if (ChangeMapModule.IsAtlantisActionType)
                {
                    animName = "YTLDS_FasttoSwim";
                }
                if (this.mSprite.Animation != null)
                {
                    if (this.mSprite.OnHorse)
                    {
                        animName = "FlySpring03";
                        animTime = (int)(this.mSprite.HorseControl.PlayHorseAnim(animName, ZalbeRia.WrapMode.ClampForever, false) * 1000f);
                    }
                    else
                    {
                        animTime = (int)(this.mSprite.AnimationPlay(this.mSprite.GetPrefixAnimName(animName), ZalbeRia.WrapMode.ClampForever, false) * 1000f);
                    }
                }
                this.mSprite.PlayWingsAnimation(animName, ZalbeRia.WrapMode.ClampForever);
                if (animTime == 0)
                {
                    animTime = 0x3e8;
                }
                this.EndSprintTime = milliseconds + animTime;
                if (this.mSprite.SpriteType == GSpriteTypes.Leader)
                {
                    TMAudioManager.PlayCue3D("FlySpring03", this.mSprite, 1f);
                }
                // The blur starts fading one lerp period before the sprint ends.
                this.mEndEffectTime = this.EndSprintTime - FlyConst.SprintEffectLerpTime[this.mSprite.FlySprintState];
                if (this.mSprite.SpriteType == GSpriteTypes.Leader)
                {
                    if (this.mSprite.Motor3D.FlyType == EFlyType.Path)
                    {
                        GameInstance.Game.SpriteFly(this.mSprite.Motor3D.WorldCoord, this.mSprite.Motor3D.Velocity, 0);
                    }
                    if (RoleActionController.LeaderLoopSoundPlayer != null)
                    {
                        RoleActionController.LeaderLoopSoundPlayer.Play("FlySpring02", false, 0f);
                    }
                    int index = this.CurEffectGroupID[((this.mController.SprintState - 1) * 3) + 2];
                    if ((index > 0) && (this.mSprite.RootTrans != null))
                    {
                        ActEffectManager.Instance.PlayAct(index, index, this.mSprite, this.mSprite.LockedSpriteID, this.mSprite.RootTrans.position, this.mSprite.RootTrans.position, this.mSprite.Rotation, false, ActParticleLimitType.None, false);
                    }
                }
            }
            if (this.mSprite.SpriteType == GSpriteTypes.Leader)
            {
                // Ramp-up example: with a lerp time of 500 ms and 200 ms left, the blur is (1 -
                // 200/500) = 0.6 times SprintEffectBlurScale.
                if (milliseconds <= this.mMaxEffectTime)
                {
                    float renderValue = (1f - ((this.mMaxEffectTime - milliseconds) / ((float)FlyConst.SprintEffectLerpTime[this.mSprite.FlySprintState]))) * FlyConst.SprintEffectBlurScale[this.mSprite.FlySprintState];
                    CameraManager.Instance.MainCamera.SetBlendableMaterialScalarParam(SprintPostEffectPath, "BlurScale", renderValue);
                }
                else if ((this.EndSprintTime > 0) && (milliseconds >= this.mEndEffectTime))
                {
                    float renderValue = ((this.EndSprintTime - milliseconds) / ((float)FlyConst.SprintEffectLerpTime[this.mSprite.FlySprintState])) * FlyConst.SprintEffectBlurScale[this.mSprite.FlySprintState];
                    CameraManager.Instance.MainCamera.SetBlendableMaterialScalarParam(SprintPostEffectPath, "BlurScale", renderValue);
                }
                // The post-effect weight is set again every frame, so it follows the main camera
                // closing or reopening mid-sprint.
                if (CameraManager.Instance.IsMainCameraClose)
                {
                    CameraManager.Instance.MainCamera.SetBlendableWeight(SprintPostEffectPath, 0f);
                }
                else
                {
                    CameraManager.Instance.MainCamera.SetBlendableWeight(SprintPostEffectPath, 1f);
                }
                if ((this.NextSwitchSprintTime > 0) && (ZalbeRia.Time.milliseconds > this.NextSwitchSprintTime))
                {
                    this.NextSwitchSprintTime = 0;
                }
            }
            // Phase c has finished: restore the default fly speed, turn off the blur, and hand
            // over to the air state.
            if ((this.EndSprintTime > 0) && (milliseconds >= this.EndSprintTime))
            {
                this.EndSprintTime = 0;
                this.mSprite.FlySpeed = FlyConst.GetDefaultFlySpeed(this.mSprite);
                this.CurrentSpeed = this.mSprite.FlySpeed;
                if (this.mSprite.SpriteType == GSpriteTypes.Leader)
                {
                    if ((this.mSprite.Motor3D.FlyType == EFlyType.Fly) || (this.mSprite.Motor3D.FlyType == EFlyType.Path))
                    {
                        this.mSprite.Motor3D.SetVelocity(this.mSprite.Motor3D.CurFlyDir * this.mSprite.FlySpeed);
                        GameInstance.Game.SpriteFly(this.mSprite.Motor3D.WorldCoord, this.mSprite.Motor3D.Velocity, 0);
                    }
                    CameraManager.Instance.MainCamera.SetBlendableWeight(SprintPostEffectPath, 0f);
                }
                this.mController.SetAction(GActions.AirSubState);
            }
            else
            {
                // The grid point and height use raw world coordinates read before the division;
                // only the cell uses /100. For example, (1250, -80, 430) gives cell (12, 0, 4),
                // because integer division truncates toward zero.
                ZalbeRia.Vector3Int vectord = this.mSprite.Motor3D.WorldCoord;
                AldaRix.Grid.Point p = new Grid.Point(vectord.x, vectord.y);
                int z = vectord.z;
                vectord.x /= 100;
                vectord.y /= 100;
                vectord.z /= 100;
                if (((vectord.x != this.mLastWorldGrid.x) || (vectord.y != this.mLastWorldGrid.y)) || (vectord.z != this.mLastWorldGrid.z))
                {
                    this.mLastWorldGrid = vectord;
                    GMapData currentMapData = GameInstance.Game.GameScene.CurrentMapData;
                    bool isInWater = currentMapData.IsInWaterRegion(p, this.mSprite.StandLayer);
                    // The surface height is sampled only on the move from dry to water, then
                    // reused while the sprite stays in water cells.
                    if (isInWater && !this.mIsInWaterGrid)
                    {
                        ZalbeRia.Vector3 fWorldPos = this.mSprite.Motor3D.FWorldPos;
                        fWorldPos.z = 0f;
                        TM3DUtility.GetWaterSurfacePos(ref fWorldPos);
                        this.mWaterHeight = fWorldPos.z;
                    }
                    this.mIsInWaterGrid = isInWater;
                    // Near the surface means the raw height is less than WaterEffectThreshold
                    // above the sampled water height.
                    this.mIsNearWaterSurface = this.mIsInWaterGrid && ((z - this.mWaterHeight) < FlyConst.WaterEffectThreshold);
                }
                // The sprays are created on the first frame near the surface and released when the
                // sprite leaves it, so they are not re-acquired every frame.
                if (this.mIsNearWaterSurface && (this.mSprintWaterParticle1 == null))
                {
                    this.mSprintWaterParticle1 = ParticleEffectManager.GetParticleContainer();
                    this.mSprintWaterParticle2 = ParticleEffectManager.GetParticleContainer();
                    this.mSprintWaterParticle3 = ParticleEffectManager.GetParticleContainer();
                    this.mSprintWaterParticle1.particle.Play("ArtResources/Effect/Particle/Skill/P_WaterFlySprint_01", 0f, 0, 1f);
                    this.mSprintWaterParticle2.particle.Play("ArtResources/Effect/Particle/Skill/P_WaterFlySprint_02", 0f, 0, 1f);
                    this.mSprintWaterParticle3.particle.Play("ArtResources/Effect/Particle/Skill/P_WaterFlySprint_03", 0f, 0, 1f);
                }
                else if (!this.mIsNearWaterSurface && (this.mSprintWaterParticle1 != null))
                {
                    ParticleEffectManager.ReleaseParticleContainer(this.mSprintWaterParticle1);
                    ParticleEffectManager.ReleaseParticleContainer(this.mSprintWaterParticle2);
                    ParticleEffectManager.ReleaseParticleContainer(this.mSprintWaterParticle3);
                    this.mSprintWaterParticle1 = null;
                    this.mSprintWaterParticle2 = null;
                    this.mSprintWaterParticle3 = null;
                }
                if (this.mSprintWaterParticle1 != null)
                {
                    ZalbeRia.Vector3 position = this.mSprite.Motor3D.FWorldPos;
                    position.z = this.mWaterHeight;
                    // The sprays sit on the water surface, pushed forward along the root by a
                    // per-FlySprintState offset, and the second and third are fanned out +25 and
                    // -18 degrees around the heading.
                    position += this.mSprite.RootTrans.forward * FlyConst.SprintWaterEffectOffset[this.mSprite.FlySprintState];
                    float angleZ = this.mSprite.RootTrans.eulerAngles.z;
                    this.mSprintWaterParticle1.tranform.SetPositionAndRotation(position, ZalbeRia.Quaternion.Euler(0f, 0f, angleZ));
                    this.mSprintWaterParticle2.tranform.SetPositionAndRotation(position, ZalbeRia.Quaternion.Euler(0f, 0f, angleZ + 25f));
                    this.mSprintWaterParticle3.tranform.SetPositionAndRotation(position, ZalbeRia.Quaternion.Euler(0f, 0f, angleZ - 18f));
                }
            }
        }

        /// <summary>
        /// Rotates the normalized velocity by -CurrentSwitchAngle around the root's right axis to
        /// tilt the flight path, stores the result in FlyVelocity and returns it.
        /// </summary>
        public ZalbeRia.Vector3 GetFixedVelocity(ZalbeRia.Vector3 vel)
        {
            this.FlyVelocity = vel.normalized;
            if (this.CurrentSwitchAngle != 0f)
            {
                ZalbeRia.Quaternion quaternion = ZalbeRia.Quaternion.identity;
                ZalbeRia.Quaternion.AngleAxis(ref quaternion, -this.CurrentSwitchAngle, this.mSprite.RootTrans.right);
                this.FlyVelocity = (quaternion * this.FlyVelocity).normalized;
            }
            else
            {
                this.FlyVelocity = this.FlyVelocity.normalized;
            }
            return this.FlyVelocity;
        }

        /// <summary>
        /// The turn rate grows with time since SwitchAngleStartTime and is capped, then scaled by
        /// deltaTime. For example, 0.5 s elapsed with lerp speed 40 and cap 30 gives 20 deg/s, or
        /// about 0.66 degrees at a deltaTime of 0.033.
        /// </summary>
        public void RootSwithAngle()
        {
            float angleStep = ((ZalbeRia.Time.milliseconds - this.SwitchAngleStartTime) * 0.001f) * FlyConst.SprintCameraVerLerpSpeed[this.mSprite.FlySprintState];
            if (angleStep > FlyConst.SprintCameraVerMaxSpeed[this.mSprite.FlySprintState])
            {
                angleStep = FlyConst.SprintCameraVerMaxSpeed[this.mSprite.FlySprintState];
            }
            angleStep *= ZalbeRia.Time.deltaTime;
            this.CurrentSwitchAngle += angleStep;
            // On reaching the target the angle is clamped and SwitchAngle is set to 0, which stops
            // Update from calling this again.
            if (this.CurrentSwitchAngle > this.SwitchAngle)
            {
                this.CurrentSwitchAngle = this.SwitchAngle;
                this.SwitchAngle = 0f;
            }
            // The base direction drops the root's y euler angle before applying the accumulated
            // pitch.
            ZalbeRia.Vector3 eulerAngles = this.mSprite.RootTrans.eulerAngles;
            eulerAngles.y = 0f;
            this.FlyVelocity = this.GetFixedVelocity((ZalbeRia.Quaternion.Euler(eulerAngles) * ZalbeRia.Vector3.forward));
            this.mSprite.Motor3D.SetVelocity(this.FlyVelocity * this.mSprite.FlySpeed);
        }

        /// <summary>
        /// Speed falls linearly from FlySpeed since AddSpeedStartTime. For example, FlySpeed 3000
        /// with SprintAddSpeed 1000 after 0.4 s gives 2600. The result is applied only for Path and
        /// Fly flight types.
        /// </summary>
        public void UpdateNewSpeed(bool isToServer)
        {
            this.CurrentSpeed = this.mSprite.FlySpeed - ((((ZalbeRia.Time.milliseconds - this.AddSpeedStartTime) * 0.001f) * this.SprintAddSpeed[this.mController.SprintState - 1][this.mSprite.FlySprintState]));
            if (this.mSprite.Motor3D.FlyType == EFlyType.Path)
            {
                this.mSprite.Motor3D.SetVelocity(this.mSprite.Motor3D.CurFlyDir * this.CurrentSpeed);
                // Only the leader reports the velocity to the server, and only when asked to.
                if (isToServer && (this.mSprite.SpriteType == GSpriteTypes.Leader))
                {
                    GameInstance.Game.SpriteFly(this.mSprite.Motor3D.WorldCoord, this.mSprite.Motor3D.Velocity, 0);
                }
            }
            else if (this.mSprite.Motor3D.FlyType == EFlyType.Fly)
            {
                this.mSprite.Motor3D.SetVelocity(this.FlyVelocity * this.CurrentSpeed);
            }
        }

        /// <summary>
        /// Undoes sprint side effects and clears the timers, so a later OnEnter begins from a clean
        /// state.
        /// </summary>
        public override void OnExit(RoleBaseState nextState)
        {
            this.ResetSprintState();
            this.AddSpeedStartTime = 0;
            this.SwitchAngle = 0f;
            this.SwitchAngleStartTime = 0;
            this.PreInput = false;
            // Keeps only the root's z rotation, removing any tilt the sprint left on the other
            // axes.
            float z = this.mSprite.RootTrans.rotation.eulerAngles.z;
            this.mSprite.RootTrans.rotation = ZalbeRia.Quaternion.Euler(new ZalbeRia.Vector3(0f, 0f, z));
        }

        /// <summary>
        /// Restores camera, sound, UI and speed for the leader, and releases the water sprays for
        /// any sprite.
        /// </summary>
        public void ResetSprintState()
        {
            if (this.mSprite.SpriteType == GSpriteTypes.Leader)
            {
                this.mSprite.HorseControl.PlayHorseSound("");
                ActEffectManager.Instance.StopPlayerEffect(this.mSprite.RoleID, false);
                // EndSprintTime below 0 or still in the future means the sprint did not reach its
                // natural end, so speed, blur and FOV are restored here instead of in Update.
                if ((this.EndSprintTime < 0) || (ZalbeRia.Time.milliseconds < this.EndSprintTime))
                {
                    this.mSprite.FlySpeed = FlyConst.GetDefaultFlySpeed(this.mSprite);
                    CameraManager.Instance.MainCamera.SetBlendableWeight(SprintPostEffectPath, 0f);
                    CameraManager.Instance.CurrentController.TargetFOV = CameraManager.Instance.Use3DCamera ? CameraConst.DefaultFreeFOV : CameraConst.DefaultFixedFOV;
                }
                if (RoleActionController.LeaderLoopSoundPlayer != null)
                {
                    RoleActionController.LeaderLoopSoundPlayer.Stop();
                }
                CameraManager.Instance.CurrentController.PitchAngle = 0f;
                CameraManager.Instance.SwitchToNormalCamera(true, true, false, false);
                SkillManager.UseSprintSkill(this.mSprite.FlySprintState, 0);
                // The camera animation name needs the current stage, so it is stopped before
                // SprintState is set to 0.
                CameraManager.Instance.MainCamera.StopAnim("ZS_sprint_0" + this.mController.SprintState);
                this.mController.SprintState = 0;
                UIEventCenter.Instance.Execute(EventType.NextSwitchSprint, new object[] { false });
                // Sends the new stage 0 so listeners see that the sprint is over.
                UIEventCenter.Instance.Execute(EventType.EnterSprint, new object[] { this.mController.SprintState });
                // Returns to the 2.5D camera only if the sprint switched it to 3D and the camera
                // is still 3D.
                if (this.LastCamear25D && CameraManager.Instance.Use3DCamera)
                {
                    CameraManager.Instance.Use3DCamera = false;
                    CameraManager.Instance.SwitchToNormalCamera(true, true, false, CameraConst.CameraReturn_HorAngleIsChange);
                    UIEventCenter.Instance.Execute(EventType.Camera3DSwitch, new object[0]);
                }
            }
            if (this.mSprintWaterParticle1 != null)
            {
                ParticleEffectManager.ReleaseParticleContainer(this.mSprintWaterParticle1);
                ParticleEffectManager.ReleaseParticleContainer(this.mSprintWaterParticle2);
                ParticleEffectManager.ReleaseParticleContainer(this.mSprintWaterParticle3);
                this.mSprintWaterParticle1 = null;
                this.mSprintWaterParticle2 = null;
                this.mSprintWaterParticle3 = null;
            }
        }

        /// <summary>
        /// A sprint can only be left for the air sub-state, falling, or map travel.
        /// </summary>
        public override bool CanChangeState(GActions targetAction)
        {
            return (((targetAction == GActions.AirSubState) || (targetAction == GActions.FlyFalling)) || (targetAction == GActions.MapTravel));
        }
    }
}

/*
 * Turns an NPC's neck toward the leader's head. Each Trigger call expresses the direction to the
 * leader (or the NPC's own forward when ForceLookForward is set) in the NPC's local space, turns
 * it into a horizontal angle and a pitch, clamps them, and stores TargetRotator. Update then eases
 * the neck bone toward that target. The first Trigger measures the head's roll relative to the
 * neck to shift the horizontal limits, then starts a one-shot 0.2 s timer that measures again;
 * Trigger does nothing while the timer runs. NoTrigger resets the target and rearms the
 * first-frame measurement.
 */
using AldaRix.GameCore;
using ZalbeRia;
using System;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class NpcLookLeaderChecker : BaseActChecker
    {
        /// <summary>
        /// Rotation currently written to the neck bone; it chases TargetRotator in Update. In both
        /// vectors, y holds the pitch and z the horizontal angle, while x stays 0.
        /// </summary>
        public Vector3 CurrentRotator = Vector3.zero;
        public Vector3 TargetRotator = Vector3.zero;
        public float FinalEye = 0;
        public float FinalNick = 0f;
        public Vector3 CurrentRotatorEye = Vector3.zero;
        public Vector3 TargetRotatorEye = Vector3.zero;
        public Vector3 mNick;
        public Vector3 mHead;
        public bool mIsFirstFrame = true;
        public float mHeadCurrent = 0f;
        private float m_fWorldGazeEyeAngleMax = 0f;
        private float m_fWorldGazeEyeAngleMin = 0f;
        /// <summary>
        /// Horizontal limits shifted by the measured head roll; recomputed on the first frame and
        /// on the timer tick.
        /// </summary>
        private float m_fWorldGazeHeadAngleMax = 0f;
        private float m_fWorldGazeHeadAngleMin = 0f;

        public static bool ForceLookForward = false; // 强制上半身始终看前方
        public DispatcherTimer _Timer = null;

        /// <summary>
        /// True while the remeasure timer is pending; Trigger returns early during that time.
        /// </summary>
        public bool IsInTimer = false;

        public NpcLookLeaderChecker(NpcSprite npc, NpcController controller) : base(npc, controller)
        {
            mFrame = 1;
            mTriggerInterval = 0;
            // Trigger distance comes from the config entry NpcLookLeaderDis.
            mTriggerDistance = UnifiedConfig.SpecialPara.GetIntData("NpcLookLeaderDis");
            mActType = NpcActType.Look;
            mTriggerDirect = TriggerDirect.Forward;
            mTriggerType = TriggerTypes.InAlways;
        }

        public override bool CheckSpecial()
        {
            var tempActionName = mController.Animator.playingClip;
            return mNpcInfo.IsFocus
                && (tempActionName == "Stand"
                || tempActionName == "Walk"
                || tempActionName == "Welcome"
                || tempActionName == "None"); // 防止导表没有动作的时候抬不起头
        }

        public override int Trigger()
        {
            if (mIsFirstFrame)
            {
                // The head-minus-neck z angle is wrapped into -180..180. For example, head 350 and
                // neck 10 give 340, which becomes -20, and the limits then become
                // WorldGazeHeadAngleMax + 20 and WorldGazeHeadAngleMin + 20.
                mNick = mCurSprite.Animation.GetBoneRotationByName("Bip001-Neck").eulerAngles;
                mHead = mCurSprite.Animation.GetBoneRotationByName("Bip001-Head").eulerAngles;
                Vector3 re = mHead - mNick;
                if (Mathf.Abs(re.z) > 180f)
                {
                    if (re.z > 0f)
                    {
                        re.z = re.z - 360f;
                    }
                    else
                    {
                        re.z = re.z + 360f;
                    }
                }

                mHeadCurrent = re.z;
                m_fWorldGazeHeadAngleMax = CameraConst.WorldGazeHeadAngleMax - mHeadCurrent;
                m_fWorldGazeHeadAngleMin = CameraConst.WorldGazeHeadAngleMin - mHeadCurrent;
                mIsFirstFrame = false;
                // Starting the timer sets IsInTimer, so this first call returns at the next check
                // without setting a target.
                StartTimer();
            }

            if (IsInTimer) return 0;

            Vector3 targetPosition = new Vector3(0f, 0f, 0f);
            float verticalAngle1 = 0f;
            float verticalAngle2 = 0f;

            // Without the leader's animation there is no head position to look at.
            if (!mLeader.Animation) return 0;

            // NoTrigger sets this back to DefaultAct.
            mController.CurActionType = NpcActType.Look;
            var vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(mCurSprite.ExtensionID);
            if (vo == null) return 0;
            Vector3 relativePosition = Vector3.forward;
            if (!ForceLookForward)
            {
                var endPos2 = mLeader.Animation.GetBonePositionByName("Bip001-Head");
                var currPos = mCurSprite.Animation.GetBonePositionByName("Bip001-Head");
                // Vector from the NPC's head bone to the leader's head bone, in world space.
                relativePosition = new Vector3(endPos2.x - currPos.x, endPos2.y - currPos.y, endPos2.z - currPos.z);
            }
            else
            {
                relativePosition = mCurSprite.RootTrans.forward;
            }
            verticalAngle1 = CameraConst.InteractVerAngle1Max;
            verticalAngle2 = CameraConst.InteractVerAngle1Min;
            targetPosition = relativePosition;
            // Rotating by the inverse root rotation expresses the direction relative to the NPC's
            // facing.
            var localTargetPosition = Quaternion.Inverse(mCurSprite.RootTrans.rotation) * targetPosition;
            // horizontalAngle is taken in the local x-y plane, and pitch is the elevation of local
            // z above that plane; a local direction (1, 0, 1) gives a pitch of 45 degrees.
            float horizontalAngle = Vector3.SignedAngle(Vector3.forward, new Vector3(localTargetPosition.x, localTargetPosition.y, 0f), Vector3.up);
            float pitch = Mathf.Atan2(localTargetPosition.z, Mathf.Sqrt(localTargetPosition.x * localTargetPosition.x + localTargetPosition.y * localTargetPosition.y)) * Mathf.Rad2Deg;
            // When the pitch is outside the vertical range, the horizontal turn is dropped and
            // GetPitch supplies the vertical value.
            if (pitch > verticalAngle1 || pitch < verticalAngle2)
            {
                FinalNick = 0;
                TargetRotator = new Vector3(0, GetPitch(pitch, verticalAngle2, verticalAngle1), FinalNick);
            }
            else
            {
                if (horizontalAngle > m_fWorldGazeHeadAngleMax || horizontalAngle < m_fWorldGazeHeadAngleMin)
                {
                    // Outside the shifted head limits, the horizontal angle is clamped to the
                    // limit on its side.
                    FinalNick = horizontalAngle < 0 ? m_fWorldGazeHeadAngleMin : m_fWorldGazeHeadAngleMax;
                    TargetRotator = new Vector3(0, pitch, FinalNick);
                }
                else
                {
                    FinalNick = horizontalAngle;
                    TargetRotator = new Vector3(0, pitch, FinalNick);
                }
            }
            return 0;
        }

        public override void NoTrigger()
        {
            // A zero target makes Update ease the neck back to neutral, and rearming mIsFirstFrame
            // makes the next Trigger remeasure.
            FinalNick = 0;
            TargetRotator = new Vector3(0, 0, FinalNick);
            StopTimer();
            mIsFirstFrame = true;
            mController.CurActionType = NpcActType.DefaultAct;
        }

        public override void Update()
        {
            // The neck only moves while the pitch or the horizontal angle differs from the target
            // by 2 degrees or more, so it settles within 2 degrees rather than exactly. Each call
            // closes GazeReduceSpeed of the remaining gap, an easing that slows as it closes in.
            if (Mathf.Abs(TargetRotator.y - CurrentRotator.y) >= 2f || Mathf.Abs(TargetRotator.z - CurrentRotator.z) >= 2f)
            {
                CurrentRotator = Vector3.Lerp(CurrentRotator, TargetRotator, CameraConst.GazeReduceSpeed);
                if (CurrentRotator == TargetRotator) CurrentRotator = TargetRotator;
                mCurSprite.Animation.SetBoneRotationByName(CameraConst.GazeNeckBoneName, CurrentRotator);
            }
        }

        public void StartTimer()
        {
            // A running timer is disposed of first, so only one exists at a time.
            if (_Timer != null)
            {
                StopTimer();
                _Timer = null;
            }

            if (_Timer == null)
            {
                _Timer = new DispatcherTimer("NpcLookLeader");
                _Timer.IntervalSeconds = 0.2f;
                _Timer.Tick = Timer_Tick;
                _Timer.Start();
                IsInTimer = true;
            }
        }

        public void Timer_Tick(System.Object sender, EventArgs e)
        {
            // Remeasures the head-neck roll 0.2 s after the first frame, using the same wrap as
            // Trigger, then stops the timer so the tick runs only once.
            var nick = mCurSprite.Animation.GetBoneRotationByName("Bip001-Neck").eulerAngles;
            var head = mCurSprite.Animation.GetBoneRotationByName("Bip001-Head").eulerAngles;
            var heagch = head - nick;
            if (Mathf.Abs(heagch.z) > 180f)
            {
                if (heagch.z > 0f)
                {
                    heagch.z = heagch.z - 360f;
                }
                else
                {
                    heagch.z = heagch.z + 360f;
                }
            }
            mHeadCurrent = heagch.z;
            m_fWorldGazeHeadAngleMax = CameraConst.WorldGazeHeadAngleMax - mHeadCurrent;
            m_fWorldGazeHeadAngleMin = CameraConst.WorldGazeHeadAngleMin - mHeadCurrent;
            StopTimer();
        }

        public void StopTimer()
        {
            // IsInTimer is cleared even when no timer exists, so Trigger always resumes after this
            // call.
            IsInTimer = false;
            if (_Timer == null) return;
            _Timer.Dispose();
            _Timer.Tick = null;
            _Timer = null;
        }

        private float GetPitch(float pitch, float min, float max)
        {
            var effectAngle = 0f;
            // A vertical limit is returned only while an NPC dialog is open; otherwise the result
            // is 0, which leaves the head level. With a dialog open, a pitch above max gives
            // InteractVerAngle1Max, and one below min gives InteractVerAngle1Min.
            if (pitch > max || pitch < min)
            {
                if (GameInstance.LocalData.IsOpenNpcDialog)
                {
                    effectAngle = (pitch > max ? CameraConst.InteractVerAngle1Max : CameraConst.InteractVerAngle1Min);
                }
            }
            return effectAngle;
        }
    }
}

/*
 * Turns one player's neck and eye bones toward the camera or toward an accumulated drag angle. All
 * state lives in static fields, so only one player gazes at a time. OnEnableGaze or Reset clears
 * the state. OnGazeDragHandle turns an angle into target neck and eye angles using the
 * occupation's per-sex limits. Update, called repeatedly, eases the current angles toward those
 * targets and writes them to the bones. CalcHeadZRotatorOffset sets a head Y offset that Update
 * eases in the same way, so it only has effect when called after a reset.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class RoleGazeController
    {
        /// <summary>
        /// Drag angle accumulated in head-forward mode, kept within -180 to 180 degrees.
        /// </summary>
        public static float rotAngle = 0.0f;
        public static float neckFadingAngle = 0.0f;
        public static bool inFadeOut = false;
        public static bool inFadeIn = false;
        public static float curNeckRotAngle = 0.0f;
        public static float scaleNeck2EyeRot = 1.0f;
        public static float beginFadingAngle = 0.0f;

        /// <summary>
        /// When true, the gaze follows the accumulated drag angle. When false, it follows the main
        /// camera's direction relative to the player.
        /// </summary>
        public static bool IsHeadForword = false;
        public static GameObject PlayerObject = null;

        /// <summary>
        /// Target angles set by OnGazeDragHandle; the Current values chase them in Update.
        /// </summary>
        public static float FinalEye = 0.0f;
        public static float FinalNick = 0.0f;
        public static float CurrentEye = 0.0f;
        public static float CurrentNick = 0.0f;
        public static float CurrentHeadY = 0.0f;
        /// <summary>
        /// Y rotation applied to the neck bone. CalcHeadZRotatorOffset sets it, and each reset
        /// zeroes it.
        /// </summary>
        public static float HeadRotatorYOffset = 0.0f;

        public static OccupationVO m_occupationVO = new OccupationVO();
        public static int Sex = 0;
        /// <summary>
        /// Resets all gaze state; with a null occupationVO the gaze stays at rest, since the angle
        /// limits are read from it in OnGazeDragHandle.
        /// </summary>
        public static void OnEnableGaze(GameObject player, bool isForword = false, OccupationVO occupationVO = null, int sex = 0)
        {
            m_occupationVO = occupationVO;
            Sex = sex;
            
            IsHeadForword = isForword;

            rotAngle = 0.0f;
            neckFadingAngle = 0.0f;
            inFadeOut = false;
            inFadeIn = false;
            curNeckRotAngle = 0.0f;

            CurrentEye = 0.0f;
            CurrentNick = 0.0f;
            CurrentHeadY = 0.0f;
            FinalEye = 0.0f;
            FinalNick = 0.0f;
            HeadRotatorYOffset = 0.0f;
            
            PlayerObject = player;
            // A delta of 0.1 passes the threshold in OnGazeDragHandle, so the initial targets are
            // worked out at once. In head-forward mode, rotAngle starts at 0.1.
            OnGazeDragHandle(player, 0.1f);

            if (PlayerObject == null)
                return;

            Animation mAnimation = PlayerObject.GetComponent<Animation>();
            if (mAnimation == null)
            {
                return;
            }
            // Eyes start at the Y correction with zero Z rotation, matching CurrentEye of 0.
            mAnimation.SetMorphBoneRotationByName(CameraConst.GazeLeftEyeBoneName, new Vector3(0, CameraConst.GazeEyeAngleCorrect, 0), 0);
            mAnimation.SetMorphBoneRotationByName(CameraConst.GazeRightEyeBoneName, new Vector3(0, CameraConst.GazeEyeAngleCorrect, 0), 0);
        }

        public static void Reset()
        {
            rotAngle = 0.0f;
            neckFadingAngle = 0.0f;
            inFadeOut = false;
            inFadeIn = false;
            curNeckRotAngle = 0.0f;

            CurrentEye = 0.0f;
            CurrentNick = 0.0f;
            CurrentHeadY = 0.0f;
            FinalEye = 0.0f;
            FinalNick = 0.0f;
            HeadRotatorYOffset = 0.0f;
            
            if (PlayerObject == null)
                return;

            Animation mAnimation = PlayerObject.GetComponent<Animation>();
            mAnimation.SetMorphBoneRotationByName(CameraConst.GazeNeckBoneName, new Vector3(0, CurrentHeadY, CurrentNick), 0);
            mAnimation.SetMorphBoneRotationByName(CameraConst.GazeLeftEyeBoneName, new Vector3(0, CameraConst.GazeEyeAngleCorrect, CurrentEye), 0);
            mAnimation.SetMorphBoneRotationByName(CameraConst.GazeRightEyeBoneName, new Vector3(0, CameraConst.GazeEyeAngleCorrect, CurrentEye), 0);
        }
        
        public static void OnGazeDragHandle(GameObject player, float deltaZ)
        {


            PlayerObject = player;

            // Deltas of 0.0001 or less leave the targets unchanged.
            if (player != null && m_occupationVO != null && Mathf.Abs(deltaZ) > 0.0001f)
            {
                //跟随摄像机视角转角度
                
                float realAngle = 0.0f;
                if (IsHeadForword)
                {
                    rotAngle = (rotAngle + deltaZ);

                    // Wraps once per call; for example, 170 + 20 = 190 becomes -170.
                    if (rotAngle > 180f) rotAngle -= 360f;
                    else if (rotAngle < -180f) rotAngle += 360f;
                    realAngle = rotAngle;
                } else
                {
                    
                    Quaternion curRotation = player.cachedTransform.rotation;
                    Vector3 dir = -CameraManager.Instance.MainCamera.forward;
                    // Conjugating the player's rotation (its inverse for a unit quaternion) moves
                    // the camera's backward direction into the player's local space.
                    Vector3 newVec = new Quaternion(-curRotation.x, -curRotation.y, -curRotation.z, curRotation.w) * dir;
                    // The z component is dropped before measuring the signed angle from
                    // Vector3.forward about Vector3.up.
                    realAngle = Vector3.SignedAngle(Vector3.forward, new Vector3(newVec.x, newVec.y, 0), Vector3.up);

                }


                // Inside the head range (bounds excluded), the neck takes the whole angle. Beyond
                // it but inside the eye range, the neck stops at the head limit on that side and
                // the eyes take the rest. With head limits -30/30 and eye limits -50/50, 40 gives
                // neck 30 and eyes 10, and -40 gives neck -30 and eyes -10. Outside both ranges,
                // the gaze returns to rest.
                if (realAngle > m_occupationVO.UIGazeHeadAngleMin(Sex) && realAngle < m_occupationVO.UIGazeHeadAngleMax(Sex))
                {
                    FinalNick = realAngle;
                    FinalEye = 0;
                }
                else if (realAngle > m_occupationVO.UIGazeEyeAngleMin(Sex) && realAngle < m_occupationVO.UIGazeEyeAngleMax(Sex))
                {
                    FinalNick = realAngle < 0 ? m_occupationVO.UIGazeHeadAngleMin(Sex) : m_occupationVO.UIGazeHeadAngleMax(Sex);
                    FinalEye = realAngle < 0 ? realAngle - m_occupationVO.UIGazeHeadAngleMin(Sex) : realAngle - m_occupationVO.UIGazeHeadAngleMax(Sex);
                }
                else
                {
                    FinalNick = 0;
                    FinalEye = 0;
                }
            }

        }

        public static void OnGazeCameraRotHandle(GameObject player, Camera camera, float deltaZ)
        {
        }

        public static void Update()
        {
            if (PlayerObject == null)
            {
                return;
            }
            
            Animation mAnimation = PlayerObject.GetComponent<Animation>();
            if (mAnimation == null)
            {
                return;
            }
            bool isNeckChanged = false;

            if (CurrentNick != FinalNick)
            {
                // Moves 5% of the remaining gap each call, with no scaling by elapsed time; from 0
                // toward 30 it goes 1.5, then 2.925. Snapping within 0.05 makes the values equal,
                // so the bone writes stop.
                CurrentNick = Mathf.Lerp(CurrentNick, FinalNick, 0.05f);
                if (Mathf.Abs(CurrentNick - FinalNick) < 0.05)
                    CurrentNick = FinalNick;

                isNeckChanged = true;
            }

            if (CurrentHeadY != HeadRotatorYOffset)
            {
                CurrentHeadY = Mathf.Lerp(CurrentHeadY, HeadRotatorYOffset, 0.05f);
                if (Mathf.Abs(CurrentHeadY - HeadRotatorYOffset) < 0.05)
                    CurrentHeadY = HeadRotatorYOffset;

                isNeckChanged = true;
            }

            if (isNeckChanged)
            {
                // The neck rotation carries the head Y offset in Y and the gaze angle in Z.
                mAnimation.SetMorphBoneRotationByName(CameraConst.GazeNeckBoneName, new Vector3(0, CurrentHeadY, CurrentNick), 0);
            }

            if (CurrentEye != FinalEye)
            {
                CurrentEye = Mathf.Lerp(CurrentEye, FinalEye, 0.05f);
                if (Mathf.Abs(CurrentEye - FinalEye) < 0.05f)
                    CurrentEye = FinalEye;
                // Both eyes get the same Z angle, while Y stays at the fixed correction.
                mAnimation.SetMorphBoneRotationByName(CameraConst.GazeLeftEyeBoneName, new Vector3(0, CameraConst.GazeEyeAngleCorrect, CurrentEye), 0);
                mAnimation.SetMorphBoneRotationByName(CameraConst.GazeRightEyeBoneName, new Vector3(0, CameraConst.GazeEyeAngleCorrect, CurrentEye), 0);
            }
        }

        /// <summary>
        /// 计算修正头z轴转角的初始角度
        /// </summary>
        public static void CalcHeadZRotatorOffset()
        {
            if (PlayerObject == null)
            {
                return;
            }
            
            Animation mAnimation = PlayerObject.GetComponent<Animation>();
            if (mAnimation == null)
            {
                return;
            }
            Vector3 axisY = mAnimation.GetBoneAxisByName("Bip001-Head", 3);
            Vector3 axisz = mAnimation.GetBoneAxisByName("Bip001-Spine1", 3);

            // Vector3.Angle is unsigned (0 to 180), so the sign comes from the cross product. The
            // offset is negated only when all three cross components are negative.
            HeadRotatorYOffset = Vector3.Angle(axisY, axisz);

            Vector3 _cross = Vector3.Cross(axisY, axisz);
            if (_cross.x < 0 && _cross.y < 0 && _cross.z < 0)
            {
                 HeadRotatorYOffset *= -1;
            }
            
        }
    }
}

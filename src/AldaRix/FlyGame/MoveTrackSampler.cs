/*
 * Walks a camera track made of samples, each with a segment length, camera position, rotation and
 * distance. MoveForward adds distance and steps through whole segments. It then interpolates the
 * camera between the current sample and the next. The tracked object sits CamDistance along the
 * camera's rotated x axis. When asked, its facing is also derived from its own movement.
 * SetTrackPosition restarts from zero and moves forward, so every position is reached by walking
 * from the start. Speed comes from a sprint override, the current sample, or the base setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.FlyGame
{
    public class MoveTrackSampler
    {
        /// <summary>
        /// Total distance travelled along the track. At the end it is set back to the length walked
        /// over whole segments.
        /// </summary>
        public float mSamplePos = 0f;
        public Vector3 CamWorldPosition;
        public Quaternion CamWorldRotation;
        public float CamDistance;

        public Vector3 ObjTrackPosition;
        public Quaternion ObjTrackRotation;


        public float SamplePos { get { return mSamplePos; } }
        public int SampleIndex { get { return mCurrentSampleIndex; } }

        private int mCurrentSampleIndex;
        /// <summary>
        /// Sum of the lengths of the segments already passed. mSamplePos minus this value gives the
        /// position within the current segment.
        /// </summary>
        private float mAccumulatedDistance;
        /// <summary>
        /// The previous object position used for facing. It moves only after the object has shifted
        /// more than 5 units.
        /// </summary>
        private Vector3 mLastObjTrackPosition;
        private List<TrackSample> mSampleList;
        /// <summary>
        /// Once set, MoveForward does nothing until SetTrackPosition resets the walk.
        /// </summary>
        public bool mIsSampleFinish = false;

        /// <summary>
        /// A positive sprint speed overrides the per-sample speed.
        /// A sample without a speed of its own goes at the base speed.
        /// </summary>
        public float GetCurrentSpeed()
        {
            //冲刺技能直接使用技能速度
            if (FlyGameScene.Instance.FocusSprintSpeed > 0)
            {
                return FlyGameScene.Instance.FocusSprintSpeed;
            }
            else
            {
                //使用当前采样点的速度
                if (mCurrentSampleIndex < mSampleList.Count && mSampleList[mCurrentSampleIndex] != null && mSampleList[mCurrentSampleIndex].CurrentSpeed > 0)
                {
                    return mSampleList[mCurrentSampleIndex].CurrentSpeed;
                }
                else
                {
                    return FlyGameSettings.RoleBaseMoveSpeed;
                }
            }
            
        }

        bool mSampleObjectRotation = false;

        public MoveTrackSampler(MoveTrackData trackData, bool sampleObjectRotation)
        {
            mSampleList = trackData.SampleList;

            mAccumulatedDistance = 0;
            mCurrentSampleIndex = 0;
            mSamplePos = 0;
            mIsSampleFinish = false;
            mSampleObjectRotation = sampleObjectRotation;
        }

        public void SetTrackPosition(float trackPos)
        {
            mIsSampleFinish = false;
            mSamplePos = 0;
            mAccumulatedDistance = 0;
            mCurrentSampleIndex = 0;

            if (!mSampleObjectRotation)
            {
                MoveForward(trackPos);
            }
            else
            {
                // A rotation needs a previous point. Moving to 10 units before the goal first lets
                // the last 10-unit step give a facing along the track.
                if (trackPos > 10f)
                {
                    MoveForward(trackPos - 10f);
                    MoveForward(10f);
                }
                else
                {
                    Vector3 ObjTrackPosition0 = mSampleList[0].CamStartPos + mSampleList[0].CamRotation * new Vector3(mSampleList[0].CamDistance, 0f, 0f);
                    Vector3 ObjTrackPosition1 = mSampleList[1].CamStartPos + mSampleList[1].CamRotation * new Vector3(mSampleList[1].CamDistance, 0f, 0f);
                    // Near the start, a point before sample 0 is made by mirroring sample 1's
                    // object position about sample 0. This needs at least two samples.
                    mLastObjTrackPosition = ObjTrackPosition0 - (ObjTrackPosition1 - ObjTrackPosition0);

                    MoveForward(trackPos);
                }
            }

        }

        public void MoveForward(float moveDistance)
        {
            if (mIsSampleFinish) return;

            mSamplePos += moveDistance;
            float curSegmentPos = mSamplePos - mAccumulatedDistance;

            float curSegmentLength = 1;

            // With segment lengths 10, 20 and 30, moving to 25 passes the first segment, leaving
            // 15 and an accumulated 10. It stops inside the second segment, where 15 <= 20.
            while (mCurrentSampleIndex < mSampleList.Count)
            {
                curSegmentLength = mSampleList[mCurrentSampleIndex].SegmentLength;
                if (curSegmentPos <= curSegmentLength)
                {
                    break;
                }

                curSegmentPos -= curSegmentLength;
                mAccumulatedDistance += curSegmentLength;
                mCurrentSampleIndex++;
            }

            // Reaching the last sample, or walking past every segment, snaps everything to the
            // final sample and ends sampling.
            if (mCurrentSampleIndex >= mSampleList.Count - 1)
            {
                int sampleIndex = mSampleList.Count - 1;
                mSamplePos = mAccumulatedDistance;
                this.CamWorldPosition = mSampleList[sampleIndex].CamStartPos;
                this.CamWorldRotation = mSampleList[sampleIndex].CamRotation;
                this.CamDistance = mSampleList[sampleIndex].CamDistance;
                this.ObjTrackPosition = CamWorldPosition + CamWorldRotation * new Vector3(CamDistance, 0f, 0f);

                if (mSampleObjectRotation)
                {
                    Vector3 direction = ObjTrackPosition - mLastObjTrackPosition;
                    // Facing updates only when the object has moved more than 5 units (25
                    // squared), so small steps keep the last rotation.
                    if (direction.sqrMagnitude > 25)
                    {
                        ObjTrackRotation = Quaternion.LookRotation(direction, CamWorldRotation * Vector3.up);
                        mLastObjTrackPosition = ObjTrackPosition;
                    }
                }
                mIsSampleFinish = true;
                return;
            }

            // Continuing the example above, t is 15/20 = 0.75 of the way from sample 1 to sample
            // 2.
            float t = curSegmentPos / curSegmentLength;

            this.CamWorldPosition = Vector3.Lerp(mSampleList[mCurrentSampleIndex].CamStartPos,
                mSampleList[mCurrentSampleIndex + 1].CamStartPos, t);

            this.CamWorldRotation = Quaternion.Slerp(ref mSampleList[mCurrentSampleIndex].CamRotation,
                ref mSampleList[mCurrentSampleIndex + 1].CamRotation, t);

            this.CamDistance = Mathf.Lerp(mSampleList[mCurrentSampleIndex].CamDistance,
                mSampleList[mCurrentSampleIndex + 1].CamDistance, t);

            // The object sits CamDistance along the camera's local x axis, as it does at the end
            // of the track.
            this.ObjTrackPosition = CamWorldPosition + CamWorldRotation * new Vector3(CamDistance, 0, 0);

            if (mSampleObjectRotation)
            {
                Vector3 direction = ObjTrackPosition - mLastObjTrackPosition;
                if (direction.sqrMagnitude > 25)
                {
                    ObjTrackRotation = Quaternion.LookRotation(direction, CamWorldRotation * Vector3.up);
                    mLastObjTrackPosition = ObjTrackPosition;
                }
            }
        }
    }
}

/*
 * Hides the invoker's body for a span by moving it 100000 units up in local space, then puts it
 * back at the saved position. The hide happens in OnStart when StartTime is at or before 0, or
 * else on the first update past StartTime. Past the end time the body is restored and the player
 * finishes. OnStop also restores the body.
 */
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class ActInvisiblePlayer : ActEffectPlayerBase
    {
        /// <summary>
        /// Body local position saved in OnStart, only when a body exists; ShowObject writes it
        /// back.
        /// </summary>
        private Vector3 prevPos;

        private float mEndTime;
        private float mStartTime;

        public override void OnInit()
        {
            mEndTime = StartTime + Duration;
        }

        protected override void OnStart()
        {
          
            //不遵循原先的隐藏之后站起来的流程，直接改变其prevPos利用其他函数处理位置
            if (mGroupPlayer.mInvoker != null && mGroupPlayer.mInvoker.BodyObject != null)
           
                prevPos = mGroupPlayer.mInvoker.BodyObject.cachedTransform.localPosition;
            mStartTime = StartTime;
            // Hiding at once covers entries that start immediately; otherwise InternalUpdate
            // waits.
            if (mStartTime <= 0)
                HideObject();
        }

        public override void InternalUpdate()
        {
            if (mStartTime > 0f && mGroupPlayer.mTime > mStartTime)
            {
                // Zeroing the start makes the hide run once. Because of the else, the end check is
                // skipped on the frame the hide happens.
                mStartTime = 0f;
                HideObject();
            }
            else if(mGroupPlayer.mTime > mEndTime)
            {
                ShowObject();
                mFinished = true;
            }
        }

        public void HideObject()
        {
            
            if (mGroupPlayer.mInvoker != null && mGroupPlayer.mInvoker.BodyObject != null)
            {
                // Offset is relative to the saved position, so ShowObject can undo it exactly.
                Vector3 target = prevPos + new Vector3(0, 100000, 0);
                //有的角色没有body类型，如果没有则直接退出
                mGroupPlayer.mInvoker.BodyObject.cachedTransform.localPosition = target;
            }
        }

        public void ShowObject()
        {
            if (mGroupPlayer.mInvoker != null && mGroupPlayer.mInvoker.BodyObject != null)
            { 
                mGroupPlayer.mInvoker.BodyObject.cachedTransform.localPosition = prevPos;
            }
        }

        public override void OnStop()
        {
            ShowObject();
        }

        public override void Release(bool forceRemoveEffect = false)
        {
        }
    }



}

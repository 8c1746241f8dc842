/*
 * Turns the invoker to face the target every update until the entry's Duration has elapsed. It
 * measures the span in milliseconds from OnStart and writes the resulting angle into the invoker's
 * YAngle. The player keeps no state beyond the two sprites and the time window, and never sets
 * mFinished itself.
 */
using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 面向目标
    /// </summary>
    public class ActFaceToTarget : ActEffectPlayerBase
    {
        private float BeginTime = 0.0f;
        private float EndTime = 0.0f;

        private GSprite Target = null;
        private GSprite Invoker = null;

        public override void OnInit()
        {
        }

        protected override void OnStart()
        {
            BeginTime = Time.milliseconds;

            float endTime = 0.0f;
            if (Data != null)
            {
                // Duration is in seconds, so it is scaled to milliseconds to match
                // Time.milliseconds. Without data, the window is empty and no turning happens.
                endTime = Data.Duration * 1000f;
            }
            EndTime = BeginTime + endTime;

            Target = mGroupPlayer.mTarget;
            Invoker = mGroupPlayer.mInvoker;
        }

        public override void InternalUpdate()
        {
            if (Time.milliseconds < EndTime)
            {
                //如果目标不为空
                if (Target != null && Invoker != null)
                {
                    if (Target.RootTrans != null && Invoker.RootTrans != null)
                    {
                        Invoker.RootTrans.LookAtFromPos(Invoker.RootTrans.position, Target.RootTrans.position);

                        // The z Euler angle is cut to an int and wrapped into 0..359 before being
                        // stored; for example, -30 becomes 330.
                        int eulerAngle = (int)Invoker.RootTrans.rotation.eulerAngles.z;
                        if (eulerAngle < 0)
                            eulerAngle += 360;
                        Invoker.YAngle = eulerAngle;
                    }
                }
            }
        }

        public override void OnStop()
        {
        }

        public override void Release(bool forceRemoveEffect = false)
        {
        }
    }
}

/*
 * A millisecond deadline fixed at construction. MoveNext reports true only once Time.milliseconds
 * is strictly past it, so a zero delay passes only after the clock moves forward.
 */
using System.Collections;
using ZalbeRia;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// 时间等待器，到达目标时间后返回 true
    /// </summary>
    public class WaitForMilliSeconds : IEnumerator
    {
        public int mTargetTime;
        public object Current { get { return this; } }


        public WaitForMilliSeconds(int milliseconds)
        {
            mTargetTime = Time.milliseconds + milliseconds;
        }

        public bool MoveNext()
        {
            return Time.milliseconds > mTargetTime;
        }

        public void Reset()
        {
        }
    }
}

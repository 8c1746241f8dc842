/*
 * A frame counter whose MoveNext returns true once it has been called one more time than the
 * starting count. For example, 0 passes on the first call and 2 on the third.
 */
using System.Collections;

namespace AldaRix.GameFramework
{
    public class WaitForFrames : IEnumerator
    {
        public int mRemainFrame;
        public object Current { get { return this; } }

        public WaitForFrames(int frameCount)
        {
            mRemainFrame = frameCount;
        }

        public bool MoveNext()
        {
            mRemainFrame--;
            return mRemainFrame < 0;
        }

        public void Reset()
        {
        }
    }
}

using System;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// One task of TMTimer: waits delay plus interval, calls back with its custom data, and
    /// repeats every interval until count calls are made or DoEnd is called.
    /// </summary>
    public class TimerTask
    {
        private float mDelay;
        private int mCount;
        private float mInterval;
        private Action<object> mCallback;
        private object mCustomData;
        private float mElapsed;

        public bool IsEnd { get; private set; }

        public TimerTask(float delay, int count, float interval, Action<object> callback, object customData)
        {
            mDelay = delay;
            mCount = count;
            mInterval = interval;
            mCallback = callback;
            mCustomData = customData;
        }

        public void ResetInterval()
        {
            mElapsed = 0;
        }

        public void DoEnd()
        {
            IsEnd = true;
            mCallback = null;
        }

        public void DoUpdate(float deltaTime)
        {
            if (IsEnd)
                return;
            mElapsed += deltaTime;
            if (mElapsed < mDelay + mInterval)
                return;
            mElapsed = 0;
            mDelay = 0;
            if (mCount > 0 && --mCount == 0)
                IsEnd = true;
            if (mCallback != null)
                mCallback(mCustomData);
            if (IsEnd)
                mCallback = null;
        }
    }
}

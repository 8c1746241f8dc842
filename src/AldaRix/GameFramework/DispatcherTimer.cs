/*
 * Each time ExecuteTimer is called, this timer raises Tick once the interval has passed since its
 * last recorded time. The constructor adds it to DispatcherTimerDriver. It stays idle until Start
 * records a time, and Dispose only clears the active flag.
 */
using System;
using ZalbeRia;

namespace AldaRix.GameFramework
{
    public class DispatcherTimer : System.IDisposable
    {
        //周期事件
        public DispatcherTimerEventHandler Tick = null;
        //最后一次执行的时间
        public int mLastTime = 0;
        public bool mActive = false;
        public bool IsActive { get { return mActive; } }
        public string _Name = Global.GetLang("STR_101396");
        public string Name {
            get { return _Name; }
            set { _Name = value; }
        }
        //间隔毫秒
        public int mIntervalMillisecs = 0;
        /// <summary>
        /// The cast truncates, so 0.5 gives 500 ms.
        /// </summary>
        public float IntervalSeconds { set { mIntervalMillisecs = (int)(value * 1000); } }
        public DispatcherTimer(string name)
        {
            _Name = name;
            mActive = true;
            DispatcherTimerDriver.AddTimer(this);
        }

        //启动timer的运行，在tick后使用
        public void Start()
        {
            mLastTime = Time.milliseconds;
        }

        public void Dispose()
        {
            mActive = false;
        }

        public void ExecuteTimer()
        {
            // A zero time means Start has not run. With an interval of 500, a last time of 1000
            // and a current time of 1400, the gap of 400 is too short and the method returns.
            if (mLastTime == 0 || Time.milliseconds - mLastTime < mIntervalMillisecs)
                return;
            // The time resets before Tick runs, so the next interval counts from this run.
            mLastTime = Time.milliseconds;

            //执行事件
            if (Tick != null)
            {
                Tick(this, EventArgs.Empty);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using Framework.Hotfix;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// Runs timed callbacks from MainGame's Update: a task fires first after delay plus interval,
    /// then every interval, count times (-1 for ever).
    /// </summary>
    public class TMTimer
    {
        public static TMTimer Instance { get { return Singleton<TMTimer>.Instance; } }

        private List<TimerTask> mTasks = new List<TimerTask>();

        private TMTimer()
        {
        }

        public TimerTask CreateTask(float delay, int count, float interval, Action<object> callback, object customData = null)
        {
            TimerTask task = new TimerTask(delay, count, interval, callback, customData);
            mTasks.Add(task);
            return task;
        }

        public void Recycle(TimerTask task)
        {
            if (task != null)
                task.DoEnd();
        }

        public void DoUpdate(float deltaTime)
        {
            for (int i = 0; i < mTasks.Count; i++)
                mTasks[i].DoUpdate(deltaTime);
            mTasks.RemoveAll(t => t.IsEnd);
        }
    }
}

/*
 * Shows a tip when an activity becomes available and remembers each tipped activity ID with the
 * local time, in milliseconds, at which its tip expires. Once InternalOpen has run, Update retries
 * the first check on each frame until the player is outside a FuBen map. After that it sweeps on a
 * 10-second cadence: it drops expired entries and checks again, so an activity can be tipped anew
 * once its entry expires. A LevelUp event also triggers a check. All of this is driven by the
 * flags and the dictionary below, which Close, OnReconnect and OnResetData reset.
 */
namespace AldaRix.GameLogic
{
    using System;
    using System.Collections.Generic;
    using AldaRix.GameFramework;

    public class CommonActivityTipModule : LogicModuleBase
    {
        /// <summary>
        /// Activity ID mapped to the local time at which its tip expires; an ID present here is
        /// never announced again until the sweep removes it.
        /// </summary>
        public Dictionary<int, long> mActivityDict = new Dictionary<int, long>();
        /// <summary>
        /// Scratch list for keys that have expired, because the dictionary cannot be changed while
        /// it is being enumerated.
        /// </summary>
        public List<int> mTempList = new List<int>();
        /// <summary>
        /// While true, Update runs CheckActivityOpen on each frame; only a check that gets past the
        /// FuBen-map test clears it.
        /// </summary>
        public bool mIsFirstCheck = true;
        /// <summary>
        /// Gates all work in Update; InternalOpen and OnReconnect set it, and OnResetData clears
        /// it.
        /// </summary>
        public bool mIsStartCheck = false;
        /// <summary>
        /// Starts at 0, so the first sweep comes as soon as the clock reads at least 10000.
        /// </summary>
        private long mLastSweepTime = 0L;

        private void CheckActivityOpen(long curTime)
        {
            // Inside a FuBen map the check returns before clearing mIsFirstCheck, so Update keeps
            // retrying each frame until the player leaves.
            if ((Global.Data != null) && (Global.Data.roleData != null))
            {
                if (SettingMapVO.IsFuBenMap(Global.Data.roleData.MapCode))
                {
                    return;
                }
            }
            this.mIsFirstCheck = false;
            List<ActivityVO> list = ActivityVO.GetCanShowBottomTimerAllActivityList();
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    ActivityVO yvo = list[i];
                    // Activity 2 is timed by its next double period, taken from GetNextDoubleTime,
                    // not by its enter window, and it never falls through to the general test
                    // below.
                    if (yvo.ID == 2)
                    {
                        bool hasNextDouble = false;
                        int secondsToDouble = 0;
                        SJHJHotfixGameInterface.GetNextDoubleTime(yvo.ID, out hasNextDouble, out secondsToDouble);
                        if (hasNextDouble && !this.mActivityDict.ContainsKey(yvo.ID))
                        {
                            // secondsToDouble is in seconds; 0x3e8 (1000) makes it milliseconds.
                            long doubleTime = curTime + (secondsToDouble * 0x3e8);
                            this.mActivityDict.Add(yvo.ID, doubleTime);
                            UIEventCenter.Instance.Execute(EventType.AddNewActivityTip, new object[] { yvo.ID, doubleTime });
                        }
                        continue;
                    }
                    // For example, with 90 seconds of enter time left at curTime 1,000,000, the
                    // tip expires at 1,090,000.
                    if ((yvo.IsConditionReached(false) && yvo.IsInEnterTime()) && !this.mActivityDict.ContainsKey(yvo.ID))
                    {
                        long enterEndTime = curTime + (yvo.GetEnterRemainTime() * 0x3e8);
                        this.mActivityDict.Add(yvo.ID, enterEndTime);
                        UIEventCenter.Instance.Execute(EventType.AddNewActivityTip, new object[] { yvo.ID, enterEndTime });
                    }
                }
            }
        }

        public void ClearData()
        {
            this.mActivityDict.Clear();
        }

        private void CkeckActivityOpenEvent(EventObject obj)
        {
            long correctLocalTime = Global.GetCorrectLocalTime();
            CheckActivityOpen(correctLocalTime);
        }

        /// <summary>
        /// Resetting mIsFirstCheck means the next open starts with an immediate check again.
        /// </summary>
        protected override void InternalClose()
        {
            this.mIsFirstCheck = true;
            UIEventCenter.Instance.UnRegisterObserver(EventType.LevelUp, new Action<EventObject>(this.CkeckActivityOpenEvent));
        }

        protected internal override void InternalOpen(params object[] argument)
        {
            this.mIsFirstCheck = true;
            this.mIsStartCheck = true;
            UIEventCenter.Instance.RegisterObserver(EventType.LevelUp, new Action<EventObject>(this.CkeckActivityOpenEvent));
        }

        public override void OnReconnect()
        {
            // Keeps mIsStartCheck true so checking resumes, whereas OnResetData turns it off.
            this.mActivityDict.Clear();
            this.mTempList.Clear();
            this.mIsStartCheck = true;
            this.mIsFirstCheck = true;
            this.Close();
        }

        public override void OnResetData(BackLoginEvent backEvent)
        {
            this.mActivityDict.Clear();
            this.mTempList.Clear();
            this.mIsStartCheck = false;
            this.mIsFirstCheck = true;
            this.Close();
        }

        public override void Update()
        {
            if (this.mIsStartCheck)
            {
                long correctLocalTime = Global.GetCorrectLocalTime();
                if (this.mIsFirstCheck)
                {
                    this.CheckActivityOpen(correctLocalTime);
                }
                // The sweep runs on the first frame at least 10 seconds after the previous sweep.
                if ((correctLocalTime - this.mLastSweepTime) >= 10000L)
                {
                    this.mLastSweepTime = correctLocalTime;
                    using (Dictionary<int, long>.Enumerator enumerator = this.mActivityDict.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            KeyValuePair<int, long> current = enumerator.Current;
                            if (current.Value <= correctLocalTime)
                            {
                                this.mTempList.Add(current.Key);
                            }
                        }
                    }
                    for (int i = 0; i < this.mTempList.Count; i++)
                    {
                        this.mActivityDict.Remove(this.mTempList[i]);
                    }
                    this.mTempList.Clear();
                    // The first check and the sweep can both run in the same frame; the
                    // ContainsKey guard in CheckActivityOpen stops a second tip for the same ID.
                    this.CheckActivityOpen(correctLocalTime);
                }
            }
        }
    }
}

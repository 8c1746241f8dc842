/*
 * Holds the cross-server season schedule and turns a point in time into a season day number or a
 * season phase. KuaFuSimpleData stores the current season's start, delayed start, sleep and stop
 * times plus the next season's times, and picks the next season's times once the target time is
 * past the current stop time. KuaFuSimpleModule keeps one such object, replaced through
 * SetKuaFuData, which also calls OnKuaFuDataComplete. Reset only clears the object's valid flag
 * and the open flag. Every query returns -1 or SeasonState.None while the data is not valid.
 */
using System;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Times here come from outside; this class only chooses between the current and next season.
    /// </summary>
    public class KuaFuSimpleData
    {
        public DateTime mServerStartTime;//服务器的活动表递交的开始时间
        public DateTime mServerDelayStartTime;//实际用于活动开始的时间
        public DateTime mStopTime;//活动结束时间
        public DateTime mSleepStartTime;//休眠时间


        /// <summary>
        /// Next-season times, used for any target time later than mStopTime.
        /// </summary>
        public DateTime mNextStartTime;
        public DateTime mNextStopTime;
        public DateTime mNextSleepTime;

        /// <summary>
        /// Only ClearData sets this here; it must be set to true from outside before any query
        /// returns real results.
        /// </summary>
        public bool mIsValid = false;

        public KuaFuSimpleData()
        {
            ClearData();
        }


        public DateTime GetStartTimeByTargetTime(DateTime inDateTime)
        {
            // Times strictly after the current stop time fall into the next season.
            if (mStopTime<inDateTime)
            {
                return mNextStartTime;
            }
            // This compares the real current time, not inDateTime, with the delayed start: until
            // that moment the delayed start is used, after it the server start.
            DateTime CurDate = Global.GetCorrectDateTime();
            if (CurDate < mServerDelayStartTime)
            {
                return mServerDelayStartTime;
            }
            else
            {
                return mServerStartTime;
            }
        }

        /// <summary>
        /// Same current/next split as the start time, using the stop time as the boundary.
        /// </summary>
        public DateTime GetSleepTimeByTargetTime(DateTime inDateTime)
        {
            if (mStopTime < inDateTime)
            {
                return mNextSleepTime;
            }
            else
            {
                return mSleepStartTime;
            }
        }

        public DateTime GetStopTimeByTargetTime(DateTime inDateTime)
        {
            if (mStopTime < inDateTime)
            {
                return mNextStopTime;
            }
            else
            {
                return mStopTime;
            }
        }

        /// <summary>
        /// Only the valid flag is reset; the stored times stay in place.
        /// </summary>
        public void ClearData()
        {
            mIsValid = false;
        }
    }

    public class KuaFuSimpleModule : LogicModuleBase
    {
        public static KuaFuSimpleModule Instance
        {
            get
            {
                return ModuleManager.Instance.GetUILogic<KuaFuSimpleModule>();
            }
        }

        //当前服务器的跨服缓存
        private KuaFuSimpleData mKuaFuSimpleData;
        /// <summary>
        /// Set from outside through SetKuaFuOpen, cleared on reset, and returned by
        /// kuaFuFunctionIsOpen.
        /// </summary>
        bool mIsKuaFuOpen = false;
        public KuaFuSimpleModule()
        {
            mKuaFuSimpleData = new KuaFuSimpleData();
        }

        //快速判断数据是否有效
        public bool IsKuaFuDataValid()
        {
            if (mKuaFuSimpleData == null || !mKuaFuSimpleData.mIsValid)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 外界通知到这个地方
        /// </summary>
        public Action OnKuaFuDataComplete;


        /// <summary>
        /// 重置跨服数据
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            mKuaFuSimpleData.ClearData();
            mIsKuaFuOpen = false;
        }

        public void SetKuaFuOpen(bool inIsOpen)
        {
            mIsKuaFuOpen = inIsOpen;
        }

        public void SetKuaFuData(KuaFuSimpleData inKuaFuSimpleData)
        {
            // The passed object itself is stored, so a later OnResetData clears the caller's
            // object's valid flag too.
            mKuaFuSimpleData = inKuaFuSimpleData;
            if (OnKuaFuDataComplete != null)
            {
                OnKuaFuDataComplete();
            }
        }

        /// <summary>
        /// 用当前的时间计算当前赛季到了第几天
        /// </summary>
        public int GetCurrentSeasonDay()
        {
            DateTime CurDate = Global.GetCorrectDateTime();
            return GetSeasonDayByDateTime(CurDate);
        }

        public int GetSeasonDayByTicks(Int64 inTimeStamp)
        {
            // The value is read as DateTime ticks, counted in 100-nanosecond units from year 1,
            // not as a Unix timestamp.
            DateTime NowDate = new DateTime(inTimeStamp);
            return GetSeasonDayByDateTime(NowDate);
        }

        /// <summary>
        /// 获取赛季到了第几天
        /// </summary>
        public int GetSeasonDayByDateTime(DateTime inTargetTime)
        {
            // Invalid data gives -1, which is also the result outside the season window.
            if (mKuaFuSimpleData == null || !mKuaFuSimpleData.mIsValid)
                return -1;
            DateTime dtCurServerDate = mKuaFuSimpleData.GetStartTimeByTargetTime(inTargetTime);
            DateTime dtCurServerSleepDate = mKuaFuSimpleData.GetSleepTimeByTargetTime(inTargetTime);
            DateTime dtCurServerStopDate = mKuaFuSimpleData.GetStopTimeByTargetTime(inTargetTime);
            // The window covers start up to stop, not including stop; the sleep time is read but
            // plays no part in the day count.
            if (inTargetTime >= dtCurServerDate && inTargetTime< dtCurServerStopDate)
            {
                TimeSpan lastTime = inTargetTime - dtCurServerDate;
                int day = (int)lastTime.TotalDays;
                // Seconds left over after the whole days; any left over second starts the next
                // day. For example, 1.5 days after start gives day 1 plus 43200 s, so day 2; at
                // exactly 24 h it stays day 1; at the start instant it is 0.
                int hour = (int)(lastTime.TotalSeconds - day * 24 * 3600);
                if (hour > 0)
                {
                    day += 1;
                }
                return day;
            }
            return -1;
        }

        /// <summary>
        /// 获取当前玩法到了什么状态
        /// </summary>
        public SeasonState GetCurrentSeasonState(bool inIsForActivity)
        {
            DateTime CurDate = Global.GetCorrectDateTime();
            return GetSeasonStateByDateTime(CurDate, inIsForActivity);
        }

        public SeasonState GetSeasonStateByTicks(Int64 inTimeStamp, bool inIsForActivity)
        {
            DateTime NowDate = new DateTime(inTimeStamp);
            return GetSeasonStateByDateTime(NowDate, inIsForActivity);
        }

        /// <summary>
        /// 获取指定时间玩法到了什么状态
        /// </summary>
        public SeasonState GetSeasonStateByDateTime(DateTime inTargetTime, bool inIsForActivity)
        {
            if (mKuaFuSimpleData == null || !mKuaFuSimpleData.mIsValid)
                return SeasonState.None;
            DateTime dtCurServerDate = mKuaFuSimpleData.GetStartTimeByTargetTime(inTargetTime);
            DateTime dtCurServerSleepDate = mKuaFuSimpleData.GetSleepTimeByTargetTime(inTargetTime);
            DateTime dtCurServerStopDate = mKuaFuSimpleData.GetStopTimeByTargetTime(inTargetTime);

            // For activity checks, system 12120 can block the season by server age: if a trigger
            // condition's first value is 17, a server with fewer open days than the matching
            // TimeParameters entry gets None. The first trigger condition is checked before the
            // second.
            if (inIsForActivity)
            {
                var sysVO = ConfigVO<SystemOpenVO>.Instance.GetData(12120);
                if (null != sysVO)
                {
                    if (sysVO.TriggerCondition.Length > 0 && sysVO.TriggerCondition[0] == 17)
                    {
                        if (sysVO.TimeParameters.Length > 0 && Global.GetOpenServerDaysCustom(inTargetTime) < sysVO.TimeParameters[0])
                        {
                            return SeasonState.None;
                        }
                    }
                    else if (sysVO.TriggerCondition2.Length > 0 && sysVO.TriggerCondition2[0] == 17)
                    {
                        if (sysVO.TimeParameters2.Length > 0 && Global.GetOpenServerDaysCustom(inTargetTime) < sysVO.TimeParameters2[0])
                        {
                            return SeasonState.None;
                        }
                    }
                }
            }

            // Phases by time since start: the first 24 hours are LegionSelect, then PK until the
            // sleep time, then Sleep until the stop time. For example, 30 hours after start gives
            // PK if sleep has not begun.
            if (inTargetTime >= dtCurServerDate && inTargetTime < dtCurServerSleepDate)
            {
                double lastTime = (inTargetTime - dtCurServerDate).TotalSeconds;
                if (lastTime < 24*3600)
                {
                    return SeasonState.LegionSelect;
                }
                else
                {
                    return SeasonState.PK;
                }
            }
            else if (inTargetTime >= dtCurServerSleepDate && inTargetTime < dtCurServerStopDate)
            {
                return SeasonState.Sleep;
            }
            // Before start or at and after the stop time, no phase applies.
            return SeasonState.None;
        }

        public bool kuaFuFunctionIsOpen()
        {
            return mIsKuaFuOpen;
        }
    }
}

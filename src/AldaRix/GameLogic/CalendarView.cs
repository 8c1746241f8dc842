/*
 * Shows a weekly activity calendar with one scroll column per weekday, Monday first. OnOpen loads
 * the window and binds the close button, the seven columns and the seven today-highlight images.
 * Init then works out the current week's seven dates from the adjusted current time and collects
 * each displayed CalendarVO scheduled on each date. For each date it chooses which times to list,
 * sorts them and adds one CalendarItem per entry to that day's column.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class CalendarView : UIView
    {
        private TMButton btnClose;
        /// <summary>
        /// Index 0 is Monday and index 6 is Sunday, filled from ScrollBox_1..7 and
        /// TMImage_Nor_1..7.
        /// </summary>
        private List<ScrollBox> boxs = new List<ScrollBox>(7);
        private List<TMImage> bgs = new List<TMImage>(7);

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();

            btnClose = mMainWindow.GetWidgetByName("_TMBtn_Close") as TMButton;

            for (int i = 1; i <= 7; i += 1)
            {
                var box = mMainWindow.GetWidgetByName("ScrollBox_" + i) as ScrollBox;
                boxs.Add(box);

                var bg = mMainWindow.GetWidgetByName("TMImage_Nor_" + i) as TMImage;
                bgs.Add(bg);
            }

            btnClose.OnClick = () =>
            {
                CloseWindow();
            };

            Init();
        }

        public override string GetUIPath()
        {
            return "/Game/UI/HuoDongRiLi/ZhouLi";
        }

        /// <summary>
        /// One listed time: m_time orders the entries, and m_index selects the text in the VO's
        /// Descriptions.
        /// </summary>
        public class CalendarData
        {
            public int m_time;
            public int m_index;
            public CalendarVO m_vo;

            public CalendarData(int time, int index, CalendarVO vo)
            {
                m_time = time;
                m_index = index;
                m_vo = vo;
            }
        }

        public void Init()
        {
            // The current time goes through ActivityVO.ConvertTimeToSeationCheckTime before use;
            // every later date and the HHMM value derive from this result.
            DateTime currTime = new DateTime(ActivityVO.ConvertTimeToSeationCheckTime(Global.GetCorrectDateTime().Ticks));
            Debug.LogError("[dev]当前时间早8点：" + currTime);
            // DayOfWeek gives Sunday as 0, so it is remapped to 7, making Monday..Sunday 1..7, one
            // more than the column index.
            int currDayOfWeek = (int)currTime.DayOfWeek;
            if (currDayOfWeek == (int)DayOfWeek.Sunday)
            {
                currDayOfWeek = 7;
            }

            for (int i = 0; i < 7; i += 1)
            {
                // For example, Wednesday (3) shows only bgs[2].
                bgs[i].SetVisibility(i == currDayOfWeek - 1);
            }

            // Time as HHMM, for example 14:05 gives 1405, which is compared with the values in
            // timeStartToB.
            int nowTime = currTime.Hour * 100 + currTime.Minute;

            List<DateTime> datetimeList = new List<DateTime>();
            // Builds the dates of Monday..Sunday of the current week by shifting whole days of
            // ticks, 864,000,000,000 per day. For example, on Wednesday i=1 is two days back and
            // i=5 is two days ahead; the time of day is kept.
            for (int i = 1; i <= 7; i+= 1)
            {
                if (i <= currDayOfWeek)
                {
                    long dt = currTime.Ticks - (currDayOfWeek - i) * 24 * 60 * 60 * 10000000L;
                    datetimeList.Add(new DateTime(dt));
                }
                else {
                    long dt = currTime.Ticks + (i - currDayOfWeek) * 24 * 60 * 60 * 10000000L;
                    datetimeList.Add(new DateTime(dt));
                }
            }

            // Only dates with at least one matching activity get an entry, so columns for other
            // days stay empty.
            Dictionary<DateTime, List<CalendarVO>> dict = new Dictionary<DateTime, List<CalendarVO>>();
            for (int i = 0; i < datetimeList.Count; i += 1)
            {
                DateTime dt = datetimeList[i];
                int dayOfWeek = (int) dt.DayOfWeek;
                if (dayOfWeek == (int)DayOfWeek.Sunday)
                {
                    dayOfWeek = 7;
                }

                // The season state is only logged here; it does not affect which activities are
                // listed.
                SeasonState state = KuaFuSimpleModule.Instance.GetSeasonStateByDateTime(dt, true);
                Debug.Log("[dev]星期 " + dayOfWeek + ",赛季状态为 " + state);
                foreach (CalendarVO vo in ConfigVO<CalendarVO>.Instance.GetDataList())
                {
                    if (!vo.IsDisplay)
                    {
                        continue;
                    }

                    List<int> dayList = new List<int>();
                    Dictionary<int, int> timeAToB = new Dictionary<int, int>();
                    Dictionary<int, int> timeStartToB = new Dictionary<int, int>();

                    // Fills the weekday list and both time maps for this date; only dayList is
                    // used in this pass.
                    vo.GetTimeInfo(dt, out dayList, out timeAToB, out timeStartToB);

                    // An activity is listed on a date when its dayList contains that date's 1..7
                    // weekday number.
                    if (dayList.Contains(dayOfWeek))
                    {
                        if (! dict.ContainsKey(dt) || dict[dt] == null)
                        {
                            dict[dt] = new List<CalendarVO>();
                        }
                        dict[dt].Add(vo);
                    }
                }
            }

            // Second pass: for each day, selects the times to show for each activity, then fills
            // that day's column.
            foreach (var kv in dict)
            {
                DateTime dt = kv.Key;
                int dayOfWeek = (int) dt.DayOfWeek;
                if (dayOfWeek == (int)DayOfWeek.Sunday)
                {
                    dayOfWeek = 7;
                }
                bool isToday = dayOfWeek == currDayOfWeek;

                List<CalendarData> timeList = new List<CalendarData>();
                foreach (CalendarVO vo in kv.Value)
                {
                    List<int> dayList = new List<int>();
                    Dictionary<int, int> timeAToB = new Dictionary<int, int>();
                    Dictionary<int, int> timeStartToB = new Dictionary<int, int>();

                    vo.GetTimeInfo(dt, out dayList, out timeAToB, out timeStartToB);

                    // ShowAllTime lists every entry of timeAToB, with the value as sort time and
                    // the key as description index.
                    if (vo.ShowAllTime)
                    {
                        foreach (var kv2 in timeAToB)
                        {
                            timeList.Add(new CalendarData(kv2.Value, kv2.Key, vo));
                        }
                    }
                    else
                    {
                        if (isToday)
                        {
                            int key2 = 0;
                            // Takes the first start entry whose value is at or after nowTime; if
                            // every start has passed, key2 is left on the last key enumerated.
                            // Example: starts {0:1000, 1:1800} at 1405 pick key 1.
                            foreach (var kv3 in timeStartToB)
                            {
                                key2 = kv3.Key;
                                if (nowTime <= kv3.Value)
                                {
                                    break;
                                }
                            }
                            timeList.Add(new CalendarData(timeAToB[key2], key2, vo));
                        }
                        else
                        {
                            // On days other than today, only the first timeAToB entry enumerated
                            // is listed.
                            foreach (var kv2 in timeAToB)
                            {
                                timeList.Add(new CalendarData(kv2.Value, kv2.Key, vo));
                                break;
                            }
                        }
                    }
                }

                // Sorted by time, then by VO ID, so equal times keep a fixed order.
                timeList.Sort((a, b) =>
                {
                    if (a.m_time != b.m_time)
                    {
                        return a.m_time.CompareTo(b.m_time);
                    }
                    return a.m_vo.ID.CompareTo(b.m_vo.ID);
                });

                foreach (CalendarData data in timeList)
                {
                    CalendarItem item = new CalendarItem();
                    // HideTime activities show their name with an empty time text.
                    item.SetInfo(data.m_vo.ActivityName, data.m_vo.HideTime ? "" : data.m_vo.Descriptions[data.m_index]);

                    // Each item goes into the column for its weekday, Monday in boxs[0].
                    boxs[dayOfWeek - 1].AddChild(item.m_root);
                }
            }
        }
    }
}

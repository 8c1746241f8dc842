/*
 * Static helpers for game UI code: timed callbacks, parsing of delimited config strings, duration
 * text, colours and lookups in shared config tables. Delayed callbacks run on DispatcherTimer
 * objects that each call creates and hands back to the caller. The parsers turn "a,b|c,d" style
 * strings into dictionaries or GoodsData lists, and most formatters split a second count into
 * hours, minutes and seconds before picking a localized pattern through Global.GetLang. The class
 * keeps no state of its own; lookups read the ConfigVO and FlatBufferVO singletons. Daily
 * schedules are meant to flow ParserTimeArrayString2, then GetNextRefreshTime, then
 * GetRemainRefreshTime.
 */
using Server.Data;
using System.Collections.Generic;
using System;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Holds only static methods and no fields, so calls never affect each other except through the
    /// timers and config tables they touch.
    /// </summary>
    public class UIHelper
    {
        /// <summary>
        /// Creates and starts a timer that calls handler after delay seconds, and again on every
        /// interval when isLoop is true; the timer is returned so a looping caller can stop it.
        /// </summary>
        public static DispatcherTimer DelayInvoke(float delay, System.EventHandler handler, bool isLoop = false)
        {
            // The name gets DispatcherTimerDriver.UID appended, so timers made by separate calls
            // get different names.
            var UITimer = new DispatcherTimer("DelayInvoke" + DispatcherTimerDriver.UID);
            UITimer.IntervalSeconds = delay;
            UITimer.Tick = (s, e) =>
            {
                // For one-shot timers, disposal and detaching happen before the handler runs, so
                // an exception thrown by the handler still leaves the timer released; clearing
                // Tick also drops the lambda that holds the timer and handler.
                if (!isLoop)
                {
                    UITimer.Dispose();
                    UITimer.Tick = null;
                }
                if (handler != null)
                    handler(s, e);
            };
            UITimer.Start();
            return UITimer;
        }

        /// <summary>
        /// Same behaviour as DelayInvoke with isLoop false, differing only in the timer name
        /// prefix.
        /// </summary>
        public static DispatcherTimer DelayInvokeOnlyOnce(float delay, System.EventHandler handler)
        {
            var UITimer = new DispatcherTimer("DelayInvokeOnlyOnce" + DispatcherTimerDriver.UID);
            UITimer.IntervalSeconds = delay;
            UITimer.Tick = (s, e) =>
            {
                UITimer.Dispose();
                UITimer.Tick = null;
                if (handler != null)
                    handler(s, e);
            };
            UITimer.Start();
            return UITimer;
        }

        /// <summary>
        /// Parses "key,value" pairs separated by split1 into int pairs. Example "3,5|7,2|3,9|0,4|x"
        /// gives {3:5, 7:2}: the second 3 is ignored because the first key wins, 0 fails the
        /// positive-key check, and "x" has only one part.
        /// </summary>
        public static Dictionary<int, int> GetSplitDic(string strTmp, char split1 = '|', char split2 = ',')
        {
            Dictionary<int, int> dictTmp = new Dictionary<int, int>();
            if (!String.IsNullOrEmpty(strTmp))
            {
                string[] arrTmp1 = strTmp.Split(split1);
                if (arrTmp1 != null && arrTmp1.Length > 0)
                {
                    for (int i = 0; i < arrTmp1.Length; i++)
                    {
                        // Fields after the second in a pair are ignored, so "3,5,8" still yields
                        // 3:5.
                        string[] arrTmp2 = arrTmp1[i].Split(split2);
                        if (arrTmp2 != null && arrTmp2.Length > 1)
                        {
                            int nKey = -1;
                            int nValue = -1;
                            // TryParse writes 0 on failure, so a bad key becomes 0 and is dropped,
                            // while a bad value is stored as 0.
                            int.TryParse(arrTmp2[0], out nKey);
                            int.TryParse(arrTmp2[1], out nValue);
                            if (nKey > 0)
                            {
                                if (!dictTmp.ContainsKey(nKey))
                                {
                                    dictTmp.Add(nKey, nValue);
                                }
                            }
                        }
                    }
                }
            }
            return dictTmp;
        }

        /// <summary>
        /// Float version of GetSplitDic with no positive-key filter. float.Parse throws on
        /// unparseable text instead of skipping it, and it reads the text using the current
        /// culture's decimal separator.
        /// </summary>
        public static Dictionary<float, float> GetSplitDicFloat(string strTmp, char split1 = '|', char split2 = ',')
        {
            Dictionary<float, float> dictTmp = new Dictionary<float, float>();
            if (!String.IsNullOrEmpty(strTmp))
            {
                string[] arrTmp1 = strTmp.Split(split1);
                if (arrTmp1 != null && arrTmp1.Length > 0)
                {
                    for (int i = 0; i < arrTmp1.Length; i++)
                    {
                        string[] arrTmp2 = arrTmp1[i].Split(split2);
                        if (arrTmp2 != null && arrTmp2.Length > 1)
                        {
                            // Duplicate keys keep the first value; the key text is parsed once for
                            // the check and again for the add.
                            if (!dictTmp.ContainsKey(float.Parse(arrTmp2[0])))
                            {
                                dictTmp.Add(float.Parse(arrTmp2[0]), float.Parse(arrTmp2[1]));
                            }
                        }
                    }
                }
            }
            return dictTmp;
        }

        /// <summary>
        /// Int keys with float values. With sameToAdd, repeated keys are summed: "1,0.5|1,1.5"
        /// gives {1:0.5} by default and {1:2.0} with sameToAdd true. int.Parse and float.Parse
        /// throw on bad text.
        /// </summary>
        public static Dictionary<int, float> GetSplitDicFlo(string strTmp, char split1 = '|', char split2 = ',', bool sameToAdd = false)
        {
            Dictionary<int, float> dictTmp = new Dictionary<int, float>();
            if (!String.IsNullOrEmpty(strTmp))
            {
                string[] arrTmp1 = strTmp.Split(split1);
                if (arrTmp1 != null && arrTmp1.Length > 0)
                {
                    for (int i = 0; i < arrTmp1.Length; i++)
                    {
                        string[] arrTmp2 = arrTmp1[i].Split(split2);
                        if (arrTmp2 != null && arrTmp2.Length > 1)
                        {
                            if (!dictTmp.ContainsKey(int.Parse(arrTmp2[0])))
                            {
                                dictTmp.Add(int.Parse(arrTmp2[0]), float.Parse(arrTmp2[1]));
                            }
                            else if (sameToAdd)
                            {
                                dictTmp[int.Parse(arrTmp2[0])] += float.Parse(arrTmp2[1]);
                            }
                        }
                    }
                }
            }
            return dictTmp;
        }

        /// <summary>
        /// Keys are kept exactly as written, spaces included, so "a,1|a ,2" produces two separate
        /// keys; values go through float.Parse, which throws on bad text.
        /// </summary>
        public static Dictionary<string, float> GetSplitDicStr(string strTmp, char split1 = '|', char split2 = ',')
        {
            Dictionary<string, float> dictTmp = new Dictionary<string, float>();
            if (!String.IsNullOrEmpty(strTmp))
            {
                string[] arrTmp1 = strTmp.Split(split1);
                if (arrTmp1 != null && arrTmp1.Length > 0)
                {
                    for (int i = 0; i < arrTmp1.Length; i++)
                    {
                        string[] arrTmp2 = arrTmp1[i].Split(split2);
                        if (arrTmp2 != null && arrTmp2.Length > 1)
                        {
                            if (!dictTmp.ContainsKey(arrTmp2[0]))
                            {
                                dictTmp.Add(arrTmp2[0], float.Parse(arrTmp2[1]));
                            }
                        }
                    }
                }
            }
            return dictTmp;
        }

        /// <summary>
        /// Same as GetSplitDicStr but keeps values as double for the extra precision.
        /// </summary>
        public static Dictionary<string, double> GetSplitDicStrDouble(string strTmp, char split1 = '|', char split2 = ',')
        {
            Dictionary<string, double> dictTmp = new Dictionary<string, double>();
            if (!String.IsNullOrEmpty(strTmp))
            {
                string[] arrTmp1 = strTmp.Split(split1);
                if (arrTmp1 != null && arrTmp1.Length > 0)
                {
                    for (int i = 0; i < arrTmp1.Length; i++)
                    {
                        string[] arrTmp2 = arrTmp1[i].Split(split2);
                        if (arrTmp2 != null && arrTmp2.Length > 1)
                        {
                            if (!dictTmp.ContainsKey(arrTmp2[0]))
                            {
                                dictTmp.Add(arrTmp2[0], double.Parse(arrTmp2[1]));
                            }
                        }
                    }
                }
            }
            return dictTmp;
        }

        /// <summary>
        /// Parses '|' separated goods segments of up to seven comma fields (id, count, bind, forge,
        /// append, luck, excellence) into GoodsData. Starts at segment position index and stops
        /// once the position counter reaches index + count.
        /// </summary>
        public static List<GoodsData> ParseRewardGoodsList(string goodsListStr, int index = 0, int count = int.MaxValue)
        {
            List<GoodsData> rewardList = new List<GoodsData>();
            if (string.IsNullOrEmpty(goodsListStr))
                return rewardList;

            // i counts every segment seen, including empty and skipped ones, so index and count
            // refer to positions in the string, not to items returned. Example "a|b|c" with index
            // 1 and count 1: "a" is skipped, "b" is added with i = 2, and 2 >= 2 ends the loop.
            int i = 0;
            var goodsStrArray = goodsListStr.Split('|');
            for (int j = 0; j < goodsStrArray.Length; j++)
            {
                if (i++ < index)
                    continue;
                if (string.IsNullOrEmpty(goodsStrArray[j]))
                    continue;
                GoodsData data = new GoodsData();

               string[] nsStrArray = goodsStrArray[j].Split(',');               
               int len = nsStrArray.Length;//1 个的情况是没办法的  
               // A segment with only one field sets only GoodsID; whether it then passes the count
               // check depends on GoodsData's initial GCount.
               data.GoodsID              =LibExt.SafeToInt32 (nsStrArray[0], -1);   // 1.goodid         
               if(len>=2)
               {                 
                   data.GCount               = LibExt.SafeToInt32(nsStrArray[1], 0);   // 2.count
               }
               if(len>=3)
               {
                   data.Binding              = LibExt.SafeToInt32(nsStrArray[2], 0);  // 3.bind
               }
               if(len>=4)
               {
                   data.Forge_level          = LibExt.SafeToInt32(nsStrArray[3], 0);  // 4.forge
               }
               if(len>=5)
               {
                   data.AppendPropLev        = LibExt.SafeToInt32(nsStrArray[4], 0) ;  // 5.append
               }
               if(len>=6)
               {
                   data.Lucky                = LibExt.SafeToInt32(nsStrArray[5], 0); // 6.luck
               }
                if (len >= 7)
                {                 
                    data.ExcellenceInfo = LibExt.SafeToInt32(nsStrArray[6], 0); // 7.Excellent info
                }
               // Every returned item gets its own new, empty ExcellenceDic.
               data.ExcellenceDic = new Dictionary<long, double>();
                // Segments with a zero or negative count are dropped, but they still use up a
                // position toward index + count.
                if (data.GCount<=0)
                    continue; 
                rewardList.Add(data);
                if (i >= index + count)
                    break;
            }

            return rewardList;
        }

        /// <summary>
        /// Gives "XmYs" above 60 seconds and "Ns" otherwise; negative input returns "0s", and def
        /// is never used. Hours are dropped: 3725 gives "2m5s", and exactly 60 gives "60s".
        /// </summary>
        public static String FormatSecsMSEnglish(long secs, string def = "-")
        {
            if (secs < 0)
            {
                return "0s";
            }
            string result;
            if (secs > 60)
            {
                // The outer string.Format gets text that is already formatted and has no braces,
                // so it returns that text unchanged.
                result = string.Format(string.Format("{0}m{1}s", secs % (60 * 60) / 60, secs % 60));
            }
            else
            {
                result = string.Format(string.Format("{0}s", secs));
            }
            return result;
        }
        /// <summary>
        /// Minutes and seconds with hours wrapped away: 3725 passes minute part 2 and second part 5
        /// to the localized "{0}:{1}" pattern. Negative input returns def.
        /// </summary>
        public static String FormatSecsMS(long secs, string def = "-")
        {
            if (secs < 0)
                return def;
            return string.Format(Global.GetLang("{0}:{1}"), Global.FormatStr("00", secs % (60 * 60) / 60), Global.FormatStr("00", secs % 60));
        }

        /// <summary>
        /// tick is in milliseconds, and the third part is hundredths of a second. Example 65432
        /// gives minutes 1, seconds 5 and hundredths 43; hours wrap away as in FormatSecsMS.
        /// </summary>
        public static string FormatTick(long tick, string def = "-")
        {
            if (tick < 0)
                return def;
            return string.Format(Global.GetLang("{0}:{1}:{2}"), Global.FormatStr("00", tick / 1000 % (60 * 60) / 60), Global.FormatStr("00", tick / 1000 % 60), Global.FormatStr("00", tick % 1000 / 10));
        }

        /// <summary>
        /// Unlike FormatSecsMS, minutes are not wrapped at the hour: 3725 gives minute part 62 and
        /// second part 5.
        /// </summary>
        public static String FormatSecsMS1(long secs, string def = "-")
        {
            if (secs < 0)
                return def;
            return string.Format(Global.GetLang("{0}:{1}"), Global.FormatStr("00", secs / 60), Global.FormatStr("00", secs % 60));
        }

        /// <summary>
        /// Hours are not capped at 24 and are zero-padded by "{0:00}": 90061 gives 25, 01, 01.
        /// </summary>
        public static string FormatSecs2(long secs, string def = "-")
        {
            if (secs < 0)
                return def;
            return string.Format(Global.GetLang("{0:00}:{1}:{2}"), secs / 3600, Global.FormatStr("00", secs % (60 * 60) / 60), Global.FormatStr("00", secs % 60));
        }

        /// <summary>
        /// Same parts as FormatSecs2 (total hours, minutes, seconds), but the pattern comes from
        /// language key STR_101611.
        /// </summary>
        public static string FormatSecs3(long secs, string def = "-")
        {
            if (secs < 0)
                return def;
            return string.Format(Global.GetLang("STR_101611"), secs / 3600, Global.FormatStr("00", secs % (60 * 60) / 60), Global.FormatStr("00", secs % 60));
        }

        /// <summary>
        /// Passes only total hours and minutes to STR_101612; seconds are dropped.
        /// </summary>
        public static string FormatSecs4(long secs, string def = "-")
        {
            if (secs < 0)
                return def;
            return string.Format(Global.GetLang("STR_101612"), secs / 3600, Global.FormatStr("00", secs % (60 * 60) / 60));
        }

        /// <summary>
        /// Passes minutes within the hour and seconds to STR_101613; whole hours are dropped.
        /// </summary>
        public static string FormatSecs5(long secs, string def = "-")
        {
            if (secs < 0)
                return def;
            return string.Format(Global.GetLang("STR_101613"), Global.FormatStr("00", secs % (60 * 60) / 60), Global.FormatStr("00", secs % 60));
        }

        /// <summary>
        /// Plain "HH:MM" with no localization: 3725 gives "01:02", and hour counts above 99 print
        /// more digits.
        /// </summary>
        public static string FormatSecs6(long secs, string def = "-")
        {
            if (secs < 0)
                return def;
            return string.Format("{0:D2}:{1:D2}", secs / 3600, secs % (60 * 60) / 60);
        }

        /// <summary>
        /// Shows hours only when at least one full hour exists: 3725 gives "1:02:05" and 125 gives
        /// "02:05". Unlike its neighbours, it has no negative check and no def parameter.
        /// </summary>
        public static string FormatHour_Minute(long secs)
        {
            string result = string.Empty;

            long total_sec = secs;
            var hour = total_sec / 3600;
            var minute = total_sec % 3600 / 60;
            var second = total_sec % 60;

            if (hour > 0)
            {
                result = String.Format("{0}:{1:D2}:{2:D2}", hour, minute, second);
            }
            else
            {
                result = String.Format("{0:D2}:{1:D2}", minute, second);
            }

            return result;
        }

        /// <summary>
        /// Chooses the coarsest unit present. 24 hours or more gives days, hours and minutes
        /// (seconds dropped), then hours-minutes-seconds, then minutes-seconds, then seconds alone,
        /// each through its own language key. Example 90061 gives days 1, hours 1, minutes "01" via
        /// STR_101614.
        /// </summary>
        public static string FormatDHMS(long secs, string def = "-")
        {
            string result = string.Empty;

            if (secs < 0)
                return def;

            long total_sec = secs;
            var hour = total_sec / 3600;
            var minute = total_sec % 3600 / 60;
            var second = total_sec % 60;

            if (hour >= 24)
            {
                result = string.Format(Global.GetLang("STR_101614"), hour / 24, hour % 24, Global.FormatStr("00", minute));
            }
            else if (hour > 0)
            {
                result = string.Format(Global.GetLang("STR_101611"), hour, Global.FormatStr("00", minute), Global.FormatStr("00", second));
            }
            else if (minute > 0)
            {
                result = string.Format(Global.GetLang("STR_101615"), minute, Global.FormatStr("00", second));
            }
            else
            {
                result = string.Format(Global.GetLang("STR_101616"), second);
            }

            return result;
        }

        /// <summary>
        /// Same tiers as FormatDHMS and the same day pattern, but below one day it uses numeric
        /// clock patterns: 125 becomes minute 2 and seconds "05" in "{0:00}:{1}".
        /// </summary>
        public static string FormatDHMS2(long secs, string def = "-")
        {
            string result = string.Empty;

            if (secs < 0)
                return def;

            long total_sec = secs;
            var hour = total_sec / 3600;
            var minute = total_sec % 3600 / 60;
            var second = total_sec % 60;

            if (hour >= 24)
            {
                result = string.Format(Global.GetLang("STR_101614"), hour / 24, hour % 24, Global.FormatStr("00", minute));
            }
            else if (hour > 0)
            {
                result = string.Format(Global.GetLang("{0:00}:{1}:{2}"), hour, Global.FormatStr("00", minute), Global.FormatStr("00", second));
            }
            else if (minute > 0)
            {
                result = string.Format(Global.GetLang("{0:00}:{1}"), minute, Global.FormatStr("00", second));
            }
            else
            {
                result = string.Format(Global.GetLang("{0:00}"), second);
            }

            return result;
        }

        /// <summary>
        /// Like FormatDHMS2 without the day tier, so hours keep growing: 90061 gives hour 25.
        /// </summary>
        public static string FormatDHMS3(long secs, string def = "-")
        {
            string result = string.Empty;

            if (secs < 0)
                return def;

            long total_sec = secs;
            var hour = total_sec / 3600;
            var minute = total_sec % 3600 / 60;
            var second = total_sec % 60;

            if (hour > 0)
            {
                result = string.Format(Global.GetLang("{0:00}:{1}:{2}"), hour, Global.FormatStr("00", minute), Global.FormatStr("00", second));
            }
            else if (minute > 0)
            {
                result = string.Format(Global.GetLang("{0:00}:{1}"), minute, Global.FormatStr("00", second));
            }
            else
            {
                result = string.Format(Global.GetLang("{0:00}"), second);
            }

            return result;
        }

        /// <summary>
        /// Two tiers only: below one hour, minutes and seconds are both shown even when minutes are
        /// zero (59 gives minute 0 and second 59), and D2 pads both.
        /// </summary>
        public static string FormatDHMS4(long secs, string def = "-")
        {
            string result = string.Empty;

            if (secs < 0)
                return def;

            long total_sec = secs;
            var hour = total_sec / 3600;
            var minute = total_sec % 3600 / 60;
            var second = total_sec % 60;

            if (hour > 0)
            {
                result = string.Format(Global.GetLang("{0:00}:{1:D2}:{2:D2}"), hour, minute, second);
            }
            else
            {
                result = string.Format(Global.GetLang("{0:00}:{1:D2}"), minute, second);
            }
            return result;
        }

        /// <summary>
        /// Whole days rounded up, with a minimum of 1, passed to STR_111027. Only whole hours
        /// count: 90000 seconds (25 h) gives 2, 24h59m gives 1 because the remainder of hours is 0,
        /// and anything under 24 hours, including 0, gives 1.
        /// </summary>
        public static string FormatDShort(long secs, string def = "-")
        {
            string result = string.Empty;

            if (secs < 0)
                return def;

            long total_sec = secs;
            var hour = total_sec / 3600;
            var minute = total_sec % 3600 / 60;
            var second = total_sec % 60;

            if (hour >= 24)
            {
                var remainder = hour % 24;
                var result_int = hour / 24;
                if (remainder > 0)
                {
                    result_int += 1;
                }
                result = string.Format(Global.GetLang("STR_111027"), result_int);
            }
            else
            {
                var result_int = 1;
                result = string.Format(Global.GetLang("STR_111027"), result_int);
            }

            return result;
        }

        /// <summary>
        /// Uses floor days, unlike FormatDShort's rounding up: 90000 seconds gives 1 day. Below a
        /// day it shows whole hours, then "mm:ss", then seconds alone.
        /// </summary>
        public static string FormatDHMSShort(long secs, string def = "-")
        {
            string result = string.Empty;

            if (secs < 0)
                return def;

            long total_sec = secs;
            var hour = total_sec / 3600;
            var minute = total_sec % 3600 / 60;
            var second = total_sec % 60;

            if (hour >= 24)
            {
                result = string.Format(Global.GetLang("STR_111027"), hour / 24);
            }
            else if (hour > 0)
            {
                result = string.Format(Global.GetLang("STR_111028"), hour);
            }
            else if (minute > 0)
            {
                result = string.Format(Global.GetLang("{0:00}:{1:D2}"), minute, second);
            }
            else
            {
                result = string.Format(Global.GetLang("{0:00}"), second);
            }

            return result;
        }

        /// <summary>
        /// Expects "start-end" with exactly two parts, so a date written with '-' (e.g.
        /// year-month-day) gives more parts and the method returns false. DateTime.Parse throws on
        /// text it cannot read, and a time-only part is taken as that time today.
        /// </summary>
        public static bool IsInActivityTime(string timeStr)
        {
            if (!string.IsNullOrEmpty(timeStr))
            {
                string[] times = timeStr.Split('-');
                if (times.Length == 2)
                {
                    DateTime startTime = DateTime.Parse(times[0]);
                    DateTime endTime = DateTime.Parse(times[1]);
                    DateTime curTime = Global.GetCorrectDateTime();
                    // Both comparisons are strict, so the exact start or end instant counts as
                    // outside the window.
                    if (curTime.CompareTo(startTime) > 0 && curTime.CompareTo(endTime) < 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the ID of the last entry whose Level is below level, and stops at the first
        /// entry that is not below. It therefore depends on the table enumerating in ascending
        /// Level order. Example with levels 1, 10, 20 and level 15: the level-10 entry's ID; with
        /// level 10 exactly, the level-1 entry's ID; if the first entry is not below level, or
        /// there are no entries, the result is -1.
        /// </summary>
        public static int GetCanGoMapOfMax(int level)
        {
            var data = FlatBufferVO<SettingMapVO>.Instance.GetData("");
            int mapId = -1;
            foreach (var item in data)
            {
                if (level > item.Value.Level)
                {
                    mapId = item.Value.ID;
                }
                else
                {
                    return mapId;
                }
            }
            return mapId;
        }

        /// <summary>
        /// Returns the first entry with a matching BagType, or a freshly built BagSystemVO when
        /// none matches, never null, so callers must not treat the default as a found entry.
        /// </summary>
        public static BagSystemVO GetBagSystemVoByType(int type)
        {
            foreach (var item in ConfigVO<BagSystemVO>.Instance.GetData())
            {
                var vo = item.Value;
                if (type == vo.BagType)
                    return vo;
            }
            return new BagSystemVO();
        }

        /// <summary>
        /// An unknown goodID gives the path ending in "-1"; otherwise IconCodeNew is appended to
        /// the icon folder path.
        /// </summary>
        public static string GetImageUrlByGoodID(int goodID)
        {
            var goodsVO = FlatBufferVO<GoodVO>.Instance.GetData(goodID);
            if (goodsVO == null)
            {
                return string.Format("/Game/UI/Icon/-1");
            }
            return string.Format("/Game/UI/Icon/{0}", goodsVO.IconCodeNew);
        }

        /// <summary>
        /// Reads hex "RRGGBB" or "RRGGBBAA" and starts from opaque black, which is returned
        /// unchanged for null, empty or strings shorter than 6 characters.
        /// </summary>
        public static ZalbeRia.Color32 ParseStringToColor(string attr)
        {
            ZalbeRia.Color32 colorTemp = new ZalbeRia.Color32(0, 0, 0, 0xFF);

            if (String.IsNullOrEmpty(attr) || attr.Length < 6)
            {
                return colorTemp;
            }

            //将万位 亿位转换为对应十六进制
            ParseHexToByte(attr, 0, ref colorTemp.r);
            // Each channel reads two characters starting at the given offset. Example "FF8000"
            // gives r 255, g 128 and b 0.
            ParseHexToByte(attr, 2, ref colorTemp.g);
            ParseHexToByte(attr, 4, ref colorTemp.b);
            // Alpha needs at least 8 characters, so with exactly 7 the seventh character is
            // ignored and alpha stays 0xFF.
            if (attr.Length > 7)
                ParseHexToByte(attr, 6, ref colorTemp.a);
            return colorTemp;
        }

        /// <summary>
        /// Turns two characters into one byte by comparing char codes: 97 and up is read as a
        /// lowercase hex letter, 65 and up as uppercase, anything else as a digit ('0' is 48).
        /// Example "F8": 70 - 65 + 10 = 15 and 8 give 15 * 16 + 8 = 248. Other characters are not
        /// rejected.
        /// </summary>
        private static void ParseHexToByte(string value, int start, ref byte b)
        {
            int leftNumber = value[start];
            if (leftNumber >= 97)
                leftNumber = leftNumber - 97 + 10;
            else if (leftNumber >= 65)
                leftNumber = leftNumber - 65 + 10;
            else
                leftNumber = leftNumber - 48;
            int rightNumber = value[start + 1];
            if (rightNumber >= 97)
                rightNumber = rightNumber - 97 + 10;
            else if (rightNumber >= 65)
                rightNumber = rightNumber - 65 + 10;
            else
                rightNumber = rightNumber - 48;
            b = (byte)((leftNumber << 4) + rightNumber);
        }

        //根据品质获取品质颜色值
        public static string GetColorByQuality(int quality)
        {
            // A quality missing from the table falls back to entry 0's FontColor.
            DropColorVO vo = ConfigVO<DropColorVO>.Instance.GetData(quality);
            if (vo == null)
                return ConfigVO<DropColorVO>.Instance.GetData(0).FontColor; // 如果quality 无效，就返回白
            return vo.FontColor;
        }

        //根据品质获取品质富文本颜色值，若是找不到，返回白字
        public static string GetRichTextColorByQuality(int quality)
        {
            // Same fallback to entry 0 as GetColorByQuality, but returns TextColor, the rich-text
            // form, instead of FontColor.
            DropColorVO vo = ConfigVO<DropColorVO>.Instance.GetData(quality);
            if (vo == null)
                return ConfigVO<DropColorVO>.Instance.GetData(0).TextColor; // 如果quality 无效，就返回白
            return vo.TextColor;
        }

        // 解析包含“:"的数组
        public static List<int> ParserTimeArrayString2(string str, char split ='|')
        {
            List<int> timeList = new List<int>();
            // str must be non-null. The guard needs at least 3 characters and a ':' after the
            // first position; otherwise the list is empty.
            if (str.Length >= 3 && str.IndexOf(':') > 0)
            {
                string[] cpArraySlip = str.Split(split);
                for (int i = 0; i < cpArraySlip.Length; i++)
                {
                    // Each "H:M" entry becomes seconds since midnight; entries without exactly one
                    // ':' are skipped, and Convert.ToInt32 throws on non-numeric parts. Example
                    // "18:30|08:00" gives 66600 and 28800.
                    string[] subTimeStr =  cpArraySlip[i].Split(':');
                    if(subTimeStr.Length == 2)
                    {
                        int subTimeHour = System.Convert.ToInt32(subTimeStr[0]);
                        int subTimeSecond =  System.Convert.ToInt32(subTimeStr[1]);
                        timeList.Add(subTimeHour * 3600 + subTimeSecond *60);
                    }
                }
            }
            // Sorting ascending is what GetNextRefreshTime relies on: the example above becomes
            // [28800, 66600].
            timeList.Sort((a,b)=>{return a -b;});
            return timeList;
        }

        /// <summary>
        /// BeginTime must be sorted ascending, as ParserTimeArrayString2 returns it. Walking down
        /// from the end, it returns the first time that lies after CurTime while the one before it
        /// is at or below CurTime. If none qualifies, it returns the first time, standing for the
        /// next day.
        /// </summary>
        public static long GetNextRefreshTime(List<int> BeginTime, long CurTime)
        {
            long nextRefreshTime = 0;
            // With [28800, 66600]: CurTime 30000 gives 66600, while 70000 (after the last) and
            // 1000 (before the first) both fall through to 28800. An empty list gives 0.
            for (int j = BeginTime.Count -1; j >= 0; --j)
            {
                if (j == 0)
                {
                    nextRefreshTime = BeginTime[j];
                    break;
                }
                else if (CurTime < BeginTime[j] && CurTime >= BeginTime[j-1])
                {
                    nextRefreshTime = BeginTime[j];
                    break;
                }
            }
            return nextRefreshTime;
        }

        /// <summary>
        /// Both values are seconds since midnight; a refresh earlier than now is taken to be
        /// tomorrow's. Example: refresh 28800 and current 70000 give 28800 + 86400 - 70000 = 45200.
        /// </summary>
        public static long GetRemainRefreshTime(long RefreshTime, long CurTime)
        {
            long remainTime = RefreshTime - CurTime;
            if (RefreshTime >= CurTime)
            {
                remainTime = RefreshTime - CurTime;
            }
            else   
            {   //跨天 1day = 24 * 3600
                remainTime = RefreshTime + 24 *3600 - CurTime;
            }
            return remainTime;
        }

        #region 货币相关的Helper函数

        public static int GetGoodIDByCurrencyType(MoneyTypes moneyType)
        {
            // Delegates the currency-to-goods mapping to CoinVO.
            return CoinVO.GetGoodsIdByMoneyType(moneyType);
        }

        public static bool IsExpType(MoneyTypes moneyType)
        {
            // Both the normal and the limit-ignoring experience types count as experience.
            return moneyType == MoneyTypes.Exp || moneyType == MoneyTypes.ExpIgnoreLimit;
        }

        #endregion

        // Get service name by task type
        public static string GetTaskServerName(TaskClasses classes)
        {
            // A null table gives an empty string; a table with no matching Type gives the
            // localized STR_101617 text instead.
            var dic =  FlatBufferVO<TaskTypeVO>.Instance.GetData("");
            if (dic == null)
                return "";
            foreach (var item in dic)
            {
              
                // Linear scan; the first entry whose Type equals the enum value wins.
                if (item.Value.Type == (int)classes)
                {
                    return item.Value.GetServiceName_Language();
                }
        
            }
            return Global.GetLang("STR_101617");
        }
        /// <summary>
        /// 返回多语言
        /// </summary>
        /// <param name="langKey">多国语ID</param>
        /// <param name="paras">多国语参数</param>
        /// <returns>根据地区显示的多国语文字</returns>
        public static string FormatString(string langKey, params object[] paras)
        {
            // Looks up the localized pattern first, so the placeholders filled by paras are the
            // ones in the translated text.
            return string.Format(Global.GetLang(langKey), paras);
        }

        /// <summary>
        /// Removes each "&lt;...&gt;" span, working from the leftmost '&lt;'. Example
        /// "&lt;color=red&gt;Hi&lt;/color&gt;!" gives "Hi!". A '&lt;' with no later '&gt;' stops
        /// the loop and leaves the rest as it is, so "a&lt;b" is unchanged. A lone '&gt;' is kept:
        /// "a &gt; b &lt;c&gt;" gives "a &gt; b ". origin must be non-null.
        /// </summary>
        public static string GetTextWithoutRich(string origin)
        {
            while (origin.IndexOf("<") >=0 )
            {
                int startIndex = origin.IndexOf("<");
                // The search for '>' starts at the '<', so an earlier stray '>' is never taken as
                // the closing bracket.
                int endIndex = origin.IndexOf(">", startIndex);
                if (endIndex >= 0)
                {
                    origin = origin.Remove(startIndex, endIndex - startIndex + 1);
                }
                else
                {
                    break;
                }
            }

            return origin;
        }

        /// <summary>
        /// Builds an anchor tag with id TMHyperlink that carries linkStr and a style attribute and
        /// wraps ShowStr. GetTextWithoutRich on the result would leave just ShowStr.
        /// </summary>
        public static string GetHyperlinkStr(string linkStr, string fontColor ,string ShowStr)
        {
            return string.Format("<a id=\"TMHyperlink\" HyperLinkStr=\"{0}\" style=\"{1}\">{2}</>",linkStr,fontColor,ShowStr);
        }
    }
}

/*
 * Connects the crystal event's client code to the hotfix SJHJModule, and most members forward a
 * call by name and unbox the result. Two parts keep state in this class. GetstartAddEnds parses
 * the double-reward windows from a special config parameter into a shared static list of
 * second-of-day ranges, built once while the list is empty. SaveFindRoad and GoFindRoad hold a
 * pending map target that is used once and then cleared, so SaveFindRoad must run before
 * GoFindRoad for any pathfinding to start.
 */
using AldaRix.GameFramework;
using AldaRix.Grid;
using System;
using System.Collections.Generic;
using AldaRix.GameCore;
using Framework.Hotfix;
using Server.Data;
using Server;
namespace AldaRix.GameLogic
{
    public class SJHJHotfixGameInterface
    {
        #region 水晶惊魂

        /// <summary>
        /// Each read makes a new hotfix call, and nothing is cached here.
        /// </summary>
        public static int CaiJi_Times
        {
            get { return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.SJHJModule", "CaiJi_TimesMethod"); }
        }

        /// <summary>
        /// This is the shared cache that GetstartAddEnds fills. Because it is public, code that
        /// empties it causes the next read of the getter to parse the config again.
        /// </summary>
        public static List<StartAddEnd> startAddEnds = new List<StartAddEnd>();
        public static List<StartAddEnd> GetstartAddEnds
        {
            get
            {
                // The config is parsed only while the list is empty. If the config gives no valid
                // window, the parse runs again on every access.
                if (startAddEnds == null || !(startAddEnds.Count > 0))
                {
                    string msg = UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.CrystalDoubleTime);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        // The expected format is windows separated by ';', each written
                        // 'HH:MM-HH:MM'. An empty segment, a segment without exactly one '-', or a
                        // side without exactly one ':' is skipped without a message.
                        string[] alltime = msg.Split(';');
                        for (int i = 0; i < alltime.Length; i++)
                        {

                            string all = alltime[i];
                            if (!string.IsNullOrEmpty(all))
                            {
                                string[] times = all.Split('-');
                                if (times.Length == 2)
                                {
                                    string starttimestring = times[0];
                                    string endttimestring = times[1];
                                    string[] starttimestring1 = starttimestring.Split(':');
                                    string[] endtimestring1 = endttimestring.Split(':');
                                    if (starttimestring1 != null && starttimestring1.Length == 2 && endtimestring1 != null && endtimestring1.Length == 2)
                                    {
                                        StartAddEnd start = new StartAddEnd();
                                        // This turns HH:MM into seconds from 00:00. For example,
                                        // '20:30' gives 20*3600 + 30*60 = 73800, and the end time
                                        // is converted the same way.
                                        start.istartTime = AldaRix.GameFramework.Global.SafeConvertToInt32(starttimestring1[0]) * 60 * 60 + AldaRix.GameFramework.Global.SafeConvertToInt32(starttimestring1[1]) * 60;
                                        start.iendTime = AldaRix.GameFramework.Global.SafeConvertToInt32(endtimestring1[0]) * 60 * 60 + AldaRix.GameFramework.Global.SafeConvertToInt32(endtimestring1[1]) * 60;
                                        startAddEnds.Add(start);
                                    }
                                }
                            }
                        }
                    }
                }
                return startAddEnds;
            }
        }

        /// <summary>
        /// The activity row is read by ID, and ActivityVO.GetShuiJingtDoubleTime works out the
        /// state. The weekday it reports is dropped.
        /// </summary>
        public static string GetNextDoubleTime(int activityID, out bool IsInDouble, out int DoubleEndTime)
        {
            ActivityVO activityvo = ConfigVO<ActivityVO>.Instance.GetData(activityID);
            bool IsInDouble1;
            int weekday;
            int DoubleEndTime1;
            string endday = activityvo.GetShuiJingtDoubleTime(out IsInDouble1, out weekday, out DoubleEndTime1);
            IsInDouble = IsInDouble1;
            DoubleEndTime = DoubleEndTime1;
            // Inside a double window the returned text is the DoubleBegin language string followed
            // by the day text. Outside a window it starts with DoubleEnd instead.
            if (IsInDouble1)
            {
                return Global.GetLang("DoubleBegin") + endday;
            }
            else
            {
                return Global.GetLang("DoubleEnd") + endday;
            }

        }
        /// <summary>
        /// 返回加倍时间总时间
        /// </summary>
        /// <param name="activityID"></param>
        /// <returns></returns>
        public static int GetTotleDoubleTime(int activityID = 2)
        {
            // The activity ID defaults to 2 and is passed unchanged as the only argument.
            return (int)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.SJHJModule", "GetTotleDoubleTime", new object[] { activityID });
        }

        public static bool GetIsTimesEnough()
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.SJHJModule", "GetIsTimesEnough");
        }
        public static void RequestCMD_SPR_CAIJI_LASTNUM(int InhuodongType = 0)
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.SJHJModule", "RequestCMD_SPR_CAIJI_LASTNUM", new object[] { InhuodongType });
           
        }

        public static void RequestCMD_SPR_QUERY_LEADER_SJHJ_BIRTH_INDEX()
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.SJHJModule", "RequestCMD_SPR_QUERY_LEADER_SJHJ_BIRTH_INDEX");
        }

        /// <summary>
        /// 水晶惊魂，获取本周稀有矿脉id列表;
        /// </summary>
        public static System.Collections.Generic.List<int> RareCrystalIDList
        {
            get
            {
                // The result is read with 'as', so any result that is not a List<int> comes back
                // as null rather than throwing.
                return HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.SJHJModule", "get_RareCrystalIDList") as System.Collections.Generic.List<int>;
            }
        }

        public static int GetLevelMapCode(int level)
        {
            return (int)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.SJHJModule", "GetLevelMapCode", new object[] { level });
        }

        /// <summary>
        /// This is the pending pathfinding target written by SaveFindRoad. Point.zero together with
        /// MapCode 0 means nothing is pending.
        /// </summary>
        public static AldaRix.Grid.Point pt = AldaRix.Grid.Point.zero;
        public static int MapCode = 0;
        public static void GoFindRoad()
        {
            // The walk starts only when a target is pending and the role is already on the saved
            // map. The attack-enemy extra action is passed along with it.
            if (pt != AldaRix.Grid.Point.zero && MapCode != 0 && AldaRix.GameFramework.Global.Data.roleData.MapCode == MapCode)
            {
                AldaRix.GameFramework.GameInstance.Game.GameScene.AutoFindRoad(MapCode, pt, null, ExtActionTypes.EXTACTION_ATTACKENEMY, 0, false);
            }
            // The target is cleared whether or not it was used, so each saved point is consumed by
            // the next call.
            pt = AldaRix.Grid.Point.zero;
            MapCode = 0;
        }
        public static void SaveFindRoad(Grid.Point mpt, int mMapCode)
        {
            pt = mpt;
            MapCode = mMapCode;
        }



        #endregion
    }

}

/*
 * Static helpers that drive NPC schedules and chatter from config tables. A path is an array of
 * event IDs, and each ID's numeric range marks it as a move or a stand event. Move events carry
 * [hour, minute] start times: GetTime turns these into seconds, and they are compared against
 * GetGameCurTime, which maps real time onto a 0-86399 game day lasting OneDayTime real seconds.
 * Chat bubbles and conversations are filtered by period, weather, era, school and time window, and
 * one-time conversations are recorded in role save data. InitData must run before GetGameCurTime,
 * because OneDayTime is its integer modulo divisor and stays 0 until then.
 */
using AldaRix.GameFramework;
using System.Collections.Generic;
using Server.Data;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class NpcBehiviorLogic : LogicModuleBase
    {
        public static bool IsFreeChat = false;
        public static int FreeChatID = -1;
        public static int LiYaID = -1;
        /// <summary>
        /// Real seconds in one game day, summed from config by GetGameOneDayTime; stays 0 until
        /// InitData runs.
        /// </summary>
        public static int OneDayTime;
        public static Vector3 LiYaPosition;

        public static void InitData()
        {
            // The day length is cached first, so any later GetGameCurTime call has a nonzero
            // divisor (GetGameOneDayTime falls back to 1).
            OneDayTime = NpcBehiviorLogic.GetGameOneDayTime();
            // Pressing the joystick clears the task target NPC; OnResetData removes this observer
            // again on return to login.
            UIEventCenter.Instance.RegisterObserver(EventType.RealJoyStickPressDown, OnCanelTagetEvent);
            Debug.LogWarning("NpcBehiviorLogic InitData | " + OneDayTime);
            // The entry is read as "id|x,z"; for example "1005|120,340" gives LiYaID 1005 and
            // LiYaPosition (120, 0, 340). With fewer than two '|' parts, both keep their defaults.
            var LiYaNpcPosData = UnifiedConfig.SpecialPara.GetStringData("LiYa_NpcName_Pos");
            var LiYaNpcPosArray = LiYaNpcPosData.Split('|');
            if (LiYaNpcPosArray.Length > 1)
            {
                LiYaID = int.Parse(LiYaNpcPosArray[0]);
                var pos = LiYaNpcPosArray[1].Split(',');
                // y is always 0; only the ground-plane x and z come from config.
                LiYaPosition = new Vector3(int.Parse(pos[0]), 0, int.Parse(pos[1]));
            }
        }

        public static void OnCanelTagetEvent(EventObject obj)
        {
            // -1 means no task target NPC.
            GameInstance.LocalData.TaskTargetNpcID = -1;
        }
        public override void OnResetData(BackLoginEvent backEvent)
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.RealJoyStickPressDown, OnCanelTagetEvent);
        }

        public static bool IsSynchNpc(int exID)
        {
            // An NPC with no info entry counts as not synchronised.
            var vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(exID);
            if (vo == null) return false;
            return vo.IsSynch;
        }

        public static int[] GetPath(int exID)
        {
            var vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(exID);
            // A missing info entry yields an empty path rather than null.
            if (vo == null) return new int[0];
            return vo.MovePath;
        }

        /// <summary>
        /// 移动事件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int[] GetMovePath(int[] path)
        {
            // Keeps only move-range IDs (10000-19999) in their original order, so {10001, 20001,
            // 10002} gives {10001, 10002}; null or empty input gives an empty array.
            if (path == null || path.Length == 0) return new int[0];
            List<int> movepath = new List<int>();
            for (var i = 0; i < path.Length; i++)
            {
                var npcState = NpcBehiviorLogic.GetNpcState(path[i]);
                if (npcState == NpcState.Move)
                {
                    movepath.Add(path[i]);
                }
            }
            return movepath.ToArray();
        }

        /// <summary>
        /// 停留事件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int[] GetStayPath(int[] path)
        {
            // Same filter as GetMovePath but for stand-range IDs (20000-29999), so {10001, 20001,
            // 10002} gives {20001}.
            if (path == null || path.Length == 0) return new int[0];
            List<int> movepath = new List<int>();
            for (var i = 0; i < path.Length; i++)
            {
                var npcState = NpcBehiviorLogic.GetNpcState(path[i]);
                if (npcState == NpcState.Stand)
                {
                    movepath.Add(path[i]);
                }
            }
            return movepath.ToArray();
        }

        /// <summary>
        /// 是否刷出
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsStart(int index, int[] path)
        {
            // A one-entry path is always shown, without consulting its start time.
            if (path.Length == 1) return true;
            // A missing move event config hides the entry.
            var vo = FlatBufferVO<MoveEventVO>.Instance.GetData(path[index]);
            if (vo == null) return false;
            var currTime = NpcBehiviorLogic.GetGameCurTime();
            var time = NpcBehiviorLogic.GetTime(vo.startTime);
            // The first two entries are visible only inside a window that runs from their own
            // start time to the start time of the entry two places later. For example, with index
            // 0 at [6,0] and index 2 at [8,0], the window is 21600..28800 seconds inclusive.
            if (index == 0 || index == 1)
            {
                var nextIndex = index + 2;
                if (nextIndex < path.Length)
                {
                    var nextTime = FlatBufferVO<MoveEventVO>.Instance.GetData(path[nextIndex]);
                    if (nextTime != null)
                    {
                        var nextStradTime = NpcBehiviorLogic.GetTime(nextTime.startTime);
                        if (currTime >= time && currTime <= nextStradTime)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    // With no entry two places later, the window has no end and the entry is not
                    // shown.
                    return false;
                }
            }
            else
            {
                // Later entries stay visible from their start time until the end of the game day.
                if (currTime >= time) return true;
            }
            return false;
        }

        public static int GetGameOneDayTime()
        {
            // Sums all configured durations, so [600, 300] gives a 900-second game day.
            var dayAndTime = UnifiedConfig.SpecialPara.GetIntArrData("DayAndNightDuration");
            if (dayAndTime == null || dayAndTime.Length == 0)
            {
                Debug.LogError("获取游戏中一天得时间失败！");
                // Returning 1 keeps the divisor in GetGameCurTime nonzero when the config is
                // missing.
                return 1;
            }
            var time = 0;
            foreach (var t in dayAndTime) time += t;
            return time;
        }


        /// <summary>
        /// 获取当前时间(换算成游戏中时间0-86399)
        /// </summary>
        /// <returns></returns>
        public static int GetGameCurTime()
        {
            // The value is divided by 1000, so it is taken as milliseconds; dayCurTime is the
            // seconds elapsed in the current 86400-second real day.
            var utc = Global.GetCorrectLocalTime();
            var dayCurTime = (int)((utc / 1000) % 86400);
            // Scales the position within the current game day to 0-86399. With OneDayTime 3600 and
            // dayCurTime 5400: 5400 % 3600 = 1800, and 1800 / 3600 = 0.5, giving 43200, which is
            // 12:00 on GetTime's scale.
            return (int)(dayCurTime % OneDayTime / (OneDayTime * 1f) * 86400);
        }

        /// <summary>
        /// Returns the path index just before the first move event whose start is still ahead. Take
        /// the path {10001 at [6,0], 20001, 10002 at [18,0], 20002}. At 12:00 the first future
        /// start is index 2, so 1 is returned. At 05:00 it is index 0, which wraps to the last
        /// index, 3.
        /// </summary>
        public static int GetRecentTimeIndex(int[] path)
        {
            // A one-entry path always maps to index 0.
            if (path.Length == 1) return 0;
            int time = NpcBehiviorLogic.GetGameCurTime();
            int endTime = 0;
            for (var i = 0; i < path.Length; i++)
            {
                var npcState = NpcBehiviorLogic.GetNpcState(path[i]);
                if (npcState == NpcState.Move)
                {
                    var vo = FlatBufferVO<MoveEventVO>.Instance.GetData(path[i]);
                    // One missing move config aborts the search with 0.
                    if (vo == null) return 0;
                    var startTime = NpcBehiviorLogic.GetTime(vo.startTime);
                    // endTime holds the index of the latest move entry seen, not a time.
                    endTime = i;
                    if (time < startTime)
                    {
                        if (i == 0) return path.Length - 1;
                        return i - 1;
                    }
                }
            }
            // When every start has passed and the last move event is the final path entry, 0 is
            // returned. Otherwise endTime - 1 is returned, which is 1 at 20:00 in the example
            // above.
            if (endTime == (path.Length - 1))
            {
                return 0;
            }
            return endTime - 1;
        }

        /// <summary>
        /// 获取离指定时间最近的下标
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int GetRecentTimeIndex2(int[] path)
        {
            if (path.Length == 1) return 0;
            int currTime = NpcBehiviorLogic.GetGameCurTime();
            int endTime = 0;
            // lastTime is never changed from 0, so the test below reduces to currTime <=
            // startTime. Unlike GetRecentTimeIndex, a start equal to the current time also counts
            // as still ahead.
            int lastTime = 0;
            for (var i = 0; i < path.Length; i++)
            {
                var npcState = NpcBehiviorLogic.GetNpcState(path[i]);
                if (npcState == NpcState.Move)
                {
                    var vo = FlatBufferVO<MoveEventVO>.Instance.GetData(path[i]);
                    if (vo == null) return 0;
                    var startTime = NpcBehiviorLogic.GetTime(vo.startTime);
                    endTime = i;
                    if (currTime >= lastTime && currTime <= startTime)
                    {
                        if (i == 0) return path.Length - 1;
                        return i - 1;
                    }
                }
            }
            if (endTime == (path.Length - 1))
            {
                return 0;
            }
            return endTime - 1;
        }

        public static int GetCurrEventIndex(int index, int[] path)
        {
            // Steps back one place with wrap-around: 0 gives the last index, and 3 gives 2.
            if (index == 0) return path.Length - 1;
            return index - 1;
        }

        /// <summary>
        /// Converts [hour, minute] to seconds since midnight, so [6, 30] gives 23400; null or empty
        /// gives 0, and entries past the second are ignored.
        /// </summary>
        public static int GetTime(int[] timeStr)
        {
            if (timeStr == null || timeStr.Length == 0)
            {
                return 0;
            }
            int time = 0;
            time += (timeStr[0]) * 60 * 60;
            time += (timeStr[1]) * 60;
            return time;
        }

        /// <summary>
        /// 得到第一个移动下标
        /// 寻路按照这个下标寻路
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int GetFirstMoveIndex(int[] path)
        {
            // Returns 0 both when there is no move event and when the first move event sits at
            // index 0.
            if (path == null || path.Length == 0) return 0;
            for (var i = 0; i < path.Length; i++)
            {
                var npcState = NpcBehiviorLogic.GetNpcState(path[i]);
                if (npcState == NpcState.Move)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns a path index, not an event ID: the nearest move entry strictly before index, or
        /// 0 when there is none or the path is empty.
        /// </summary>
        public static int GetLastMoveEventID(int index, int[] path)
        {
            if (path == null || path.Length == 0) return 0;
            for (var i = index - 1; i >= 0; i--)
            {
                var npcState = NpcBehiviorLogic.GetNpcState(path[i]);
                if (npcState == NpcState.Move)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// 获取事件配表获取Eventt表对应id的状态
        /// </summary>
        /// <param name="eventID"></param>
        /// <returns></returns>
        public static NpcState GetNpcState(int eventID)
        {
            // Event IDs are classified only by range: 10000-19999 is move, 20000-29999 is stand,
            // and anything else is None.
            if (eventID >= 10000 && eventID < 20000) return NpcState.Move;
            if (eventID >= 20000 && eventID < 30000) return NpcState.Stand;
            return NpcState.None;
        }

        /// <summary>
        /// 获取当前时间段
        /// </summary>
        /// <returns></returns>
        public static EnvPeriod GetCurPeriod()
        {
            // Both period and weather come from the environment setting of the last active weather
            // ID.
            var wd = EnvironmentMgr.LastActiveWeatherID;
            var vo = ConfigVO<EnvSettingVO>.Instance.GetData(wd);
            if (vo != null)
            {
                return vo.Period;
            }
            // Sunset is the fallback when that setting is missing.
            return EnvPeriod.Sunset;
        }

        /// <summary>
        /// 当前天气
        /// </summary>
        /// <returns></returns>
        public static EnvWeather GetCurWeather()
        {
            var wd = EnvironmentMgr.LastActiveWeatherID;
            var vo = ConfigVO<EnvSettingVO>.Instance.GetData(wd);
            if (vo != null)
            {
                return vo.WeatherID;
            }
            // Sunday is the fallback when that setting is missing.
            return EnvWeather.Sunday;
        }

        public static void GetChatContent(int chatID, ref string content, ref int showTime)
        {
            // A missing chat entry leaves the ref arguments untouched, so callers keep their own
            // defaults.
            var vo = ConfigVO<ChatVO>.Instance.GetData(chatID);
            if (vo != null)
            {
                content = vo.Content;
                showTime = vo.ShowTime;
            }
        }

        public static void GetChatContent(int chatID, ref string content, ref string voice, ref int showTime)
        {
            // Same lookup as the other overload, but also fills voice.
            var vo = ConfigVO<ChatVO>.Instance.GetData(chatID);
            if (vo != null)
            {
                content = vo.Content;
                showTime = vo.ShowTime;
                voice = vo.Voice;
            }
        }

        public static bool TryAddCurrentMessage(NPCInfoVO infoVO, string content)
        {
            // Only printable NPCs send their text to chat; the return value tells the caller
            // whether it was added.
            if (infoVO != null && infoVO.IsPrintable)
            {
                ChatModule.Instance.AddCurrentMessage(infoVO.ID, content, ChatRoleType.Npc);
                return true;
            }
            return false;
        }

        public static int GetChatRandom(int[] chats)
        {
            // Empty input gives 0, but when no chat passes the filter the result is -1.
            if (chats == null || chats.Length == 0) return 0;
            EnvPeriod curPeriod = NpcBehiviorLogic.GetCurPeriod();
            EnvWeather curWeather = NpcBehiviorLogic.GetCurWeather();
            int era = Global.Data.roleData.CurEpochLevel;
            int acadamy = Global.Data.roleData.SchoolID;

            // Chats passing all four filters are collected, and one of them is picked at random.
            List<int> condition = new List<int>();
            foreach (var item in chats)
            {
                bool result = CheckBubbleCondition(item, curPeriod, curWeather, era, acadamy);
                if (result)
                {
                    condition.Add(item);
                }
            }
            var index = Random.Range(0, condition.Count);
            if (condition.Count > 0) return condition[index];
            return -1;
        }

        /// <summary>
        /// 检查气泡是否满足条件
        /// </summary>
        /// <param name="chat"></param>
        /// <param name="period"></param>
        /// <param name="weather"></param>
        /// <param name="era"></param>
        /// <param name="schoolID"></param>
        /// <returns></returns>
        public static bool CheckBubbleCondition(int chat, EnvPeriod period, EnvWeather weather, int era, int schoolID)
        {
            ChatVO vo = ConfigVO<ChatVO>.Instance.GetData(chat);
            if (vo != null)
            {
                // All four lists must match. An empty condition list matches anything, since
                // Contains treats an empty array as a wildcard.
                return Contains(vo.Period, (int)period)
                    && Contains(vo.Weather, (int)weather)
                    && Contains(vo.Era, era)
                    && Contains(vo.School, schoolID);
            }
            // Unknown chat IDs never pass.
            return false;
        }

        /// <summary>
        /// 获取符合条件的对话
        /// </summary>
        /// <returns></returns>
        public static NpcBubbleConversionVO GteConversion(int npcExID, int[] convs, out int[] chats, out int[] talkers, out int interval)
        {
            int time = NpcBehiviorLogic.GetGameCurTime();
            // Conversations are tried in the given order, and the first one that qualifies wins.
            for (int i = 0; i < convs.Length; i++)
            {
                // The record is a comma-separated list of played conversation IDs, stored per NPC
                // under "NPC_" plus its ID; it is empty until one is played.
                string npcRecs = RoleSaveData.GetString("NPC_" + npcExID, "");
                int conv = convs[i];
                NpcBubbleConversionVO vo = ConfigVO<NpcBubbleConversionVO>.Instance.GetData(conv);
                if (vo != null)
                {
                    // 如果是一次性对话，并且已经播过了，就不继续播了
                    if (vo.ShowType == 0 && npcRecs.Contains(conv.ToString()))
                        continue;
                    int startTime = NpcBehiviorLogic.GetTime(vo.StratTime);
                    int endTime = NpcBehiviorLogic.GetTime(vo.EndTime);
                    // The time window is inclusive on both ends and uses the game clock; the
                    // current weather must also be listed, or the list must be empty.
                    if (time >= startTime && time <= endTime && NpcBehiviorLogic.Contains(vo.Weather, (int)NpcBehiviorLogic.GetCurWeather()))
                    {
                        chats = vo.Contents;
                        talkers = vo.Talker;
                        interval = vo.Interval;
                        // 如果是一次性对话，保存对话记录
                        if (vo.ShowType == 0)
                            RoleSaveData.SetString(string.Format("NPC_{0}", npcExID), string.Format("{0}{1},", npcRecs, conv));
                        // For a one-time conversation, its ID has just been appended to the
                        // record, so "3001," becomes "3001,3005,".
                        return vo;
                    }
                }
            }
            // With no match, the outs get empty arrays and 0 and null is returned, so the outs are
            // never left null.
            chats = new int[0];
            talkers = new int[0];
            interval = 0;
            return null;
        }

        public static bool Contains(int[] array, int i)
        {
            // An empty array means "no restriction" and matches any value.
            if (array.Length == 0) return true;
            foreach (var item in array)
            {
                if (item == i) return true;
            }
            return false;
        }

        public static bool Contains(int[] array, List<int> checkContains)
        {
            // An empty array matches. Otherwise, a null or empty list fails, and one shared
            // element is enough.
            if (array.Length == 0) return true;
            if (checkContains == null || checkContains.Count == 0) return false;
            for (int i = 0; i < checkContains.Count; i++)
            {
                for (int j = 0; j < array.Length; j++)
                {
                    if (array[j] == checkContains[i]) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取正在进行中的任务
        /// </summary>
        /// <returns></returns>
        public static List<int> GetDoingTask()
        {
            List<int> tasks = new List<int>();
            // A null task list gives an empty result.
            if (Global.Data.roleData.TaskDataList != null)
            {
                foreach (var item in Global.Data.roleData.TaskDataList)
                {
                    tasks.Add(item.TaskID);
                }
            }
            return tasks;
        }

        public static int GetMainDoingTask()
        {
            if (Global.Data.roleData.TaskDataList != null)
            {
                foreach (var item in Global.Data.roleData.TaskDataList)
                {
                    TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(item.TaskID);
                    // Returns the first task with TaskClass 0 in list order; 0 when none is found
                    // or the list is null.
                    if (vo != null && vo.TaskClass == 0)
                    {
                        return item.TaskID;
                    }
                }
            }
            return 0;
        }

        public static int GetOverTime(int eventID)
        {
            var vo = FlatBufferVO<MoveEventVO>.Instance.GetData(eventID);
            if (vo != null)
            {
                return vo.OverTime;
            }
            // 0 when the move event has no config.
            return 0;
        }
        
        /// <summary>
        /// 走出活动范围 随机取一条指定聊天
        /// </summary>
        public static int GetRandomChat(int eventID)
        {
            var vo = FlatBufferVO<MoveEventVO>.Instance.GetData(eventID);
            // -1 when the event has no config or no overChat entries.
            if (vo != null && vo.overChat.Length != 0)
            {
                return vo.overChat[Random.Range(0, vo.overChat.Length)];
            }
            return -1;
        }

        /// <summary>
        /// 设置欢迎动作
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static string GetWelcomeAct(NPCInfoVO info)
        {
            string act = "";
            int currSchool = Global.Data.roleData.SchoolID;
            int defaultIndex = -1;
            int actIndex = -1;
            // WelcomeCondition and WelcomeActs are read as parallel arrays: -1 marks the default
            // act, and any other value is a school ID. When several entries match, the last one
            // wins.
            for (int i = 0; i < info.WelcomeCondition.Length; i++)
            {
                if (info.WelcomeCondition[i] == -1)
                {
                    defaultIndex = i;
                }
                else if (info.WelcomeCondition[i] == currSchool)
                {
                    actIndex = i;
                }
            }
            // A school match beats the default; with neither, an empty string is returned. For
            // example, conditions {-1, 3} with school 3 pick WelcomeActs[1].
            if (actIndex >= 0)
            {
                act = info.WelcomeActs[actIndex];
            }
            else if (defaultIndex >= 0)
            {
                act = info.WelcomeActs[defaultIndex];
            }
            return act;
        }
    }
}

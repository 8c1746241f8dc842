/*
 * Describes the parallel lines of a map for a line-selection view, plus the change-line and
 * line-list requests. ParallelInfo groups the lines of one map code. Each ParallelData turns its
 * Saturation into a three-level State, from which IconPath, StateStr and StateStandStr derive an
 * image path and localised labels. ParallelName numbers non-PVP lines relative to the PVP line
 * count. The derived properties carry no ProtoMember tag, so only the six numbered fields cross
 * the wire and the rest is recomputed on every read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ProtoBuf;
using AldaRix.GameLogic;
using AldaRix.GameFramework;

namespace Server.Data
{
    [ProtoContract]
    public class ParallelInfo
    {
        [ProtoMember(1)]
        public int MapCode = 0;

        /// <summary>
        /// Null until filled; otherwise one entry per line of MapCode.
        /// </summary>
        [ProtoMember(2)]
        public List<ParallelData> ParallelDatas = null;
    }

    [ProtoContract]
    public class ParallelData
    {
        [ProtoMember(1)]
        public int MapInstID = 0;               // 线路编号

        [ProtoMember(2)]
        public int Saturation = 0;              // 饱和度

        [ProtoMember(3)]
        public bool bPVPTrunk = false;          // 当前是否PVP线

        [ProtoMember(4)]
        public int PlayerCnt = 0;               // 玩家数

        [ProtoMember(5)]
        public int factionCount = 0;               // 阵营数(0:不显示，1:中立显示，2:阵营显示)

        [ProtoMember(6)]
        public Int64 LastAssistTime = 0;             //助战时间

        /// <summary>
        /// Format string with a single placeholder that IconPath fills with an image name; as a
        /// const it is never serialized.
        /// </summary>
        private const string StateIconPath = "/Game/UI/Atlas/0_20/SelectServer/Frames/{0}";


        /// <summary>
        /// Saturation below 80 is Easy, 80 to 99 is Crowd, and 100 or more is Full, so 79 gives
        /// Easy, 80 and 99 give Crowd, and 100 gives Full; negative values also fall into Easy.
        /// </summary>
        public ParallState State
        {
            get
            {
                if(Saturation < 80)
                {
                    return ParallState.Easy;
                }
                else if(Saturation >= 80 && Saturation <= 99)
                {
                    return ParallState.Crowd;
                }
                else
                {
                    return ParallState.Full;
                }
            }
        }

        /// <summary>
        /// Each of the three states maps to its own image name; because State only returns these
        /// three, iconPath is always replaced and the empty default is never returned.
        /// </summary>
        public string IconPath
        {
            get
            {
                string iconPath = string.Empty;
                switch (State)
                {
                    case ParallState.Easy:
                        iconPath = string.Format(StateIconPath, "Fuwuqi_Changtong_png");
                        break;
                    case ParallState.Crowd:
                        iconPath = string.Format(StateIconPath, "Fuwuqi_Yongji_png");
                        break;
                    case ParallState.Full:
                        iconPath = string.Format(StateIconPath, "Fuwuqi_Baoman_png");
                        break;
                }
                return iconPath;
            }
        }

        /// <summary>
        /// A PVP line shows the text PVP; any other line shows MapInstID minus the PVP line count,
        /// so MapInstID 5 with a count of 2 shows 3. The result is inserted into the localised
        /// Parallel_1 format.
        /// </summary>
        public string ParallelName
        {
            get
            {
                string parallelID = bPVPTrunk ? "PVP" : (MapInstID - ParallelGameInterface.GetPVPParallelCount()).ToString();
                return string.Format(Global.GetLang("Parallel_1"), parallelID);
            }
        }

        /// <summary>
        /// Localised label for the current State; the default branch only completes the switch and
        /// is not reached for values State produces.
        /// </summary>
        public string StateStr
        {
            get
            {
                switch (State)
                {
                    case ParallState.Easy:
                        return Global.GetLang("STR_111100");
                    case ParallState.Crowd:
                        return Global.GetLang("STR_111101");
                    case ParallState.Full:
                        return Global.GetLang("STR_111102");
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Same three-way mapping as StateStr, but it reads a second set of language keys.
        /// </summary>
        public string StateStandStr
        {
            get
            {
                switch (State)
                {
                    case ParallState.Easy:
                        return Global.GetLang("STR_111387");
                    case ParallState.Crowd:
                        return Global.GetLang("STR_111388");
                    case ParallState.Full:
                        return Global.GetLang("STR_111389");
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Readable dump of the line: its id with a localised suffix, then Saturation, the enum
        /// name of State and its StateStr label.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(MapInstID).Append(Global.GetLang("STR_111103"));
            sb.Append("Saturation:").Append(Saturation).Append(",");
            sb.Append("State:").Append(State).Append(",");
            sb.Append("StateStr:").Append(StateStr);
            return sb.ToString();
        }
    }

    [ProtoContract]
    public class CSChangParallel /* tag 2031 */
    {
        [ProtoMember(1)]
        public Int64 roleID = 0;
        [ProtoMember(2)]
        public int mapCode = 0;
        [ProtoMember(3)]
        public int mapInstID = 0;
    }

    [ProtoContract]
    public class SCChangParallel /* tag 2031 */
    {
        [ProtoMember(1)]
        public int ErrorCode = 0;
        [ProtoMember(2)]
        public int EnterPVPLineTimes = 0;
    }

    [ProtoContract]
    public class CSParallelInfo /* tag 2033 */
    {
        [ProtoMember(1)]
        public Int64 roleID = 0;
        [ProtoMember(2)]
        public int mapCode = 0;
    }

    /// <summary>
    /// Plain constants that are never serialized: zero means success, and each failure has its own
    /// negative value from -1 to -6.
    /// </summary>
    public class ErrorCode_ChangParallel
    {                
        public const int Success = 0;

        /// <summary>
        /// 地图不存在
        /// </summary>
        public const int MapNoExist = (-1);

        /// <summary>
        /// 不是有效的MapCode
        /// </summary>
        public const int MapCodeValid = (-2);

        /// <summary>
        /// 换线时的线路和当前一样
        /// </summary>
        public const int MapInstIDSame = (-3);

        /// <summary>
        /// 没有这条线路或者是线路已满（新手村）
        /// </summary>
        public const int MapInstNoExist = (-4);

        /// <summary>
        /// 满人
        /// </summary>
        public const int IsMapFull = (-5);

        /// <summary>
        /// 地图是副本
        /// </summary>
        public const int MapIsFuben = (-6);
    }

}

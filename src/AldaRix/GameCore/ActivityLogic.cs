/*
 * Holds static tables of activity behaviour hooks, each mapping an int key to a delegate that
 * takes an ActivityVO. Callers look up the entry for a key and invoke it. The class has no logic
 * of its own and needs no instance. Every table starts as null and stays null until it is
 * assigned, so code that reads one must handle a null table as well as a missing key.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// Every member is static and starts as null, so the class works as a shared registry rather
    /// than an object. Calling TryGetValue or the indexer on a table that was never assigned throws
    /// a NullReferenceException. Indexing a key that is absent throws a KeyNotFoundException.
    /// </summary>
    public class ActivityLogic
    {
        /// <summary>
        /// 这些字段是在游戏逻辑模块（Game.cs）启动的时候进行初始化给值的。
        /// 业务扩展写法：可以写成lambda函数
        /// 注意：由于ActivityVO是多种活动公用的配置，因此在字段启动时给这个字段添加值不一定在自己使用这个配置前完成，为以防万一还是得自己先判空
        /// </summary>
        #region 业务扩展
        //转换活动配置填的时间为时间戳的函数，在ActivityModule.AddCheckPlayer等值的时候会自动调用这个函数
        public static System.Func<System.DateTime, long> ConvertTimeToSeationCheckTime = null;

        /// <summary>
        /// This table and the two below follow the same int-to-handler shape as the commented
        /// tables in this region. Their handlers return nothing, so any effect has to come through
        /// side effects such as changes to the ActivityVO they receive.
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, System.Action<ActivityVO>> parseSpecialOpenInfo = null;
        public static System.Collections.Generic.Dictionary<int, System.Action<ActivityVO>> SubMergeFinalCheckList = null;
        public static System.Collections.Generic.Dictionary<int, System.Action<ActivityVO>> SubFillCheckListBySpecial = null;
        //尝试将今日活动添加到检查列表的函数
        public static System.Collections.Generic.Dictionary<int, System.Action<ActivityVO>> TryFillTodayOpenCheckList = null;
        //尝试解析时间格式的函数
        public static System.Collections.Generic.Dictionary<int, System.Func<ActivityVO, bool>> TryParseOpenInfo = null;
        //当天是否是可进行活动的日子的函数
        public static System.Collections.Generic.Dictionary<int, System.Func<ActivityVO, System.DateTime, bool>> IsThisDayCanPlay = null;
        //CalculateActivityState的封装（计算活动状态的函数）
        public static System.Collections.Generic.Dictionary<int, System.Action<ActivityVO, bool>> CalculateNewState = null;
        //设置UI上的红点状态的函数
        public static System.Collections.Generic.Dictionary<int, System.Action<ActivityVO>> CalcuRedDotState = null;
        //进入活动的函数（不能进入情况下提示的逻辑；message中的值可以有有前端和后端确定，不能后端将key设置为前端无法识别的需要统一。）
        public static System.Collections.Generic.Dictionary<int, System.Action<ActivityVO>> RunEnterLogic = null;
        //尝试进入跨服活动的函数
        public static System.Collections.Generic.Dictionary<int, System.Action<ActivityVO>> RunKuafuLogic = null;
        //是否是限定条件达到的函数
        public static System.Collections.Generic.Dictionary<int, System.Func<ActivityVO, bool, bool>> IsConditionReached = null;
        //获取限定条件未达到的提示函数
        public static System.Collections.Generic.Dictionary<int, System.Func<ActivityVO, string>> GetConditionTipStr = null;
        //获取实际最大进入次数的函数
        public static System.Collections.Generic.Dictionary<int, System.Func<ActivityVO, bool, int>> GetCurDoNum = null;
        //获取进入活动前端本地记录的最大次数
        public static System.Collections.Generic.Dictionary<int, System.Func<ActivityVO, bool, int>> GetMaxDoNum = null;
        //获取最大剩余次数
        public static System.Collections.Generic.Dictionary<int, System.Func<ActivityVO, int>> GetCanMopUpNum = null;
        //获取进入限制下的剩余时间的函数
        public static System.Collections.Generic.Dictionary<int, System.Func<ActivityVO, int>> GetEnterRemainTime = null;
        //获取进入限制下的剩余时间的函数（时间格式拿到后进行封装组合）
        public static System.Collections.Generic.Dictionary<int, System.Func<ActivityVO, string, string>> GetEnterRemainTimeStr = null;
        //监测限定条件未达到理由的函数（以备扫荡前和进入前用）
        public static System.Collections.Generic.Dictionary<int, System.Func<ActivityVO, bool, bool>> IsCanMopUp = null;
        //获取下次开放时间的函数
        public static System.Collections.Generic.Dictionary<int, System.Func<ActivityVO, bool, string, string>> GetNextOpenTimeStr = null;
        //获取倒计时排序时间的函数
        public static System.Collections.Generic.Dictionary<int, System.Func<ActivityVO, int>> GetDingShiSortTime = null;
        //副本id
        public static System.Collections.Generic.Dictionary<int, System.Func<ActivityVO, int>> GetFuBenId = null;
        //最大扫荡次数
        public static System.Collections.Generic.Dictionary<int, System.Func<ActivityVO, int>> GetMaxMopUpNum = null;
        #endregion
    }
}

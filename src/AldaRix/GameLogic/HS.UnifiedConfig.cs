/*
 * Loads one XML table of UnifiedParamsVO rows from the GameRes_HK folder under the
 * streaming-assets path and re-indexes the rows by their Name. Typed getters serve the rows and
 * return 0, an empty string or an empty array when the name is absent. Init must run before any
 * getter, and Reload empties the index before running Init again. Each instance that runs Init
 * adds itself to a static list, so the static SwitchLangue reaches OnSwitchLangue on every row of
 * every loaded instance. GetDayStringOfWeek builds on GetStringData and MultiLangModule to pick
 * one entry from a '|'-separated list.
 */
using System.Text;
using System.Collections.Generic;
using System;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 统一参数配置管理
    /// </summary>
    public class UnifiedConfig
    {
        private Dictionary<string, object> mCachingConfigParams = new Dictionary<string, object>();

        /// <summary>
        /// Rows keyed by Name, filled by Init and read by every getter. When several rows share a
        /// Name, only the last one enumerated is kept.
        /// </summary>
        private Dictionary<string, UnifiedParamsVO> mNameConfigDatas = new Dictionary<string, UnifiedParamsVO>();

        /// <summary>
        /// Shared instance created when the type loads. It holds no rows until Init is called on
        /// it.
        /// </summary>
        public static UnifiedConfig SpecialPara = new UnifiedConfig();

        /// <summary>
        /// Instances that have run Init at least once, in registration order. SwitchLangue walks
        /// this list.
        /// </summary>
        public static List<UnifiedConfig> listAllUnifiedConfig = new List<UnifiedConfig>();

        public void Init(string filePath, string tag)
        {
            // For example, filePath "a.xml" gives streamingAssetsPath + "/GameRes_HK/a.xml".
            StringBuilder path = new StringBuilder(ZalbeRia.Application.streamingAssetsPath).Append("/GameRes_HK/").Append(filePath);

            #region 读取配置数据
            Dictionary<int, UnifiedParamsVO> ConfigDics = TableUtil.ParseXMLToVODict<UnifiedParamsVO>(path.ToString(), tag);
            // A null parse result leaves the current rows untouched, but the instance is still
            // registered below.
            if (ConfigDics != null)
            {
                Dictionary<int, UnifiedParamsVO>.Enumerator enumerator = ConfigDics.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    mNameConfigDatas[enumerator.Current.Value.Name] = enumerator.Current.Value;
                }
            }

            // The guard keeps Reload or a second Init from adding the same instance twice. A
            // duplicate would make SwitchLangue call OnSwitchLangue on its rows twice.
            if (!listAllUnifiedConfig.Contains(this))
            {
                listAllUnifiedConfig.Add(this);
            }
            #endregion
        }

        public void OnSwitchLangue()
        {
            Dictionary<string, UnifiedParamsVO>.Enumerator enumerator = mNameConfigDatas.GetEnumerator();
            while (enumerator.MoveNext())
            {
                enumerator.Current.Value.OnSwitchLangue();
            }
        }

        public static void SwitchLangue()
        {
            for (int i = 0; i < listAllUnifiedConfig.Count; i++)
            {
                listAllUnifiedConfig[i].OnSwitchLangue();
            }
        }

        public void Reload(string filePath, string tag)
        {
            // Init only adds or overwrites entries, so without this Clear, names removed from the
            // file would survive the reload.
            mNameConfigDatas.Clear();

            Init(filePath, tag);
        }

        /// <summary>
        /// 获取主提示
        /// </summary>
        /// <param name="key">指定的关键字</param>
        /// <returns>对应key的主提示</returns>
        public string GetTip1(string key)
        {
            UnifiedParamsVO vo = null;
            if (mNameConfigDatas.TryGetValue(key, out vo))
            {
                return vo.Tips1;
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取副提示
        /// </summary>
        /// <param name="key">指定的关键字</param>
        /// <returns>对应key的副提示</returns>
        public string GetTip2(string key)
        {
            UnifiedParamsVO vo = null;
            if (mNameConfigDatas.TryGetValue(key, out vo))
            {
                return vo.Tips2;
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取int类型的参数
        /// </summary>
        /// <param name="key">指定的关键字</param>
        /// <returns>对应key的参数</returns>
        public int GetIntData(string key)
        {
            UnifiedParamsVO vo = null;
            if (!mNameConfigDatas.TryGetValue(key, out vo))
                return 0;

            // This is an unboxing cast, so Para1 must hold a boxed int. Any other boxed type, such
            // as a float, throws InvalidCastException. A missing key returns 0 instead.
            return (int)vo.Para1;
        }

        /// <summary>
        /// 获取string类型的参数
        /// </summary>
        /// <param name="key">指定的关键字</param>
        /// <returns>对应key的参数</returns>
        public string GetStringData(string key)
        {
            UnifiedParamsVO vo = null;
            if (!mNameConfigDatas.TryGetValue(key, out vo))
                return "";

            // Gives null when Para1 is not a string, unlike the "" returned for a missing key.
            return vo.Para1 as string;
        }

        /// <summary>
        /// 获取数组类型的参数
        /// </summary>
        /// <param name="key">指定的关键字</param>
        /// <returns>对应key的参数</returns>
        public int[] GetIntArrData(string key)
        {
            UnifiedParamsVO vo = null;
            if (!mNameConfigDatas.TryGetValue(key, out vo))
                return new int[0];

            // A missing key yields an empty array, but a present row whose Para1 is not an int[]
            // yields null. The string[] and float[] getters below follow the same split.
            return vo.Para1 as int[];
        }

        /// <summary>
        /// 获取数组类型的参数
        /// </summary>
        /// <param name="key">指定的关键字</param>
        /// <returns>对应key的参数</returns>
        public string[] GetStringArrData(string key)
        {
            UnifiedParamsVO vo = null;
            if (!mNameConfigDatas.TryGetValue(key, out vo))
                return new string[0];

            return vo.Para1 as string[];
        }

        /// <summary>
        /// 获取数组类型的参数
        /// </summary>
        /// <param name="key">指定的关键字</param>
        /// <returns>对应key的参数</returns>
        public float[] GetFloatArrData(string key)
        {
            UnifiedParamsVO vo = null;
            if (!mNameConfigDatas.TryGetValue(key, out vo))
                return new float[0];

            return vo.Para1 as float[];
        }

        /// <summary>
        /// 获取float类型的参数
        /// </summary>
        /// <param name="key">指定的关键字</param>
        /// <returns>对应key的参数</returns>
        public float GetFloatData(string key)
        {
            UnifiedParamsVO vo = null;
            if (!mNameConfigDatas.TryGetValue(key, out vo))
                return 0f;

            // Same unboxing rule as GetIntData: Para1 must be a boxed float, and a missing key
            // returns 0f.
            return (float)vo.Para1;
        }

        /// <summary>
        /// 根据星期几获得对应的显示字符串
        /// </summary>
        public string GetDayStringOfWeek(int inDayOfWeek)
        {
            // The "WeekDisplay" value is passed through GetLangConfig and split on '|'. Only
            // indexes 1 to Length-1 are accepted, so element 0 is never returned. For example,
            // with 8 parts, days 1 to 7 map to parts 1 to 7, and 0 or 8 returns "".
            string[] weeks = MultiLangModule.GetLangConfig(GetStringData("WeekDisplay")).Split('|');
            if (weeks != null && inDayOfWeek >= 1 && inDayOfWeek < weeks.Length)
            {
                return weeks[inDayOfWeek];
            }
            return "";
        }
    }
}

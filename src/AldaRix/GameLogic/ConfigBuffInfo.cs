/*
 * Holds buff configuration in a static dictionary, keyed by the integer ID each record reports.
 * PreloadConfig fills it from the flat-buffer table, and Reload rebuilds it. The GetBuffInfo
 * overloads build the key as buff ID times 1000 plus level. When that level has no record they
 * fall back to level 1 of the same buff, and they return null only if neither exists. GetBuffName
 * separately maps control-state enum values to localized display text.
 */
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameFramework;
/// <summary>
/// BUff概念配置
/// </summary>
namespace AldaRix.GameLogic
{
    public static class ConfigBuffInfo
    {
        /// <summary>
        /// Keyed by each record's own GetID value, so the lookups below only find records whose ID
        /// has the form BuffID*1000+level.
        /// </summary>
        static Dictionary<int, BuffInfoVO> BuffInfoDict = new Dictionary<int, BuffInfoVO>();

        /// <summary>
        /// Must run on an empty dictionary, because Add throws on a key that is already present;
        /// that is why Reload clears first. Duplicate IDs inside the table throw the same way.
        /// </summary>
        public static void PreloadConfig()
        {
            FlatBufferVO<BuffInfoVO>.Instance.Init();
            var configList = FlatBufferVO<BuffInfoVO>.Instance.GetDataList();
            foreach (var config in configList)
            {
                BuffInfoDict.Add(config.GetID(),config);
            }
        }
        /// <summary>
        /// 从Buffdata获取
        /// </summary>
        /// <param name="buffData"></param>
        /// <returns></returns>
        public static BuffInfoVO GetBuffInfo(BuffData buffData)
        {
            if (buffData == null)
                return null;
            // Example: BuffID 12 at level 3 gives key 12003; if that key is absent, the next
            // lookup tries 12001.
            var id = buffData.BuffID * 1000 + buffData.BuffLevel;
            BuffInfoVO info;
            if (!BuffInfoDict.TryGetValue(id,out info))
            {
                // If level 1 is absent too, TryGetValue leaves info null, and null is what the
                // caller gets.
                BuffInfoDict.TryGetValue(buffData.BuffID * 1000 + 1, out info);
            }
            return info;
        }
        /// <summary>
        /// 没有data 设置默认等级是1
        /// </summary>
        /// <param name="buffID"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public static BuffInfoVO GetBuffInfo(int buffID,int level = 1)
        {
            // Same key rule as the BuffData overload, with level defaulting to 1, so a bare ID
            // reads key ID*1000+1.
            var id = buffID * 1000 + level;
            BuffInfoVO info;
            if (!BuffInfoDict.TryGetValue(id, out info))
            {
                BuffInfoDict.TryGetValue(buffID * 1000 + 1, out info);
            }
            return info;
        }

        public static void Reload()
        {
            BuffInfoDict.Clear();
            PreloadConfig();
        }
        /// <summary>
        /// 获取控制效果名称
        /// </summary>
        /// <param name="buffEnum"></param>
        /// <returns></returns>
        public static string GetBuffName(BuffStatusEnum buffEnum)
        {
            // XuanYun and XuanYun2 share one text. None, WuDi, Fighting, SafeRegion and any
            // unlisted value fall through to the empty string after the switch.
            switch (buffEnum)
            {
                case BuffStatusEnum.None:
                    break;
                case BuffStatusEnum.XuanYun:
                case BuffStatusEnum.XuanYun2:
                    return Global.GetLang("STR_101449");
                case BuffStatusEnum.DingShen:
                    return Global.GetLang("STR_101450");
                case BuffStatusEnum.JinYan:
                    return Global.GetLang("STR_101451");
                case BuffStatusEnum.MianShang:
                    return Global.GetLang("STR_101452");
                case BuffStatusEnum.JianSu:
                    return Global.GetLang("STR_101453");
                case BuffStatusEnum.YinShen:
                    return Global.GetLang("STR_101454");
                case BuffStatusEnum.JiDao:
                    return Global.GetLang("STR_101455");
                case BuffStatusEnum.JiTui:
                    return Global.GetLang("STR_101456");
                case BuffStatusEnum.JiFei:
                    return Global.GetLang("STR_101457");
                case BuffStatusEnum.BingDong:
                    return Global.GetLang("STR_101458");
                case BuffStatusEnum.QianYin:
                    return Global.GetLang("STR_101459");
                case BuffStatusEnum.WuDi:
                    break;
                case BuffStatusEnum.Fighting:
                    break;
                case BuffStatusEnum.SafeRegion:
                    break;
                default:
                    break;
            }
            return string.Empty;
        }
    }
}

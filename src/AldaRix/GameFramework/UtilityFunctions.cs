using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameCore;
using AldaRix.GameLogic;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// 通用工具函数
    /// </summary>
    public static class UtilityFunctions
    {
        public static bool IsNullOrEmpty<T>(this List<T> list)
        {
            return list == null || list.Count == 0;
        }

        public static bool IsNullOrEmpty<T>(this T[] array)
        {
            return array == null || array.Length == 0;
        }

        public static bool IsNullOrEmpty<K, V>(this Dictionary<K, V> dictionary)
        {
            return dictionary == null || dictionary.Count == 0;
        }

        public static List<int> ConvertStringToIntList(string str, string split = ",")
        {
            List<int> result = new List<int>();
            List<string> parts = ConvertStringToStringList(str, split);
            for (int i = 0; i < parts.Count; i++)
            {
                result.Add(ConvertExt.SafeConvertToInt32(parts[i]));
            }
            return result;
        }

        public static List<float> ConvertStringToFloatList(string str, string split)
        {
            List<float> result = new List<float>();
            List<string> parts = ConvertStringToStringList(str, split);
            for (int i = 0; i < parts.Count; i++)
            {
                result.Add(ConvertExt.SafeConvertToFloat(parts[i]));
            }
            return result;
        }

        public static List<string> ConvertStringToStringList(string str, string split)
        {
            List<string> result = new List<string>();
            if (!string.IsNullOrEmpty(str))
            {
                string[] parts = str.Split(new string[] { split }, StringSplitOptions.RemoveEmptyEntries);
                result.AddRange(parts);
            }
            return result;
        }

        private static readonly string[] ChineseDigits = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };

        /// <summary>
        /// 0-99 的中文数字, e.g. 12 -> 十二, 20 -> 二十; other numbers as digits.
        /// </summary>
        public static string GetPerChineseNum(int num)
        {
            if (num < 0 || num > 99)
            {
                return num.ToString();
            }
            if (num < 10)
            {
                return ChineseDigits[num];
            }
            int tens = num / 10;
            int ones = num % 10;
            return (tens > 1 ? ChineseDigits[tens] : "") + "十" + (ones > 0 ? ChineseDigits[ones] : "");
        }

        public static void LorvezaTestLog(string msg)
        {
            Debug.Log(msg);
        }
        /// <summary>
        /// Attribute lines for the UI from (attribute id, value) pairs, keyed by attribute id;
        /// percent values are shown times 100 to one decimal, flat values as whole numbers.
        /// nameSuffix is appended to each attribute name.
        /// </summary>
        public static Dictionary<int, AttributeDataForUIShow> GetAttributeDataForDic(List<KeyValuePair<int, float>> attributeList, string nameSuffix = "")
        {
            Dictionary<int, AttributeDataForUIShow> result = new Dictionary<int, AttributeDataForUIShow>();
            if (attributeList == null)
                return result;
            for (int i = 0; i < attributeList.Count; i++)
            {
                RoleTipVO tips = ConfigVO<RoleTipVO>.Instance.GetData(attributeList[i].Key);
                if (tips == null)
                    continue;
                AttributeDataForUIShow showData = new AttributeDataForUIShow();
                showData.AttributeId = attributeList[i].Key;
                showData.IsPercent = tips.IsPercent;
                showData.IsRange = false;
                showData.PrimitiveValue = attributeList[i].Value;
                showData.SingleValue = tips.IsPercent ? (float)Global.CalcuateDouble(attributeList[i].Value * 100, 1, false) : (int)attributeList[i].Value;
                showData.ShowAttributeName = tips.Name + nameSuffix;
                result[showData.AttributeId] = showData;
            }
            return result;
        }

        /// <summary>
        /// The leader's occupation (Occupation enum value), used as an index into per-occupation lists.
        /// </summary>
        public static int GetOccupationIndex()
        {
            return Global.Data.roleData.Occupation;
        }

        /// <summary>
        /// Applies the material of shaderID to every mesh of the object.
        /// </summary>
        public static void SetSpriteShader(GameObject obj, int shaderID)
        {
            if (obj == null)
                return;
            MeshComponent[] meshes = obj.GetComponents<MeshComponent>();
            for (int i = 0; meshes != null && i < meshes.Length; i++)
            {
                SkeletonUtil.SetMaterials(meshes[i], shaderID);
            }
        }

        /// <summary>
        /// Goods in the bag changed: the bag red dot is checked again.
        /// </summary>
        public static void OnUpdateCheckRedDotForGoods()
        {
            UIEventCenter.Instance.Execute(EventType.JuanXianRedDotDetection);
        }

        /// <summary>
        /// Money changed: the bag red dot is checked again.
        /// </summary>
        public static void CheckRedDotForCoins()
        {
            UIEventCenter.Instance.Execute(EventType.JuanXianRedDotDetection);
        }

        /// <summary>
        /// True when the bag holds a condition gift whose cost ("amount|id": money of type id when
        /// Type is 31, goods id when Type is 32) the player can pay.
        /// </summary>
        public static bool ConditionGiftsRedDot()
        {
            foreach (ConditionGiftsVO conditionCfg in ConfigVO<ConditionGiftsVO>.Instance.GetData().Values)
            {
                if (GoodsManager.GetGoodsDataByID(conditionCfg.ID) == null)
                    continue;
                string[] parts = conditionCfg.condition.Split('|');
                int needId = int.Parse(parts[1]);
                int needNum = int.Parse(parts[0]);
                if (conditionCfg.Type == 31 && Global.GetMoneyByType((MoneyTypes)needId) >= needNum)
                    return true;
                if (conditionCfg.Type == 32 && GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(needId, false) >= needNum)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// After the day rollover marked by the server's icon state message, the client's own red
        /// dots are checked again, once.
        /// </summary>
        public static void DetectionRedDotForRefeshIconState()
        {
            if (RedDotModule.NextCheckRefreshServerTime != 1)
                return;
            RedDotModule.NextCheckRefreshServerTime = 0;
            UIEventCenter.Instance.Execute(EventType.JuanXianRedDotDetection);
        }

        /// <summary>
        /// Red dots are checked again once on every map change.
        /// </summary>
        public static void DetectionOneTimeRedPointOnChangeMap()
        {
            UIEventCenter.Instance.Execute(EventType.JuanXianRedDotDetection);
        }

        /// <summary>
        /// Red dots are checked at the short interval only on normal maps.
        /// </summary>
        public static bool IsExcuteRedDotCheck()
        {
            return MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.Normal;
        }
    }
}

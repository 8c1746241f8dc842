using System;
using System.Collections;
using System.Collections.Generic;
using ZalbeRia;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// 通用工具函数
    /// </summary>
    public static class UtilityFunctions
    {
        public static bool IsNullOrEmpty(ICollection collection)
        {
            return collection == null || collection.Count == 0;
        }

        public static List<int> ConvertStringToIntList(string str, string split)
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
    }
}

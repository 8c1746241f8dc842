/*
 * Static helpers that build strings, format times, file sizes and money amounts, check indices,
 * parse delimited config text, merge lists and append log files. Property parsing is layered:
 * ParseStringToPropertyPairList splits '|' groups into key/value pairs through
 * ParseStringToPropertyPair. ParseStringToPropertyData turns those pairs into display rows through
 * TableUtil and RoleTipVO, and ParseStringToComparePropertyData compares two such row lists
 * position by position. arrKey is built once, when the class initializes, from Global.GetLang and
 * is read by GetTimeStrBySecEx.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using AldaRix.GameLogic;
using AldaRix.GameData;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix
{
	public static class TMTools
	{
		public static void Unimplemented()
		{
			Debug.LogError("unimplemented", true, false);
		}

        /// <summary>
        /// Four localized suffixes, indexed in the same order as the day, hour, minute and second
        /// values in GetTimeStrBySecEx.
        /// </summary>
        static string[] arrKey = new string[] { Global.GetLang ("STR_101239"), Global.GetLang ("STR_101240"), Global.GetLang ("STR_101241"), Global.GetLang ("STR_101242") };
        //获取字符串
		public static string GetString(params object[] args)
		{
			// Each argument is appended in order through Append(object), and a null argument adds
			// nothing.
			StringBuilder builder = new StringBuilder();
			for (int i = 0; i < args.Length; i++)
			{
				builder.Append(args[i]);
			}
			return builder.ToString();
		}

        //获取字符串
        public static string GetStringWithSplitStr(string splitStr, params object[] args)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < args.Length; i++)
            {
                builder.Append(args[i]);
                // The separator goes only between items: ("-", 1, 2, 3) gives "1-2-3".
                if (i < args.Length - 1)
                    builder.Append(splitStr);
            }
            return builder.ToString();
        }

        public static string GetTimeStrBySecEx(double sec)
        {
            int daySec = 24 * 3600;
            int hourSec = 3600;
            int minSec = 60;
            // Splits into days, hours, minutes and seconds; any fraction is dropped by the int
            // casts, e.g. 90061 becomes {1,1,1,1}.
            int[] arr = new int[] { (int)(sec / daySec), (int)((sec % daySec) / hourSec), (int)((sec % daySec) % hourSec / minSec), (int)((sec % daySec) % hourSec % minSec) };
            StringBuilder s = new StringBuilder();
            int tmp = 0;
            for (int i = 0; i < arr.Length; i++)
            {
                // tmp moves forward only while the units from the start are zero, so leading zero
                // units are skipped but later zeros are printed: 3605 gives "01"+hour,
                // "00"+minute, "05"+second suffix, and 0 gives an empty string.
                if (i == tmp && arr[i] == 0)
                {
                    tmp++;
                }
                else
                {
                    // Pads to two digits; a day count above 99 prints in full.
                    if (arr[i] < 10)
                        s.Append("0");
                    s.Append(arr[i]).Append(arrKey[i]);
                }
            }
            return s.ToString();
        }

        //检查数组索引是否越界
        public static bool CheckArrayBound<T>(this T[] itemArray, int index)
		{
			// True only for indices 0 through Length-1; a null or empty array always gives false.
			if (itemArray != null && index >= 0 && index <= itemArray.Length - 1)
			{
				return true;
			}
			return false;
		}

		//检查列表索引是否越界
		public static bool CheckListBound<T>(this List<T> itemList, int index)
		{
			if (itemList != null && index >= 0 && index <= itemList.Count - 1)
			{
				return true;
			}
			return false;
		}

		//判断数组中是否包含某一项
		public static bool IsArrayContainItem(object[] itemArray, object item)
		{
			if (itemArray != null && item != null)
			{
				int arrayLength = itemArray.Length;
				for (int i = 0; i < arrayLength; ++i)
				{
					// Both operands are object, so == compares references: two separately boxed
					// equal numbers, or equal strings that are different instances, don't match.
					if (itemArray[i] == item)
					{
						return true;
					}
				}
			}
			return false;
		}

		//判断字符串数组中是否包含某一项
		public static bool IsArrayContainString(string[] stringItemArray, string stringItem)
		{
			if (stringItemArray != null && stringItem != null)
			{
				int arrayLength = stringItemArray.Length;
				for (int i = 0; i < arrayLength; ++i)
				{
					// String == compares content, so equal text in different instances matches.
					if (stringItemArray[i] == stringItem)
					{
						return true;
					}
				}
			}
			return false;
		}

		//字符串转字符串数组
		public static string[] ParseStringArray(string text, char separator = ',')
		{
			if (!string.IsNullOrEmpty(text))
			{
				// Every token is replaced by what MultiLangModule.GetLangConfig returns for it;
				// null or empty text returns null rather than an empty array.
				string[] texts = text.Split(separator);
                string[] langs = new string[texts.Length];
                for(int i=0;i<texts.Length;i++)
                    langs[i] = MultiLangModule.GetLangConfig(texts[i]);
				return langs;
			}
			return null;
		}

		//字符串转浮点型数组
		public static float[] ParseStringToFloatArray(string text, char separator = ',')
		{
			float[] floatValues = null;
			if (!string.IsNullOrEmpty(text))
			{
				string[] splitStringValues = text.Split(separator);
				if (splitStringValues != null)
				{
					floatValues = new float[splitStringValues.Length];
					for (int i = 0; i < splitStringValues.Length; ++i)
					{
						// An empty piece becomes 0, e.g. "1,,3" gives {1,0,3}; float.Parse follows
						// the current culture and throws on non-numeric text.
						if (!string.IsNullOrEmpty(splitStringValues[i]))
						{
							floatValues[i] = float.Parse(splitStringValues[i]);
						}
						else
						{
							floatValues[i] = 0;
						}
					}
				}
			}
			return floatValues;
		}

		//字符串转数字数组
		public static int[] ParseStringToIntArray(string text, char separator = ',')
		{
			int[] intValues = null;
			if (!string.IsNullOrEmpty(text))
			{
				string[] splitStringValues = text.Split(separator);
				if (splitStringValues != null)
				{
					intValues = new int[splitStringValues.Length];
					for (int i = 0; i < splitStringValues.Length; ++i)
					{
						if (!string.IsNullOrEmpty(splitStringValues[i]))
						{
							// Same rules as the float version: empty pieces become 0, and
							// non-numeric or out-of-range text makes int.Parse throw.
							intValues[i] = int.Parse(splitStringValues[i]);
						}
						else
						{
							intValues[i] = 0;
						}
					}
				}
			}
			return intValues;
		}

        //字符串转数字数组
        public static long[] ParseStringToLongArray(string text, char separator = ',')
        {
            long[] intValues = null;
            if (!string.IsNullOrEmpty(text))
            {
                string[] splitStringValues = text.Split(separator);
                if (splitStringValues != null)
                {
                    intValues = new long[splitStringValues.Length];
                    for (int i = 0; i < splitStringValues.Length; ++i)
                    {
                        if (!string.IsNullOrEmpty(splitStringValues[i]))
                        {
                            // Same as the int version but with long range.
                            intValues[i] = long.Parse(splitStringValues[i]);
                        }
                        else
                        {
                            intValues[i] = 0;
                        }
                    }
                }
            }
            return intValues;
        }

        //字符串转属性比较
        public static List<PropertyCompareData> ParseStringToComparePropertyData(string value1, string value2)
        {
            List<PropertyNormalData> list1 = ParseStringToPropertyData(value1);
            List<PropertyNormalData> list2 = ParseStringToPropertyData(value2);
            List<PropertyCompareData> compareList = new List<PropertyCompareData>();
            // The loop runs over list1 and reads list2 at the same index, so value2 must list at
            // least as many properties in the same order, and both strings must parse to non-empty
            // lists, since an empty parse returns null.
            for (int i = 0, max = list1.Count; i < max; i++)
            {
                PropertyCompareData data = new PropertyCompareData();
                PropertyNormalData normalData1 = list1[i];
                PropertyNormalData normalData2 = list2[i];
                data.Name = normalData1.Name;
                data.Value = normalData1.Value;
                string compareValue = "";
                if (RoleTipVO.IsInt(normalData1.OriginalKey))
                {
                    // The difference is value2 minus value1, e.g. 10 then 15 gives "5"; the name
                    // and key come only from list1.
                    compareValue = (normalData2.OriginalValue - normalData1.OriginalValue).ToString();
                }
                else
                {
                    compareValue = RoleTipVO.GetShowValue(normalData1.OriginalKey, (float)(normalData2.OriginalValue - normalData1.OriginalValue));
                }
                data.CompareValue = compareValue;
                compareList.Add(data);
            }
            return compareList;
        }

        //字符串转属性
        public static List<PropertyNormalData> ParseStringToPropertyData(string content)
        {
            List<KeyValuePair<int, float>> keyPairValues = ParseStringToPropertyPairList(content);
            // No pairs gives null here, not an empty list.
            if (keyPairValues == null || keyPairValues.Count <= 0)
            {
                return null;
            }
            List<PropertyNormalData> normalDataList = new List<PropertyNormalData>();
            for (int i = 0; i < keyPairValues.Count; i++)
            {
                KeyValuePair<int, float> pair = keyPairValues[i];
                PropertyNormalData normalData = new PropertyNormalData();
                string name = TableUtil.ParseAttributeName(pair.Key);
                string value = string.Empty;
                // Keys that RoleTipVO.IsInt accepts show the raw float's ToString; all other keys
                // are formatted by RoleTipVO.GetShowValue.
                if (RoleTipVO.IsInt(pair.Key))
                {
                    value = pair.Value.ToString();
                }
                else
                {
                    value = RoleTipVO.GetShowValue(pair.Key, pair.Value);
                }
                normalData.Name = name;
                normalData.Value = value;
                normalData.OriginalKey = pair.Key;
                normalData.OriginalValue = pair.Value;
                normalDataList.Add(normalData);
            }
            return normalDataList;
        }

        //字符串转属性列表
        public static List<KeyValuePair<int, float>> ParseStringToPropertyPairList(string value, char separator = '|')
        {
            List<KeyValuePair<int, float>> keyPairList = new List<KeyValuePair<int, float>>();
            if (!string.IsNullOrEmpty(value))
            {
                // Splits groups on '|' and each group on ',': "1,20|3,0.5" gives (1,20),(3,0.5); a
                // malformed group is still added as (0,0).
                if (value.Contains("|"))
                {
                    string[] tmp = value.Split('|');
                    for (int i = 0; i < tmp.Length; i++)
                    {
                        KeyValuePair<int, float> keyPair = ParseStringToPropertyPair(tmp[i], ',');
                        keyPairList.Add(keyPair);
                    }
                }
                else
                {
                    keyPairList.Add(ParseStringToPropertyPair(value, ','));
                }
            }
            return keyPairList;
        }

        //字符串转属性对
        public static KeyValuePair<int, float> ParseStringToPropertyPair(string text, char separator = ',')
        {
            if (!string.IsNullOrEmpty(text))
            {
                string[] splitValues = text.Split(separator);
                // Exactly two parts are required, otherwise (0,0) is returned; non-numeric parts
                // make int.Parse or float.Parse throw.
                if (splitValues != null && splitValues.Length == 2)
                {
                    int pro = int.Parse(splitValues[0]);
                    float value = float.Parse(splitValues[1]);
                    KeyValuePair<int, float> propertyPair = new KeyValuePair<int, float>(pro, value);
                    return propertyPair;
                }
            }
            return new KeyValuePair<int, float>(0, 0);
        }

        /// <summary>
        /// 合并两个列表
        /// </summary>
        public static void MergeList<T>(List<T> sourceDataList, List<T> addDataList, bool unique = true)
        {
            if (sourceDataList != null && addDataList != null)
            {
                //带唯一性的插入
                if (unique)
                {
                    for (int i = 0; i < addDataList.Count; i++)
                    {
                        // Items added earlier are already in the source, so duplicates inside
                        // addDataList are also dropped; Contains uses T's default equality and
                        // scans the list for every item.
                        if (!sourceDataList.Contains(addDataList[i]))
                        {
                            sourceDataList.Add(addDataList[i]);
                        }
                    }
                }
                //粗暴的直接插入
                else
                {
                    sourceDataList.AddRange(addDataList);
                }
            }
        }

        //计算控件某个边角的坐标
        public static float CalculateWidgetBorderPosition(Widget widget, Vector2 widgetAbsolutePosition, int type)
        {
            float result = 0;
            if (widget != null)
            {
                // 0 and 1 give the lower and upper x edge, 2 and 3 the lower and upper y edge, and
                // any other type returns 0; e.g. x 100, width 50, alignment 0.5 gives 75 and 125.
                if (type == 0)
                {
                    result = widgetAbsolutePosition.x - widget.slotSize.x * widget.Alignment.x;
                }
                else if (type == 1)
                {
                    result = widgetAbsolutePosition.x + widget.slotSize.x * (1f - widget.Alignment.x);
                }
                else if (type == 2)
                {
                    result = widgetAbsolutePosition.y - widget.slotSize.y * widget.Alignment.y;
                }
                else if (type == 3)
                {
                    result = widgetAbsolutePosition.y + widget.slotSize.y * (1f - widget.Alignment.y);
                }
            }
            return result;
        }

        //分离字符转换数组
        /// <summary>
        /// Converts a chain of numbers to an array.
        /// </summary>
        /// <returns>The array.</returns>
        /// <param name="str">带分割符的数字列表.</param>
        public static int[] StringToIntArray(string str, char ch = ',')
        {
            int[] items = new int[0];
            if (!string.IsNullOrEmpty(str))
            {
                string[] values = str.Split(ch);
                if (values != null)
                {
                    items = new int[values.Length];
                    for (int i = 0; i < values.Length; ++i)
                    {
                        // Each piece goes through ConvertExt.SafeConvertToInt32 instead of
                        // int.Parse; empty input gives an empty array, not null.
                        items[i] = ConvertExt.SafeConvertToInt32(values[i]);
                    }
                }
            }
            return items;
        }

        //分离字符转换成List
        /// <summary>
        /// Converts a chain of numbers to a list.
        /// </summary>
        /// <returns>The list.</returns>
        /// <param name="str">带分割符的数字列表.</param>
        public static List<int> StringToIntList(string str, char ch = ',')
        {
            List<int> list = new List<int>();
            list.AddRange(TMTools.StringToIntArray(str, ch));
            return list;
        }

        public static void WriteLogToFile(string strType, string strLog)
        {
            // The BugLog folder is created on first use, and each call appends one timestamped
            // line to <strType>.log.
            string strFolderName = ZalbeRia.Application.persistentDataPath + "/BugLog/";
            if (!Directory.Exists(strFolderName))
            {
                Directory.CreateDirectory(strFolderName);
            }
            string strFileName = strFolderName + strType + ".log";
            File.AppendAllText(strFileName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + strLog + Environment.NewLine);
        }
        //获取文件尺寸文本
        public static string GetSizeText(ulong size)
        {
            if (size < 1024)
                return size + "B";

            // Each >>10 divides by 1024: 1536 gives "1.5K"; 5242880 shifts once to 5120 and gives
            // "5.0M"; anything above that, however large, stays in G.
            if ((size >> 10) < 1024)
                return string.Format("{0:N1}K", size / 1024D);

            size >>= 10;
            if ((size >> 10) < 1024)
                return string.Format("{0:N1}M", size / 1024D);

            size >>= 10;
            return string.Format("{0:N2}G", size / 1024D);
        }

        /// <summary>
        /// 将字典转为字符串
        /// </summary>
        /// <param name="inSeparator1">分隔符1,用于K,V之间的分隔符</param>
        /// <param name="inSeparator2">分隔符2,用于[K,V]与[K,V]之间的分隔符</param>
        public static string DicToStr(Dictionary<int, long> inDic, char inSeparator1 = ',', char inSeparator2 = '|')
        {
            string result = "";

            if (inDic == null)
                return result;

            // Separator2 goes after every pair except the last: {1:100, 2:200} gives
            // "1,100|2,200", in the dictionary's enumeration order.
            int maxCount = inDic.Count - 1;
            int index = 0;
            foreach (var item in inDic)
            {
                result = result + item.Key;
                result += inSeparator1.ToString();
                result = result + item.Value;
                if (index < maxCount)
                {
                    result += inSeparator2.ToString();
                }
                index++;
            }

            return result;
        }

        /// <summary>
        /// 根据字符串构造字典
        /// </summary>
        public static Dictionary<int, long> StrToDic_int_long(string inStr, char inSeparator1 = ',', char inSeparator2 = '|')
        {
            Dictionary<int, long> dic = new Dictionary<int, long>();

            if (string.IsNullOrEmpty(inStr))
                return dic;

            string[] tmpArray = inStr.Split(inSeparator2);
            if (tmpArray == null || tmpArray.Length == 0)
            {
                return dic;
            }
            for (int i = 0; i < tmpArray.Length; i++)
            {
                string[] pairParts = tmpArray[i].Split(inSeparator1);
                // Entries with fewer than two parts are skipped and extra parts are ignored; when
                // a key repeats, the later value wins.
                if (pairParts == null || pairParts.Length < 2)
                {
                    continue;
                }
                int key = pairParts[0].SafeToInt32(0);
                long value = pairParts[1].SafeToInt64(0);
                if (dic.ContainsKey(key))
                {
                    dic[key] = value;
                }
                else
                {
                    dic.Add(key, value);
                }
            }

            return dic;
        }

        /// <summary>
        /// 根据格式为08:00,解析成秒
        /// </summary>
        public static int GetTimeSecByStr_1(string inStr, char inSeparator = ':')
        {
            // Null input or input without the separator gives -1; "08:30" gives 8*3600 + 30*60 =
            // 30600, and any seconds part is ignored.
            int retNum = -1;
            if (inStr == null)
                return retNum;

            string[] timeParts = inStr.Split(inSeparator);
            if (timeParts == null || timeParts.Length < 2)
            {
                return retNum;
            }
            retNum = timeParts[0].SafeToInt32(0) * 3600 + timeParts[1].SafeToInt32(0) * 60;

            return retNum;
        }

        /// <summary>
        /// 获取时间列表
        /// </summary>
        /// <param name="inSeparator1">分隔符1,用于起止时间之间的分隔符</param>
        /// <param name="inSeparator2">分隔符2,用于条件与条件之间的分隔符</param>
        public static List<int> GetTimeSecListByStr(string inStr, char inSeparator1 = ',', char inSeparator2 = '|')
        {
            List<int> list = new List<int>();

            if (inStr == null)
                return list;

            string[] tmpArray = inStr.Split(inSeparator2);
            if (tmpArray == null)
            {
                return list;
            }
            for (int i = 0; i < tmpArray.Length; i++)
            {
                string[] startEndTimes = tmpArray[i].Split(inSeparator1);
                // Only entries that split into exactly two times are kept, and both are appended,
                // so the list is flat: "08:00,10:00" gives [28800, 36000], and a time without ':'
                // adds -1.
                if (startEndTimes == null || startEndTimes.Length != 2)
                {
                    continue;
                }

                for (int j = 0; j < startEndTimes.Length; j++)
                {
                    list.Add(TMTools.GetTimeSecByStr_1(startEndTimes[j]));
                }
            }

            return list;
        }

        public static string GetMoneyNumText(long inMoneyNum)
        {
            // Up to 100000 the number prints as is; above that it shows ten-thousands with one
            // truncated decimal plus the localized unit, e.g. 123456 gives "12.3" and 1200500
            // gives "120".
            if (inMoneyNum <= 100000)
                return inMoneyNum.ToString();

            long tenThousands = inMoneyNum / 10000;
            int tenthDigit = (int)(inMoneyNum - tenThousands * 10000) / 1000;
            if (tenthDigit == 0)
            {
                return string.Format("{0} {1}", tenThousands, Global.GetLang("STR_102041"));
            }
            else
                return string.Format("{0}.{1} {2}", tenThousands, tenthDigit, Global.GetLang("STR_102041"));
        }
    }
}

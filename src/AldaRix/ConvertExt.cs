/*
 * Turns config and user text into numbers, arrays and grid points, and never throws on bad input.
 * Each scalar parser returns the value when the trimmed text parses and the caller's default
 * otherwise. The array and point helpers split the text and send each piece through those parsers,
 * so a bad piece becomes 0 and does not abort the rest. Integer and date parsing follow the
 * current culture, while float and double parsing always use the invariant culture.
 */
using System;
using System.Collections.Generic;
using AldaRix.Grid;

namespace AldaRix
{
    /// <summary>
    /// 安全转换: string conversions that give a default instead of throwing on bad text.
    /// </summary>
    public static class ConvertExt
    {
        public static int SafeConvertToInt32(this string str, int defValue = 0)
        {
            int value;
            // Null or empty text never reaches TryParse. Surrounding whitespace is trimmed, so "
            // 42 " gives 42. Overflow such as "3000000000" fails TryParse and returns defValue.
            return !string.IsNullOrEmpty(str) && int.TryParse(str.Trim(), out value) ? value : defValue;
        }

        public static uint SafeConvertToUInt32(this string str, uint defValue = 0)
        {
            uint value;
            // A leading minus sign fails to parse for uint, so "-1" returns defValue and does not
            // wrap around.
            return !string.IsNullOrEmpty(str) && uint.TryParse(str.Trim(), out value) ? value : defValue;
        }

        public static long SafeConvertToInt64(this string str, long defValue = 0)
        {
            long value;
            return !string.IsNullOrEmpty(str) && long.TryParse(str.Trim(), out value) ? value : defValue;
        }

        public static float SafeConvertToFloat(this string str, float defValue = 0f)
        {
            float value;
            // The invariant culture makes "1.5" parse as 1.5 on every device, whatever the
            // locale's decimal separator. NumberStyles.Float also accepts exponent forms such as
            // "2e3" (2000).
            return !string.IsNullOrEmpty(str) && float.TryParse(str.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : defValue;
        }

        public static double SafeConvertToDouble(this string str, double defValue = 0)
        {
            double value;
            // Same rules as SafeConvertToFloat, but with double precision.
            return !string.IsNullOrEmpty(str) && double.TryParse(str.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : defValue;
        }

        public static string SafeConvertToString(this int value)
        {
            return value.ToString();
        }

        /// <summary>
        /// A date-time text as milliseconds (DateTime ticks / 10000); 0 when it does not parse.
        /// </summary>
        public static long SafeConvertToTicks(this string str)
        {
            DateTime dt;
            // DateTime ticks are 100 ns each, so dividing by 10000 gives whole milliseconds since
            // DateTime.MinValue; one second later in the text adds 1000. The text is parsed with
            // the current culture.
            return !string.IsNullOrEmpty(str) && DateTime.TryParse(str.Trim(), out dt) ? dt.Ticks / 10000 : 0;
        }

        public static int[] String2IntArray(this string str, char split = ',')
        {
            // Null or empty input gives an empty array, never null.
            if (string.IsNullOrEmpty(str))
            {
                return new int[0];
            }
            // The result has one slot per split piece, so "1,,x,4" gives [1, 0, 0, 4]; empty and
            // unparsable pieces keep their position as 0.
            string[] parts = str.Split(split);
            int[] result = new int[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                result[i] = SafeConvertToInt32(parts[i]);
            }
            return result;
        }

        public static float[] StringArray2FloatArray(string[] parts)
        {
            // A null input gives an empty array; a null or bad element becomes 0f through
            // SafeConvertToFloat.
            if (parts == null)
            {
                return new float[0];
            }
            float[] result = new float[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                result[i] = SafeConvertToFloat(parts[i]);
            }
            return result;
        }

        /// <summary>
        /// "x,y|x,y|..." to points; parts without two values are skipped.
        /// </summary>
        public static Point[] StrToPointArray2(string str)
        {
            List<Point> points = new List<Point>();
            if (!string.IsNullOrEmpty(str))
            {
                string[] items = str.Split('|');
                for (int i = 0; i < items.Length; i++)
                {
                    string[] xy = items[i].Split(',');
                    // Only pieces with exactly two comma parts become points, so "1,2|3|4,5,6|7,8"
                    // gives (1,2) and (7,8). A pair with non-numeric text is still added, with 0
                    // in place of the bad value.
                    if (xy.Length == 2)
                    {
                        points.Add(new Point(SafeConvertToInt32(xy[0]), SafeConvertToInt32(xy[1])));
                    }
                }
            }
            return points.ToArray();
        }
    }
}

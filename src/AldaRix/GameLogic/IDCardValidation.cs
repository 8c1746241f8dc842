/*
 * Checks the format of 15- and 18-digit ID numbers and derives adulthood from the birth date they
 * contain. CheckIDCard picks the check by length. Both checks require numeric content, a leading
 * two-digit code from a fixed list and a parseable birth date; the 18-digit form also verifies its
 * last character as a weighted checksum. IsAdult reads the same birth digits and compares them
 * with the local current date.
 */
using System;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    public class IDCardValidation
    {

        /// <summary>
        /// 身份证检测
        /// </summary>
        /// <param name="idNumber"></param>
        /// <returns></returns>
        public static bool CheckIDCard(string idNumber)
        {
            // Any length other than 18 or 15 fails. A null argument throws when Length is read.
            if (idNumber.Length == 18)
            {
                bool check = CheckIDCard18(idNumber);
                return check;
            }
            else if (idNumber.Length == 15)
            {
                bool check = CheckIDCard15(idNumber);
                return check;

            }
            else
            {
                return false;
            }
        }

        public static bool CheckIDCard18(string idNumber)
        {
            long n = 0;
            // The first 17 characters must parse as a number of at least 10^16, which rules out a
            // leading zero or a sign. The whole string, with x or X turned into 0, must also
            // parse, so only the last character may be x.
            if (long.TryParse(idNumber.Remove(17), out n) == false || n < Math.Pow(10, 16) || long.TryParse(idNumber.Replace('x', '0').Replace('X', '0'), out n) == false)
            {
                return false;//数字验证
            }
            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";
            // The first two characters must occur in this list.
            if (address.IndexOf(idNumber.Remove(2)) == -1)
            {
                return false;//省份验证
            }
            // Characters 7–14 (yyyymmdd) become yyyy-mm-dd. The dash at 6 is inserted first so
            // that inserting at 4 does not shift it.
            string birth = idNumber.Substring(6, 8).Insert(6, "-").Insert(4, "-");
            DateTime time = new DateTime();
            if (DateTime.TryParse(birth, out time) == false)
            {
                return false;//生日验证
            }
            string[] arrVarifyCode = "1,0,x,9,8,7,6,5,4,3,2".Split(',');
            string[] Wi = "7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2".Split(',');
            char[] Ai = idNumber.Remove(17).ToCharArray();
            int sum = 0;
            for (int i = 0; i < 17; i++)
            {
                sum += int.Parse(Wi[i]) * int.Parse(Ai[i].ToString());
            }
            int y = -1;
            // Each of the first 17 digits is multiplied by its weight, and the remainder of the
            // sum by 11 picks the expected last character. For example, a sum of 200 leaves
            // remainder 2 and expects x. The input is lowercased, so X matches as well.
            Math.DivRem(sum, 11, out y);
            if (arrVarifyCode[y] != idNumber.Substring(17, 1).ToLower())
            {
                return false;//校验码验证
            }
            return true;//符合GB11643-1999标准
        }

        public static bool CheckIDCard15(string idNumber)
        {
            long n = 0;
            // The 15-digit form has no checksum. The number must be at least 10^14, so it cannot
            // start with 0.
            if (long.TryParse(idNumber, out n) == false || n < Math.Pow(10, 14))
            {
                return false;//数字验证
            }
            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";
            if (address.IndexOf(idNumber.Remove(2)) == -1)
            {
                return false;//省份验证
            }
            // Six digits yymmdd become yy-mm-dd, and DateTime.TryParse decides the century.
            string birth = idNumber.Substring(6, 6).Insert(4, "-").Insert(2, "-");
            DateTime time = new DateTime();
            if (DateTime.TryParse(birth, out time) == false)
            {
                return false;//生日验证
            }
            return true;//符合15位身份证标准
        }


        /// <summary>
        /// 是否是成年用户: 相对于当前时间18岁
        /// </summary>
        /// <param name="idNumber"></param>
        /// <returns></returns>
        public static bool IsAdult(string idNumber)
        {
            string card = "";
            if (idNumber.Length == 15)
            {
                // 15-digit numbers get a 19 prefix to form yyyyMMdd. Any other length leaves card
                // empty, the exact parse fails and the result is false.
                card = "19" + idNumber.Substring(6, 6);
            }
            else if (idNumber.Length == 18)
            {
                card = idNumber.Substring(6, 8);
            }
            //转成日期
            DateTime birthday;// 2008-02-16 0:00:00
            // Age is counted in calendar terms against local time. Someone born on day 15 of month
            // M becomes adult in year +18 from day 15 of month M on. One day earlier, the month
            // matches but the day is smaller, so the result is false.
            if (DateTime.TryParseExact(card, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out birthday))
            {
                DateTime nowTime = DateTime.Now;

                //是否成年
                if (nowTime.Year - birthday.Year < 18)
                    return false;
                else if (nowTime.Year - birthday.Year > 18)
                    return true;
                else if (nowTime.Month > birthday.Month)
                    return true;
                else if (nowTime.Month == birthday.Month && nowTime.Day >= birthday.Day)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

    }
}

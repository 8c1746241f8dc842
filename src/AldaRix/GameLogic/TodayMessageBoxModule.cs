/*
 * Remembers, per hint type, whether a prompt should show today and the last checkbox state, stored
 * in the role's saved strings. Set writes the day, the hint flag and the check flag as one
 * underscore-joined value under TodayHintDay_ plus the type's number. Get reads that value back
 * and honours it only on the same day.
 */
using System.Linq;
using System.Text;
using System;
using AldaRix.GameData;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 当日不再提示的数据类
    /// </summary>
    public class TodayMessageBoxModule : LogicModuleBase
    {
        public static TodayMessageBoxModule Instance
        {
            get { return ModuleManager.Instance.GetUILogic<TodayMessageBoxModule>(); }
        }

        public void SetAdvanceJianDingIsHint(ToayNoHintType type, bool isHint, bool defaultIsCheck)
        {
            DateTime curTime = Global.GetCorrectDateTime();
            StringBuilder sb = new StringBuilder();
            // Stored as yyyyMMdd_H_C, where H and C are 1 or 0 for isHint and defaultIsCheck.
            sb.Append(curTime.ToString("yyyyMMdd"));
            sb.Append("_").Append(isHint == true ? 1 : 0);
            sb.Append("_").Append( defaultIsCheck ==true ? 1:0);
            string day = sb.ToString();
            sb = null;
            RoleSaveData.SetString(string.Format("TodayHintDay_{0}", (int)type), day);
        }

        public bool GetAdvanceJianDingIsHint(ToayNoHintType type,out bool defaultIsCheck)
        {
            bool isHint = false;
            defaultIsCheck = true;
            string readvanceJianDingIsHintDay = RoleSaveData.GetString(string.Format("TodayHintDay_{0}", (int)type));
            if (string.IsNullOrEmpty(readvanceJianDingIsHintDay))
            {
                isHint = true;
                defaultIsCheck = true;
            }
            else
            {
                // The value must split into at least three parts, as written by
                // SetAdvanceJianDingIsHint.
                string[] hintDay = readvanceJianDingIsHintDay.Split('_');
                string oldSaveDay = hintDay[0];
                bool isHintSave = Global.SafeConvertToInt32(hintDay[1]) == 1;
                DateTime curTime = Global.GetCorrectDateTime();
                string curDay = curTime.ToString("yyyyMMdd");
                // On any other day the saved choice lapses and both results return to true.
                if (string.Equals(curDay, oldSaveDay))
                {
                    isHint = isHintSave;
                    defaultIsCheck = Global.SafeConvertToInt32(hintDay[2]) == 1;
                }
                else
                {
                    isHint = true;
                    defaultIsCheck = true;
                }
            }
            return isHint;
        }
    }
}

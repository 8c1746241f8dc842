/*
 * Holds the data for one instruction entry and tracks, per instruction id, whether that
 * instruction's dialog should show a hint today. Setting title or contentText passes the value
 * through MultiLangModule.FormatServerInfoMsg, and the getters return the stored result. The hint
 * flag is saved in role save data as a day stamp followed by _1 or _0, and it only counts on the
 * day it was saved.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using System;
using System.Text;

namespace AldaRix.GameLogic
{
    public class CommonInstructionItemData
    {
        /// <summary>
        /// 是否显示标题
        /// </summary>
        public bool showTitle = false;

        /// <summary>
        /// 0显示title或0，为空则为0
        /// </summary>
        public string title
        {
            get { return this._Nametitle; }
            set
            {
                // Only the formatted value is stored; the raw input is not kept.
                this._Nametitle = MultiLangModule.FormatServerInfoMsg(value);
            }
        }
        public string _Nametitle;

        /// <summary>
        /// 1显示图片路径或0，为空则为0
        /// </summary>
        public string picturePath;

        /// <summary>
        /// 2显示文本（中文）或0，为空则为0
        /// </summary>
        public string contentText
        {
            get
            { return this._Name; }
            set 
            {
                this._Name = MultiLangModule.FormatServerInfoMsg(value);
            }
        }
        public string _Name;

        /// <summary>
        /// 2显示文本（中文）需要的参数或0，为空则为0
        /// </summary>
        public object[] param = null;
    }

    public class CommonInstructionModule : LogicModuleBase
    {
        public static CommonInstructionModule Instance
        {
            get
            {
                return ModuleManager.Instance.GetUILogic<CommonInstructionModule>();
            }
        }

        public void SetInstructionDialogIsHint(int instructionId, bool isHint)
        {
            // The saved value is the current date as yyyyMMdd, an underscore, then 1 or 0, keyed
            // by instruction id.
            DateTime dt = Global.GetCorrectDateTime();

            StringBuilder strTmp = new StringBuilder();
            strTmp.Append(dt.ToString("yyyyMMdd"));
            strTmp.Append("_").Append(isHint ? 1 : 0);
            string strValue = strTmp.ToString(); strTmp = null;
            ZalbeRia.RoleSaveData.SetString(string.Format("InstructionTodayHint_{0}", instructionId), strValue);
        }

        /// <summary>
        /// Returns true when nothing is saved or the saved day is not today. Only a same-day entry
        /// returns its saved flag, so saving false suppresses the hint until the date changes.
        /// </summary>
        public bool GetInstructionDialogIsHint(int instructionId)
        {
            bool result = false;
            string content = ZalbeRia.RoleSaveData.GetString(string.Format("InstructionTodayHint_{0}", instructionId), "");
            if (string.IsNullOrEmpty(content))
            {
                result = true;
            }
            else
            {
                string[] strs = content.Split('_');
                string time = strs[0];
                // Reads the flag after the underscore in the format written by
                // SetInstructionDialogIsHint; any value other than 1 counts as false.
                bool isTrue = Global.SafeConvertToInt32(strs[1]) == 1 ? true : false;

                DateTime dt = Global.GetCorrectDateTime();
                string now = dt.ToString("yyyyMMdd");

                if (string.Equals(now, time))
                {
                    result = isTrue;
                }
                else
                {
                    result = true;
                }
            }

            return result;
        }

    }
}

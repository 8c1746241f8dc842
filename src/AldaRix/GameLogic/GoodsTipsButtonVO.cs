/*
 * Holds one item-tip button row and finds rows by function ID. CopyFrom reads the attributes and
 * turns the comma-separated Parameter text into ViewParam, while keeping the raw text in
 * ViewParamStr. GetVoByFunctionId walks the shared ConfigVO<GoodsTipsButtonVO> pool and returns
 * the first row with a matching FunctionID.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 物品提示是按钮跳转所需VO，key为物品界面点击对应按钮的ID
    /// </summary>
    public class GoodsTipsButtonVO : TableVO
    {
        /// <summary>
        /// 按钮功能ID
        /// </summary>
        public int FunctionID;
        /// <summary>
        /// 按钮备注
        /// </summary>
        public string Remark_key;
        /// <summary>
        /// Remark and ButtonName are both resolved through MultiLangModule on each read.
        /// </summary>
        public string Remark { get { return MultiLangModule.GetLangConfig(Remark_key); } }
        /// <summary>
        /// 按钮名称
        /// </summary>
        public string ButtonName_key;
        public string ButtonName { get { return MultiLangModule.GetLangConfig(ButtonName_key); } }
        /// <summary>
        /// 目标界面id
        /// </summary>
        public int ViewID;
        /// <summary>
        /// 跳转类型
        /// </summary>
        public List<int> ViewParam;
        public string ViewParamStr;
        /// <summary>
        /// 构造数据对象。
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            FunctionID = xml.GetAttributeInt("FunctionID", -1);
            Remark_key = xml.GetAttributeStr("Remark");
            ButtonName_key = xml.GetAttributeStr("ButtonName");
            ViewParamStr = xml.GetAttributeStr("Parameter");
            ViewID = xml.GetAttributeInt("ViewID", -1);
            // ViewParam is rebuilt on every CopyFrom, and it is an empty list rather than null
            // when Parameter is empty; '12,3' gives [12, 3].
            ViewParam = new List<int>();
            if (!string.IsNullOrEmpty(ViewParamStr))
            {
                string[] strs = ViewParamStr.Split(',');
                if (strs != null)
                {
                    for (int i = 0; i < strs.Length; i++)
                    {
                        ViewParam.Add(strs[i].SafeToInt32());
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan in pool enumeration order: null entries are skipped, the first match ends
        /// the loop, and null is returned when no row matches.
        /// </summary>
        public static GoodsTipsButtonVO GetVoByFunctionId(int vFunctionId)
        {
            GoodsTipsButtonVO result = null;
            ConfigVO<GoodsTipsButtonVO>.Instance.GetData();
            var poolEnumerator = ConfigVO<GoodsTipsButtonVO>.Instance.GetEnumerator();
            while (poolEnumerator.MoveNext())
            {
                GoodsTipsButtonVO tmpVO = poolEnumerator.Current.Value;
                if (tmpVO == null)
                {
                    continue;
                }
                if (tmpVO.FunctionID == vFunctionId)
                {
                    result = tmpVO;
                    break;
                }
            }
            // The enumerator is disposed after the loop, whether or not a match was found.
            poolEnumerator.Dispose();
            return result;
        }
    }
}

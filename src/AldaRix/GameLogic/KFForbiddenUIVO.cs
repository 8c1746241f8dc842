/*
 * Lists interface views that may not open while on a cross-server map, each with a language key
 * for the refusal hint. IsCanOpen checks a view against this table.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 跨服禁止界面
    /// </summary>
    public class KFForbiddenUIVO : TableVO
    {
        /// <summary>
        /// 界面ID
        /// </summary>
        public int UIViewID;
        /// <summary>
        /// “功能限制跨服”提示语
        /// </summary>
        public string ForbiddenLang;
        public string ForbiddenLang_Language { get { return MultiLangModule.GetLangConfig(ForbiddenLang); } }

        public override void CopyFrom(XElement xml)
        {
            UIViewID = xml.GetAttributeInt("UIViewID", -1);
            // The row key is the view ID, so GetData(UIViewID) in IsCanOpen finds a row directly
            // by view.
            ID = UIViewID;
            ForbiddenLang = xml.GetAttributeStr("ForbiddenLang");
        }

        /// <summary>
        /// 此UI在跨服中是否禁止打开
        /// </summary>
        /// <param name="UIViewID">界面ID</param>
        /// <param name="isHint">被禁止时，是否弹提示</param>
        /// <returns>true:可以打开; false:禁止打开</returns>
        public static bool IsCanOpen(int UIViewID, bool isHint = true)
        {
            // Off a cross-server map, every view may open. On one, any view that has a row here is
            // refused, and the translated hint is shown first when isHint is true.
            if (!AldaRix.GameFramework.Global.FastIsKuaFuMap)
            {//不在跨服
                return true;
            }
            KFForbiddenUIVO config = ConfigVO<KFForbiddenUIVO>.Instance.GetData(UIViewID);
            if (config != null)
            {//被禁止
                if (isHint)
                {
                    Super.HintMainText(config.ForbiddenLang_Language, false, false);
                }
                return false;
            }
            return true;
        }
    }
}

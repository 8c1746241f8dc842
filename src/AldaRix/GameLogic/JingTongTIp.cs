/*
 * Builds a tooltip showing one extended property's attribute name, its current value against the
 * maximum and a progress bar tinted by quality band. Values come from the attribute config, are
 * resolved for the given role Zhuan, and are written once at construction. The second constructor
 * only binds the child widgets of an existing widget and sets no values.
 */
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class JingTongTIp
    {
        public ProgressBar mProgressBar_Lucky;
        public RichTextBlock mTMText_Title;
        public RichTextBlock mTMTextBlock_Percent;
        public PrefabWidget mJingTongTIp;
        public PrefabWidget PrefabWidget_JingTongTIp
        {
            get { return mJingTongTIp; }
            set { mJingTongTIp = value; }
        }

        /// <summary>
        /// Loads its own widget from the prefab path. If either config lookup fails, the widget
        /// stays loaded but keeps its default contents.
        /// </summary>
        public JingTongTIp(ExtPropData extPropData, int roleZhuan)
        {
            mJingTongTIp = PrefabWidget.LoadUI("/Game/UI/EquipJT/JingTongTIp", false, false);
            mProgressBar_Lucky = mJingTongTIp.GetWidgetByName("_ProgressBar_Lucky") as ProgressBar;
            mTMText_Title = mJingTongTIp.GetWidgetByName("_TMText_Title") as RichTextBlock;
            mTMTextBlock_Percent = mJingTongTIp.GetWidgetByName("_TMTextBlock_Percent") as RichTextBlock;
            JingTongAttrVO vo = ConfigVO<JingTongAttrVO>.Instance.GetData(extPropData.PropID);
            if (vo == null)
                return;
            // The realVO is resolved for the caller's roleZhuan, not the local role's, so a
            // tooltip can describe another role's item.
            JingTongAttrVO realVO = JingTongAttrVO.GetRealVoByRoleZhuan(vo, roleZhuan);
            if (realVO == null)
                return;
            // percentage is on a 0 to 100 scale. For example, 45.0 gives a bar value of
            // 0.45 and picks the colour band for 45.
            double percentage = JingTongAttrVO.GetRealPercentage(vo, realVO, extPropData.PropValue);
            int quality = JingTongModule.GetAddAttrColor(realVO, (int) percentage);
            string titleText = string.Format(JingTongModule.GetRichTextStr(quality),
                JingTongModule.GetAttrNameByType(realVO.Attrid));
            string percentText = string.Format(JingTongModule.GetRichTextStr(quality),
                JingTongModule.GetShowAddValue(extPropData.PropValue, vo) + "/" +
                JingTongModule.GetShowAddValue(100d, realVO));
            mProgressBar_Lucky.value = (float) percentage/100f;
            // Unlike the attribute row, the bar itself is tinted, using the base vo and the
            // quality band.
            mProgressBar_Lucky.SetColor(JingTongModule.GetTextStr(vo, quality));
            mTMText_Title.text = titleText;
            mTMTextBlock_Percent.text = percentText;
        }

        /// <summary>
        /// No text or bar value is set here, and nothing in this class fills them later.
        /// </summary>
        public JingTongTIp(PrefabWidget ItemWidget)
        {
            mJingTongTIp = ItemWidget;
            mProgressBar_Lucky = mJingTongTIp.GetWidgetByName("_ProgressBar_Lucky") as ProgressBar;
            mTMText_Title = mJingTongTIp.GetWidgetByName("_TMText_Title") as RichTextBlock;
            mTMTextBlock_Percent = mJingTongTIp.GetWidgetByName("_TMTextBlock_Percent") as RichTextBlock;
        }
    }
}

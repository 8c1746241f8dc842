/*
 * Fills one attribute row from the RoleTipVO for attId: the name goes to Text_Name and the value
 * to Text_Value, as a plain number when RoleTipVO.IsInt holds, else as a percentage.
 */
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class TitleAttributeView
    {
        public PrefabWidget m_selfWidget;

        public TMTextBlock m_textName;
        public TMTextBlock m_textNum;

        public TitleAttributeView(PrefabWidget widget,int attId,float num)
        {
            m_selfWidget = widget;
            m_textName = m_selfWidget.GetWidgetByName("Text_Name") as TMTextBlock;
            m_textNum = m_selfWidget.GetWidgetByName("Text_Value") as TMTextBlock;

            RoleTipVO vo = ConfigVO<RoleTipVO>.Instance.GetData(attId);

            // An attId without config leaves both texts untouched.
            if(vo!=null)
            {
                if(RoleTipVO.IsInt(vo))
                {
                    m_textName.text = vo.Name;
                    m_textNum.text = Global.ToString_Region(num);

                }
                else
                {
                    m_textName.text = vo.Name;
                    // The ratio is scaled before formatting, so 0.15 reaches ToString_Region as 15
                    // and gets a % appended.
                    m_textNum.text = string.Format("{0}%", Global.ToString_Region(num*100));

                }
            }
        }


    }
}

/*
 * Fills one row of the production record list from a ProduceRecordData. It shows the result name
 * and up to three material names, each looked up in FlatBufferVO<GoodVO> and tinted with its goods
 * color, plus an error image when the record is flagged.
 */
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class ProduceRecordItemView
    {
        public PELLAREX.PrefabWidget m_selfWidget;
        public PELLAREX.TMImage m_imgError;
        public PELLAREX.TMTextBlock m_textName;
        public PELLAREX.TMTextBlock m_textMat1;
        public PELLAREX.TMTextBlock m_textMat2;
        public PELLAREX.TMTextBlock m_textMat3;
        /// <summary>
        /// Before display, Mat3 moves into the first empty slot among Mat1 and Mat2 and is then
        /// zeroed, so the row shows no gap. Example: Mat1 0, Mat2 5, Mat3 7 becomes 7, 5, 0. Only
        /// one slot is filled, and the changes are written to data itself.
        /// </summary>
        public ProduceRecordItemView(PELLAREX.PrefabWidget widget, ProduceRecordData data)
        {
            if (data.Mat1 <= 0)
            {
                data.Mat1 = data.Mat3;
                data.Mat3 = 0;
            }
            else if (data.Mat2 <= 0)
            {
                data.Mat2 = data.Mat3;
                data.Mat3 = 0;
            }

            m_selfWidget = widget;
            m_imgError = m_selfWidget.GetWidgetByName("TMImage_NonFormula") as PELLAREX.TMImage;
            m_imgError.Visibility = data.IsError ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Hidden;
            m_textName = m_selfWidget.GetWidgetByName("_TMTextBlock_name") as PELLAREX.TMTextBlock;
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(data.Result);
            m_textName.text = goodVO.Title_Language;
            m_textName.SetColor(GoodsManager.GetGoodsColor(data.Result));

            m_textMat1 = m_selfWidget.GetWidgetByName("_TMTextBlock_Material1") as PELLAREX.TMTextBlock;
            GoodVO goodVO1 = FlatBufferVO<GoodVO>.Instance.GetData(data.Mat1);
            m_textMat1.text = goodVO1.Title_Language;
            m_textMat1.SetColor(GoodsManager.GetGoodsColor(data.Mat1));

            m_textMat2 = m_selfWidget.GetWidgetByName("_TMTextBlock_Material2") as PELLAREX.TMTextBlock;
            GoodVO goodVO2 = FlatBufferVO<GoodVO>.Instance.GetData(data.Mat2);
            m_textMat2.text = goodVO2.Title_Language;
            m_textMat2.SetColor(GoodsManager.GetGoodsColor(data.Mat2));

            m_textMat3 = m_selfWidget.GetWidgetByName("_TMTextBlock_Material3") as PELLAREX.TMTextBlock;
            // With no third material, the text is set to an empty string.
            if (data.Mat3 > 0)
            {
                GoodVO goodVO3 = FlatBufferVO<GoodVO>.Instance.GetData(data.Mat3);
                m_textMat3.text = goodVO3.Title_Language;
                m_textMat3.SetColor(GoodsManager.GetGoodsColor(data.Mat3));
            }
            else
            {
                m_textMat3.text = "";
            }

        }
    }
}

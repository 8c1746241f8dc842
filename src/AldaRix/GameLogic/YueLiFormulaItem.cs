/*
 * Binds one formula row of a prefab, made of a title plus three material icons that each show a
 * goods tip on tap, and fills them from a ProduceChildrenFormulaVO.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class YueLiFormulaItem
    {
        public PrefabWidget mMainWindow;
        TMTextBlock txtTitle;
        List<QuadGoodsIcon> listIcons = new List<QuadGoodsIcon>();
        TMImage imgPlus;
        public YueLiFormulaItem(PrefabWidget pw)
        {
            mMainWindow = pw;
            txtTitle = mMainWindow.GetWidgetByName("_TMText_Name") as TMTextBlock;
            PrefabWidget _icon = mMainWindow.GetWidgetByName("Icon") as PrefabWidget;
            // Icons are added in a fixed order (Icon, Icon_C_1, Icon_C_2), so listIcons[0], [1]
            // and [2] match the first, second and third material in SetInfo.
            listIcons.Add(new QuadGoodsIcon(_icon, null));
            _icon = mMainWindow.GetWidgetByName("Icon_C_1") as PrefabWidget;
            listIcons.Add(new QuadGoodsIcon(_icon, null));
            _icon = mMainWindow.GetWidgetByName("Icon_C_2") as PrefabWidget;
            listIcons.Add(new QuadGoodsIcon(_icon, null));
            imgPlus = mMainWindow.GetWidgetByName("TMImage_164") as TMImage;
            listIcons[0].AddGoodsTipEvent(false, UIViewID.None, false);
            listIcons[1].AddGoodsTipEvent(false, UIViewID.None, false);
            listIcons[2].AddGoodsTipEvent(false, UIViewID.None, false);
        }

        public void SetInfo(ProduceChildrenFormulaVO vo, int index, bool single)
        {
            // With single set, the title is the localised label plus a colon. Otherwise the index
            // goes between them; for example, index 2 gives the label, 2, then a colon.
            txtTitle.text = single ? (Global.GetLang("STR_101767") + ":") : (Global.GetLang("STR_101767") + Global.ToString_Region(index) + ":");
            listIcons[0].SetGoodsDataByID(vo.MaterialItemID1, 1, false);
            listIcons[1].SetGoodsDataByID(vo.MaterialItemID2, 1, false);
            // The third material and the plus image appear only when the third material ID is
            // positive. Otherwise the icon collapses and takes no space.
            if (vo.MaterialItemID3 > 0)
            {
                listIcons[2].SetGoodsDataByID(vo.MaterialItemID3, 1, false);
                listIcons[2].SetVisibility(UIVisibility.Visible);
                imgPlus.SetVisibility(true);
            }
            else
            {
                listIcons[2].SetVisibility(UIVisibility.Collapsed);
                imgPlus.SetVisibility(false);
            }
        }
    }
}

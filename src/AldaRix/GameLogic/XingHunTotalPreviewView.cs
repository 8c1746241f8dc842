/*
 * Opens a window that totals attribute values across the list returned by
 * XingMingManager.GetUsedXHList and shows one row per attribute type. IniitPanel adds each item's
 * basic attributes and its activated wash properties into a dictionary keyed by attribute type. It
 * then loads a row widget for each key.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class XingHunTotalPreviewView : UIView
    {
        public XingHunAtributeModule mModule;

        public TMGridCanvasPanel mAttrGrid;

        public TMButton mCloseBtn;

        protected internal override void OnOpen(params object[] paras)
        {
            mModule = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();

            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();

            mAttrGrid = (TMGridCanvasPanel)mMainWindow.GetWidgetByName("Grid");
            // Cleared first, so the grid holds only the rows that IniitPanel adds.
            mAttrGrid.ClearChildren();

            mCloseBtn = (TMButton)mMainWindow.GetWidgetByName("CloseBtn");
            mCloseBtn.OnClick = CloseWindow;

            IniitPanel();
        }

        public override string GetUIPath()
        {
            return "/Game/UI/XingMing/XingHunPreview";
        }

        public void IniitPanel()
        {
            List<GoodsData> infos = XingMingManager.GetUsedXHList();
            // A null list leaves the grid empty.
            if (infos == null) return;

            Dictionary<int, float> attrList = new Dictionary<int, float>();
            //遍历属性
            foreach (GoodsData item in infos)
            {
                int activeNum = XingMingManager.GetActivedAttrNum(item.Forge_level);

                XingHunBasicVO basicVO = ConfigVO<XingHunBasicVO>.Instance.GetData(item.GoodsID);

                // BasicInfoList and LvUpAddProValList are read by the same index, so they must be
                // equally long.
                for (int i = 0; i < basicVO.BasicInfoList.Count; i++)
                {
                    int type = basicVO.BasicInfoList[i].AttrType;
                    float value = XingMingManager.GetBasicValue(item, basicVO.BasicInfoList[i], basicVO.LvUpAddProValList[i]);

                    // Values of the same type add up across items and sources, e.g. 50 from a
                    // basic attribute plus 20 from a wash property gives 70.
                    if (attrList.ContainsKey(type))
                        attrList[type] += value;
                    else
                        attrList.Add(type, value);
                }

                // Only the first activeNum wash properties count: with activeNum 2 and three
                // entries, indices 0 and 1 are summed and index 2 is skipped.
                for (int i = 0; i < item.Star_WashProps.Count; i++)
                {
                    if (i < activeNum)
                    {
                        XingHunAddPropertyVO vo = ConfigVO<XingHunAddPropertyVO>.Instance.GetData(item.Star_WashProps[i].PropID);
                        int type = vo.AttrID;
                        float value = XingMingManager.GetAddValue(item.Star_WashProps[i].PropValue, vo);

                        if (attrList.ContainsKey(type))
                            attrList[type] += value;
                        else
                            attrList.Add(type, value);
                    }
                }
            }

            foreach (var item in attrList)
            {
                // One row is loaded for each distinct attribute type.
                PrefabWidget panel = PrefabWidget.LoadUI("/Game/UI/XingMing/TotalAttrPreviewItem");

                (panel.GetWidgetByName("Name") as TextBlock).text = XingMingManager.GetAttrNameByType(item.Key);
                (panel.GetWidgetByName("Value") as TextBlock).text = XingMingManager.GetShowValue(item.Key, item.Value);

                mAttrGrid.AddChildToReposition(panel, true);
            }

        }
    }
}

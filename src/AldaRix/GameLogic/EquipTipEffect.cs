/*
 * Gathers, from one tip prefab, the effect panels named by each drop color config entry.
 * SetEffectQuality then hides every gathered panel and shows only the one configured for the given
 * quality.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
	public class EquipTipEffect
	{
        public PrefabWidget mEffectPrefabWidget;
        public List<CanvasPanel> CanvasPanelList = new List<CanvasPanel>();

        public EquipTipEffect(PrefabWidget prefabWidget)
        {
            mEffectPrefabWidget = prefabWidget;
            Dictionary<int, DropColorVO> dicDropColor = ConfigVO<DropColorVO>.Instance.GetData();
            foreach (var kvItem in dicDropColor)
            {
                // Entries with an empty effect name, and names not found in the prefab, are
                // skipped, so the list holds only existing panels.
                if (!String.IsNullOrEmpty(kvItem.Value.EquipTips_Effect))
                {
                    CanvasPanel canvasPanel = mEffectPrefabWidget.GetWidgetByName(kvItem.Value.EquipTips_Effect) as CanvasPanel;
                    if (canvasPanel != null)
                    {
                        CanvasPanelList.Add(canvasPanel);
                    }
                }
            }
        }


        public void SetEffectQuality(GoodsQuality goodsQuqlity)
        {
            for (int i = 0; i < CanvasPanelList.Count; i++)
            {
                CanvasPanelList[i].SetVisibility(false, false, false);
            }

            // The quality enum's integer value is the config key. If no entry or panel matches,
            // every effect stays hidden.
            DropColorVO dropColorVO = ConfigVO<DropColorVO>.Instance.GetData((int)goodsQuqlity);
            if (dropColorVO != null)
            {
                // The panel is looked up again by name rather than taken from CanvasPanelList.
                CanvasPanel canvasPanel = mEffectPrefabWidget.GetWidgetByName(dropColorVO.EquipTips_Effect) as CanvasPanel;
                if (canvasPanel != null)
                {
                    canvasPanel.SetVisibility(true, false, false);
                }
            }
        }
	}
}

/*
 * Shows one quality ring effect on an item icon. The constructor collects the panels named by the
 * drop-colour config. SetEffectQuality hides all of those panels and then shows the one whose
 * config entry matches the given quality.
 */
using System.Collections.Generic;
using AldaRix.GameLogic;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;


public class CircleGoodsIconEffect
{
    public List<CanvasPanel> CanvasPanelList = new List<CanvasPanel>();

    public PrefabWidget mPrefabWdiget;
    public CircleGoodsIconEffect(PrefabWidget prefabWidget)
    {
        mPrefabWdiget = prefabWidget;

        Dictionary<int, DropColorVO> dict = ConfigVO<DropColorVO>.Instance.GetData();
        foreach (KeyValuePair<int, DropColorVO> kvp in dict)
        {
            // Entries with no effect name are skipped, and names with no matching CanvasPanel in
            // the prefab are dropped, so the list holds only panels that exist.
            if (!string.IsNullOrEmpty(kvp.Value.Equip_EffectCricle))
            {
                CanvasPanel cp = mPrefabWdiget.GetWidgetByName(kvp.Value.Equip_EffectCricle) as CanvasPanel;
                if (cp != null) CanvasPanelList.Add(cp);
            }
        }
    }

    public void SetEffectQuality(GoodsQuality goodsQuqlity)
    {
        for (int i = 0; i < CanvasPanelList.Count; i++)
        {
            CanvasPanelList[i].SetVisibility(false);
        }
        // The quality value is used directly as the config key; with no entry, every collected
        // ring stays hidden.
        DropColorVO dropVO = ConfigVO<DropColorVO>.Instance.GetData((int)goodsQuqlity);
        if (dropVO != null)
        {
            CanvasPanel cp = mPrefabWdiget.GetWidgetByName(dropVO.Equip_EffectCricle) as CanvasPanel;
            if (cp != null) cp.SetVisibility(true);
        }
    }
}

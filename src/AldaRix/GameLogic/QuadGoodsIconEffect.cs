/*
 * Shows a quality border effect on an item icon. The constructor collects each CanvasPanel in the
 * prefab that a DropColorVO names in Equip_EffectSquare. SetEffectQuality hides all of them and
 * then shows only the panel configured for the given quality.
 */
using System.Collections.Generic;

using ZalbeRia;
using PELLAREX;

using AldaRix.GameFramework;

using Server.Data;

namespace AldaRix.GameLogic
{
    public class QuadGoodsIconEffect
    {
        public PrefabWidget mPrefabWdiget;
        /// <summary>
        /// Panels named in config but missing from the prefab are left out. Only panels that exist
        /// are hidden on each quality change.
        /// </summary>
        public List<CanvasPanel> CanvasPanelList = new List<CanvasPanel>();

        public QuadGoodsIconEffect(PELLAREX.PrefabWidget prefabWidget)
        {
            mPrefabWdiget = prefabWidget;

            Dictionary<int, DropColorVO> dropColorVODic = ConfigVO<DropColorVO>.Instance.GetData();
            foreach (KeyValuePair<int, DropColorVO> pair in dropColorVODic)
            {
                if (!string.IsNullOrEmpty(pair.Value.Equip_EffectSquare))
                {
                    CanvasPanel tmp = mPrefabWdiget.GetWidgetByName(pair.Value.Equip_EffectSquare) as CanvasPanel;
                    if(tmp != null)
                    {
                        CanvasPanelList.Add(tmp);
                    }
                }
            }
        }

        public void SetEffectQuality(GoodsQuality goodsQuqlity)
        {
            for (int i = 0; i < CanvasPanelList.Count; i++)
            {
                CanvasPanelList[i].SetVisibility(false);
            }

            // The quality enum is cast to int and used as the DropColorVO key. If it has no config
            // or no panel name, every effect stays hidden.
            DropColorVO tmpDropColorVO = ConfigVO<DropColorVO>.Instance.GetData((int)goodsQuqlity);
            if (tmpDropColorVO != null && !string.IsNullOrEmpty(tmpDropColorVO.Equip_EffectSquare))
            {
                CanvasPanel tmp = mPrefabWdiget.GetWidgetByName(tmpDropColorVO.Equip_EffectSquare) as CanvasPanel;
                if (tmp != null)
                {
                    tmp.SetVisibility(true);
                }
            }
            
        }


        /// <summary>
        /// This toggles the whole prefab without changing which quality panel is active inside it.
        /// </summary>
        public void SetVisible(bool inIsVis)
        {
            if (mPrefabWdiget != null)
            {
                mPrefabWdiget.SetVisibility(inIsVis);
            }
        }


    }
}

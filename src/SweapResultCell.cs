/*
 * Fills one reward row of a sweep result. The constructor collects up to sixteen icon slots named
 * Icon1 to Icon16 and calls Update. Update writes the title, then claims slots one after another
 * through idx for experience, money, the type-limited ShengWang and YongZheBi, lingLi,
 * ZhanMengZiJin and each goods item, and collapses the slots left over.
 */
using System.Collections.Generic;
using Server.Data;

using AldaRix.GameLogic;
using AldaRix.GameFramework;

using ZalbeRia;
using PELLAREX;

/// <summary>
/// 扫荡结果界面的子项list控件。
/// </summary>
public class SweapResultCell
{
    public PrefabWidget m_MainWindow;

    public TextBlock titleLb;
    public List<QuadGoodsIcon> icons = new List<QuadGoodsIcon>();

    public SweapResultCell(PrefabWidget _p, SweepResultView.AwardData _data)
    {
        m_MainWindow = _p;
        titleLb = m_MainWindow.GetWidgetByName("title") as TextBlock;
        // Missing slot widgets are skipped rather than added as null, so icons is packed and may
        // hold fewer than 16 entries.
        for (int i = 0; i < 16; ++i)
        {
            PrefabWidget widget = m_MainWindow.GetWidgetByName("Icon" + (i + 1)) as PrefabWidget;
            if (widget != null)
            {
                QuadGoodsIcon icon = new QuadGoodsIcon(widget);
                if (icon != null)
                    icon.AddGoodsTipEvent(false);
                icons.Add(icon);
            }
        }
        Update(_data);
    }

    public void Update(SweepResultView.AwardData showData)
    {
        // The language string is formatted with mapID as its only argument.
        titleLb.text = string.Format(Global.GetLang("STR_101899"), showData.mapID);
        int idx = 0;
        // Fixed goods IDs stand for the non-item rewards; only experience and money turn their
        // count text on.
        if (showData.exp > 0)
        {
            GoodsIcon gi = icons[idx];
            gi.SetGoodsId(7002, Global.BOOL_TRUE);
            gi.SetGoodsCount(showData.exp);
            gi.SetGoodsCountTextVisibility(UIVisibility.Visible);
            idx++;
        }
        if (showData.money > 0)
        {
            GoodsIcon gi = icons[idx];
            gi.SetGoodsId(7004, Global.BOOL_TRUE);
            gi.SetGoodsCount(showData.money);
            gi.SetGoodsCountTextVisibility(UIVisibility.Visible);
            idx++;
        }
        if (showData.ShengWang > 0)
        {
            // ShengWang takes a slot only for SweepTypes 1, 4 or 8, and YongZheBi below only for 1
            // or 4.
            if ((showData.SweepTypes == 1) || (showData.SweepTypes == 4) || (showData.SweepTypes == 8))
            {
                GoodsIcon gi = icons[idx];
                gi.SetGoodsId(7008, Global.BOOL_TRUE);
                gi.SetGoodsCount(showData.ShengWang);
                idx++;
            }
        }
        if (showData.lingLi > 0)
        {
            GoodsIcon gi = icons[idx];
            gi.SetGoodsId(2250, Global.BOOL_TRUE);
            gi.SetGoodsCount(showData.lingLi);
            idx++;
        }

        if (showData.YongZheBi > 0)
        {
            if ((showData.SweepTypes == 1) || (showData.SweepTypes == 4))
            {
                GoodsIcon gi = icons[idx];
                gi.SetGoodsId(4169, Global.BOOL_TRUE);
                gi.SetGoodsCount(showData.YongZheBi);
                idx++;
            }
        }
        if (showData.ZhanMengZiJin > 0)
        {
            GoodsIcon gi = icons[idx];
            gi.SetGoodsId(4169, Global.BOOL_TRUE);
            gi.SetGoodsCount(showData.ZhanMengZiJin);
            idx++;
        }

        if (showData.goodsDataDic != null)
        {
            // Goods fill the next slots in dictionary order, list by list: exp 100, money 0 and
            // one list of two items put exp in slot 0 and the items in slots 1 and 2, and collapse
            // slot 3 onward.
            foreach (var itemList in showData.goodsDataDic)
            {
                for (int i = 0; i < itemList.Value.Count; ++i)
                {
                    GoodsIcon gi = icons[idx];
                    gi.GoodsDataObject = itemList.Value[i];
                    idx++;
                }
            }
        }

        // Unused slots are collapsed. Only the bound slots are indexed.
        for (int i = idx; i < icons.Count; i++)
        {
            if (icons[i] != null)
                icons[i].SetVisibility(PELLAREX.UIVisibility.Collapsed);
        }
    }
}

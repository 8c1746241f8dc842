/*
 * Wraps wardrobe UI widgets in plain classes that bind named child widgets to fields.
 * WardrobeAngelInfo shows a row of five stars and fills up to two WardrobeAngelInfoLine rows from
 * an attribute dictionary. It lights both the stars and the text when its ID is within the given
 * star count. WardrobeAngelItem is a list entry with a main highlight plus left and right
 * highlights set by OnChoose. The remaining classes only load or wrap a prefab and expose its
 * children for callers to fill in.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class WardrobeAngelInfo
    {
        public PrefabWidget m_root;
        /// <summary>
        /// Stars and lines are added in a fixed order, and SetInfo relies on that order through its
        /// indexes.
        /// </summary>
        List<TMImage> stars = new List<TMImage>(5);
        List<WardrobeAngelInfoLine> lines = new List<WardrobeAngelInfoLine>(2);
        /// <summary>
        /// ID sets how many stars are visible, and SetInfo compares it with the star count to
        /// decide the lit or unlit look.
        /// </summary>
        public int ID;

        public WardrobeAngelInfo(PrefabWidget widget, int id)
        {
            m_root = widget;
            stars.Add(m_root.GetWidgetByName("TMImage_253") as TMImage);
            stars.Add(m_root.GetWidgetByName("TMImage_15") as TMImage);
            stars.Add(m_root.GetWidgetByName("TMImage_16") as TMImage);
            stars.Add(m_root.GetWidgetByName("TMImage_17") as TMImage);
            stars.Add(m_root.GetWidgetByName("TMImage_18") as TMImage);

            lines.Add(new WardrobeAngelInfoLine(m_root.GetWidgetByName("DTSShuXingItem") as PrefabWidget));
            lines.Add(new WardrobeAngelInfoLine(m_root.GetWidgetByName("DTSShuXingItem_1") as PrefabWidget));

            // The first id stars are shown: id 3 shows stars 0 to 2, id 5 or more shows all five,
            // and 0 or less shows none.
            for (int i = 0; i < 5; i++)
            {
                stars[i].SetVisibility(i < id);
            }

            ID = id;
        }

        public void SetInfo(int star, Dictionary<int, float> dictionary)
        {
            for (int i = 0; i < 5; i++)
            {
                // All five stars get the same sprite: the first one when ID is no more than star,
                // the second otherwise. For example, ID 3 with star 4 uses the first, and ID 3
                // with star 2 uses the second.
                stars[i].SetSprite(string.Format("/Game/UI/Atlas/0_20/YiChu/Frames/{0}.{0}", (ID <= star) ? "DTS_Star_png" : "DTS_Star1_png"), true);
            }

            int count = dictionary == null ? 0 : dictionary.Count;

            // Both lines are hidden first, so lines from an earlier call do not stay visible when
            // the dictionary is smaller or null.
            for (int i = 0, cnt = lines.Count; i < cnt; i++)
            {
                lines[i].m_root.SetVisibility(false);
            }

            if (dictionary == null)
                return;

            int index = 0;
            // The dictionary must hold at most two entries, one per line, filled in enumeration
            // order; a third entry would index past lines and throw.
            foreach (KeyValuePair<int, float> item in dictionary)
            {
                lines[index].m_root.SetVisibility(true);
                lines[index].SetInfo(item.Key, item.Value, ID <= star);
                index++;
            }
        }
    }

    public class WardrobeAngelInfoLine
    {
        public PrefabWidget m_root;
        public TMTextBlock txtName;
        public TMTextBlock txtNum;

        public WardrobeAngelInfoLine(PrefabWidget widget)
        {
            m_root = widget;
            txtName = m_root.GetWidgetByName("TMTextBlock_230") as TMTextBlock;
            txtNum = m_root.GetWidgetByName("TMTextBlock") as TMTextBlock;
        }

        /// <summary>
        /// The name comes from the RoleTipVO keyed by the attribute id. Percent attributes are
        /// multiplied by 100, so 0.05 shows as "5%".
        /// </summary>
        public void SetInfo(int key, float value, bool activate)
        {
            RoleTipVO vo = ConfigVO<RoleTipVO>.Instance.GetData(key);
            txtName.text = vo.Name;
            string valueText = vo.IsPercent ? value * 100 + "%" : value.ToString();
            txtNum.text = valueText;
            // Name and value share one colour: the first colour when activate is true, the second
            // otherwise.
            txtName.SetColor(activate? "7BF3BD" : "FFFFFF");
            txtNum.SetColor(activate ? "7BF3BD" : "FFFFFF");
        }
    }

    public class WardrobeAngelItem
    {
        public PrefabWidget m_root;
        public TMImage imgSelect;
        TMTextBlock txtName;
        TMImage imgFull;

        public WardrobeVO m_vo;

        public List<Overlay> overlays = new List<Overlay>(2);
        public List<TMImage> imgOverlays = new List<TMImage>(2);
        public List<TMImage> imgSelects = new List<TMImage>(2);
        public List<TMImage> imgReddots = new List<TMImage>(2);
        public List<PrefabWidget> fxReddots = new List<PrefabWidget>(2);
        /// <summary>
        /// Defaults to the left side.
        /// </summary>
        public bool isSelectLeft = true;

        /// <summary>
        /// The id is passed to WardrobeModule.GetVObyLevel. In every two-entry list below, index 0
        /// is the left side and index 1 the right side, matching OnChoose.
        /// </summary>
        public WardrobeAngelItem(int id)
        {
            m_root = PrefabWidget.LoadUI("/Game/UI/YiChu/DTSList");
            imgSelect = m_root.GetWidgetByName("TMImage_DiLiang") as TMImage;
            txtName = m_root.GetWidgetByName("TMText_DTSName") as TMTextBlock;
            overlays.Add(m_root.GetWidgetByName("EquipParent") as Overlay);
            overlays.Add(m_root.GetWidgetByName("EquipParent_12") as Overlay);
            imgOverlays.Add(m_root.GetWidgetByName("TMImage_19") as TMImage);
            imgOverlays.Add(m_root.GetWidgetByName("TMImage_17") as TMImage);
            imgSelects.Add(m_root.GetWidgetByName("TMImage_Xuan_1") as TMImage);
            imgSelects.Add(m_root.GetWidgetByName("TMImage_Xuan") as TMImage);
            imgReddots.Add(m_root.GetWidgetByName("TMImage_20") as TMImage);
            imgReddots.Add(m_root.GetWidgetByName("TMImage_18") as TMImage);
            fxReddots.Add(m_root.GetWidgetByName("TMImage_Red_12") as PrefabWidget);
            fxReddots.Add(m_root.GetWidgetByName("TMImage_Red") as PrefabWidget);
            imgFull = m_root.GetWidgetByName("TMImage_Full") as TMImage;
            m_vo = WardrobeModule.GetVObyLevel(id);
            txtName.text = m_vo.Name;

            // Both side highlights start hidden until OnChoose is called.
            imgSelects[0].SetVisibility(false);
            imgSelects[1].SetVisibility(false);
        }

        /// <summary>
        /// The main highlight follows isSelect alone, and exactly one side highlight shows when
        /// selected. For example, (true, false) shows the main and right highlights, while isSelect
        /// false hides all three.
        /// </summary>
        public void OnChoose(bool isSelect, bool isLeft)
        {
            imgSelect.SetVisibility(isSelect);
            imgSelects[0].SetVisibility(isSelect & isLeft);
            imgSelects[1].SetVisibility(isSelect && !isLeft);
        }
    }

    public class WardrobeSuitIcon
    {
        public PrefabWidget m_selfWidget;
        public TMImage icon;
        public TMTextBlock text;
        public TMImage imgRepeat;
        public PrefabWidget effect;
        public int id;

        public WardrobeSuitIcon(PrefabWidget widget)
        {
            m_selfWidget = widget;
            icon = m_selfWidget.GetWidgetByName("TMImage_75") as TMImage;
            text = m_selfWidget.GetWidgetByName("TMTextBlock_232") as TMTextBlock;
            imgRepeat = m_selfWidget.GetWidgetByName("TMImage_RepeatRemind") as TMImage;
            effect = m_selfWidget.GetWidgetByName("TaoZhuangJiHuo") as PrefabWidget;
            // The effect and the repeat marker start hidden, and callers turn them on.
            effect.SetVisibility(false);
            imgRepeat.SetVisibility(false);
        }
    }

    public class WardrobeBuffLine
    {
        public PrefabWidget m_selfWidget;
        public RichTextBlock text;
        /// <summary>
        /// Loads its own prefab instead of wrapping a passed one, so the caller must place
        /// m_selfWidget into a container.
        /// </summary>
        public WardrobeBuffLine()
        {
            m_selfWidget = PrefabWidget.LoadUI("/Game/UI/YiChu/TaoZhuanInfo");
            text = m_selfWidget.GetWidgetByName("RichTextBlockLine") as RichTextBlock;
        }
    }

    public class WardrobeSuitBuffItem
    {
        public PrefabWidget m_selfWidget;
        public TextBlock txtName;
        public TMImage imgIcon;
        public VerticalBox box;
        /// <summary>
        /// Defaults to true.
        /// </summary>
        public bool isGray = true;
        public WardrobeSuitBuffItem()
        {
            m_selfWidget = PrefabWidget.LoadUI("/Game/UI/YiChu/Item_Tao");
            txtName = m_selfWidget.GetWidgetByName("TextBlock_name") as TextBlock;
            imgIcon = m_selfWidget.GetWidgetByName("TMImage_buff") as TMImage;
            box = m_selfWidget.GetWidgetByName("VerticalBox1") as VerticalBox;
        }
    }

    public class WardrobeSuitBuffBlock
    {
        public PrefabWidget m_selfWidget;
        public TextBlock txtTitle;
        public TMImage icon;
        public VerticalBox box;
        public TMButton toggle;
        public CanvasPanel pnlUsing;
        public CanvasPanel pnlUnused;
        public TMTextBlock txtUnActivated;
        
        public CanvasPanel pnlNone;
        /// <summary>
        /// Defaults to 1.
        /// </summary>
        public int group = 1;

        public WardrobeSuitBuffBlock(PrefabWidget widget)
        {
            m_selfWidget = widget;
            txtTitle = m_selfWidget.GetWidgetByName("TextTypeName") as TextBlock;
            icon = m_selfWidget.GetWidgetByName("TMImage_Fang") as TMImage;
            box = m_selfWidget.GetWidgetByName("VerticalBox_70") as VerticalBox;
            toggle = m_selfWidget.GetWidgetByName("TMButton_GouXuan") as TMButton;
            pnlUsing = m_selfWidget.GetWidgetByName("CanvasPanel_Qi") as CanvasPanel;
            pnlUnused = m_selfWidget.GetWidgetByName("CanvasPanel_Wei") as CanvasPanel;
            txtUnActivated = m_selfWidget.GetWidgetByName("TMTextBlock_Wei") as TMTextBlock;
            pnlNone = m_selfWidget.GetWidgetByName("CanvasPanel_Empty") as CanvasPanel;
        }
    }

    public class WardrobeAttrLine
    {
        public PrefabWidget m_selfWidget;
        public TMTextBlock txtName;
        public TMTextBlock txtLeft;
        public TMTextBlock txtRight;

        /// <summary>
        /// Attribute row with a name and two value columns.
        /// </summary>
        public WardrobeAttrLine()
        {
            m_selfWidget = PrefabWidget.LoadUI("/Game/UI/YiChu/Item_ShuXingXiao");
            txtName = m_selfWidget.GetWidgetByName("TMTextBlock_name") as TMTextBlock;
            txtLeft = m_selfWidget.GetWidgetByName("TMTextBlock_ShiJI") as TMTextBlock;
            txtRight = m_selfWidget.GetWidgetByName("TMTextBlock_Yuan") as TMTextBlock;
        }
    }

    public class WardrobeAttrLine2
    {
        public PrefabWidget m_selfWidget;
        public TMTextBlock txtName;
        public TMTextBlock txtValue;

        /// <summary>
        /// Attribute row with a name and a single value column.
        /// </summary>
        public WardrobeAttrLine2()
        {
            m_selfWidget = PrefabWidget.LoadUI("/Game/UI/YiChu/Item_ShuXingXiao2");
            txtName = m_selfWidget.GetWidgetByName("TMTextBlock_name") as TMTextBlock;
            txtValue = m_selfWidget.GetWidgetByName("TMTextBlock_ShiJI") as TMTextBlock;
        }
    }

    public class WardrobeAttrItem
    {
        public PrefabWidget mSelfWidget;
        public TMImage imgIcon;
        public TMTextBlock txtName;
        public TMTextBlock txtNum;

        /// <summary>
        /// Wraps an existing widget instead of loading a prefab.
        /// </summary>
        public WardrobeAttrItem(PrefabWidget widget)
        {
            mSelfWidget = widget;
            imgIcon = mSelfWidget.GetWidgetByName("TMImage_TuBiao") as TMImage;
            txtName = mSelfWidget.GetWidgetByName("TMTextBlock_name") as TMTextBlock;
            txtNum = mSelfWidget.GetWidgetByName("TMTextBlock_Yuan") as TMTextBlock;
        }
    }
}

/*
 * Wraps one entry of a map list prefab. The constructor finds the child widgets by name, wires the
 * button to the given click callback, fills the widgets from a MapItemShowData through SetData,
 * and then clears the selection. The icon comes either from a full sprite path or from a short
 * name placed into a fixed atlas folder path. How selection is shown depends on MapListType and on
 * whether a "choose" widget exists.
 */
using System;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameLogic;
using Server.Tools;
using Server.Data;

public class MapListItem
{
    public PrefabWidget m_MainWindow;
    public TextBlock lblName;
    public Widget m_Choose;
    public TMImage Icon;
    public TMButton btn;

    public CanvasPanel mPanelSelected;
    public TextBlock lblNameSelected;

    public QuadGoodsIcon goodIcon;

    public  TMImage mImage_ZM;

    public Action<MapListItem> m_OnClickCallBack;
    public int m_Index;

    public int Index { get { return m_Index; } }
    public string NameText
    {
        get { return lblName.text; } 
        set {
            lblName.text = value;
            lblNameSelected.text = value;
        }
    }

    /// <summary>
    /// Calls the click callback with this item, just as a button click does. It does not report
    /// selection state.
    /// </summary>
    public void IsSelected()
    {
        m_OnClickCallBack(this);
    }

    public GoodsData GoodsData
    {
        get { return m_GoodsData; }
        set
        {
            m_GoodsData = value;
            if (null != value)
            {
                if (goodIcon != null)
                {
                    goodIcon.SetVisibility(PELLAREX.UIVisibility.Visible);
                    goodIcon.SetGoodsData(value);
                }
            }
            else
            {
                if (goodIcon != null)
                {
                    goodIcon.SetVisibility(PELLAREX.UIVisibility.Collapsed);
                }
            }
        }
    }

    public string NameColor
    {
        set
        {
            if (false == string.IsNullOrEmpty(value))
            {
                if (null != lblName)
                    lblName.SetColor(value);
            }
        }
    }
    public bool ShowIcon
    {
        set
        {
            if (null != Icon)
                Icon.SetVisibility(value);
        }
    }
    public string IconSpriteName
    {
        set
        {
            if (false == string.IsNullOrEmpty(value))
            {
                ShowIcon = true;
                // The short name is passed as the argument for the {0} placeholder of the WorldMap
                // frames folder path.
                Icon.spriteName = StringUtil.substitute("/Game/UI/Atlas/0_20/WorldMap/Frames/{0}", value);
            }
            else
            {
                ShowIcon = false;
            }
        }
    }

    public string IconSpriteFullName
    {
        set
        {
            if (string.IsNullOrEmpty(value) == false)
            {
                ShowIcon = true;
                Icon.spriteName = value;
            }
            else
            {
                ShowIcon = false;
            }
        }
    }

    public string Tag
    {
        get;
        set;
    }

    public bool mSelected = false;
    /// <summary>
    /// Only the second branch stores mSelected. When a "choose" widget exists and the type is not
    /// Good, the getter keeps its previous value.
    /// </summary>
    public bool Select
    {
        get { return mSelected; }
        set {
            if (null != m_Choose && MapListType != MapListType.Good)
            {
                m_Choose.SetVisibility(value);
            }
            else
            {
                // Good-type items, and items without a "choose" widget, show selection by swapping
                // the plain name label for the selected panel. NameText keeps both labels' text
                // the same.
                lblName.Visibility = value ? UIVisibility.Hidden : UIVisibility.Visible;
                mPanelSelected.Visibility = value ? UIVisibility.Visible : UIVisibility.Hidden;
                mSelected = value;
            }
        }
    }

    public MapListType MapListType
    {
        get;
        set;
    }

    public TMImage HighExp;
    public GoodsData m_GoodsData;
    public int MonsterType = 0;

    public MapListItem(PrefabWidget _p, int _index, MapItemShowData itemData, Action<MapListItem> _OnClickCallBack)
    {
        m_MainWindow = _p;
        m_Index = _index;
        m_OnClickCallBack = _OnClickCallBack;

        lblName = m_MainWindow.GetWidgetByName("text") as TextBlock;
        Icon = m_MainWindow.GetWidgetByName("icon") as TMImage;
        m_Choose = m_MainWindow.GetWidgetByName("choose");

        btn = m_MainWindow.GetWidgetByName("btn") as TMButton;
        mPanelSelected = m_MainWindow.GetWidgetByName("Panel_Selected") as CanvasPanel;
        lblNameSelected = m_MainWindow.GetWidgetByName("TextBlock_0") as TextBlock;

        HighExp = m_MainWindow.GetWidgetByName("TMImage_69") as TMImage;
        // Stays hidden until SetData applies data.ShowHighExp.
        if (HighExp)
            HighExp.SetVisibility(false);

        mImage_ZM = m_MainWindow.GetWidgetByName("TMImage_Meng1") as TMImage;
        if (mImage_ZM)
            mImage_ZM.SetVisibility(false, false, false);

        PrefabWidget goodWidgt = m_MainWindow.GetWidgetByName("goodicon") as PrefabWidget;
        goodIcon = new QuadGoodsIcon(goodWidgt, null);
        goodIcon.AddGoodsTipEvent();
        if (null != btn)
            btn.OnClick = delegate { _OnClickCallBack(this); };

        SetData(itemData);
        // Runs after SetData because the Select setter reads MapListType, which SetData assigns.
        Select = false;
    }

    public void SetData(MapItemShowData data)
    {
        // Points the data object back at this item.
        data.itemUI = this;
        MapListType = data.MapListType;
        NameText = data.NameText;

        Tag = data.Tag;
        // The icon setters below can override this flag. An empty IconSpriteName hides the icon
        // even when data.ShowIcon is true, and any non-empty sprite shows it.
        ShowIcon = data.ShowIcon;

        string m_IconSpriteFullName = data.IconSpriteFullName;
        if (string.IsNullOrEmpty(m_IconSpriteFullName))
        {
            IconSpriteName = data.IconSpriteName;
        }
        else
        {
            IconSpriteFullName = m_IconSpriteFullName;
        }
        // A null GoodsData collapses the goods icon, and non-null data makes it visible and loads
        // it.
        GoodsData = data.GoodsData;
        // An empty or null color leaves the label's current color unchanged.
        NameColor = data.NameColor;
        MonsterType = data.MonsterType;

        if (HighExp != null)
        {
            HighExp.SetVisibility(data.ShowHighExp);
        }
    }

    /// <summary>
    /// Reapplies only the icon choice from SetData, with the full path taking priority over the
    /// short name.
    /// </summary>
    public void UpdateIconSprite(MapItemShowData data)
    {
        string m_IconSpriteFullName = data.IconSpriteFullName;
        if (string.IsNullOrEmpty(m_IconSpriteFullName))
        {
            IconSpriteName = data.IconSpriteName;
        }
        else
        {
            IconSpriteFullName = m_IconSpriteFullName;
        }
    }

    /// <summary>
    /// Only ever turns selection on. For example, with m_Index 3, Refresh(3) selects the item,
    /// while Refresh(5) leaves its state as it was.
    /// </summary>
    public void Refresh(int _curChooseIndex)
    {
        if (m_Index == _curChooseIndex)
        {
            Select = true;
        }
    }

    /// <summary>
    /// Shows or hides the overlay image that the constructor hides. Nothing happens when that
    /// widget was not found.
    /// </summary>
    public void SetZMIconShow(bool isShow)
    {
        if (null != mImage_ZM)
        {
            mImage_ZM.SetVisibility(isShow);
        }
    }
}

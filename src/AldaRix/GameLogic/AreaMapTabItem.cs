/*
 * Builds one tab of the area map list. The constructor looks up the tab's child widgets by name in
 * the given prefab and wires the button to report this tab to the owner's callback. It then fills
 * the icons and title from the tab's MapListType. SetData sorts the supplied map entries, rebuilds
 * the scroll box with one cell per entry and, in liemo mode, may select a random cell. SetSelectd
 * switches between the selected and normal look and shows the scroll box only for the selected
 * tab.
 */
using System;
using PELLAREX;
using System.Collections.Generic;
using AldaRix.GameFramework;
namespace AldaRix.GameLogic
{
    public class AreaMapTabItem
    {
        public PrefabWidget m_MainWindow;
        public CanvasPanel m_SelectedPanel;
        public CanvasPanel m_NormalPanel;
        /// <summary>
        /// Holds the map cells that SetData rebuilds on each call.
        /// </summary>
        public ScrollBox m_ScrollBox;
        public TMImage m_SelectIcon;
        public TMImage m_NormalIcon;
        public TMTextBlock m_SelectTitle;
        public TMTextBlock m_NormalTitle;
        public TMButton m_Button;
        /// <summary>
        /// The only widget besides the button that is tested before use; it is shown only for a
        /// selected tab in liemo mode.
        /// </summary>
        public TMImage mImage_QuYuXian;
        /// <summary>
        /// Set once in the constructor and read by InitTab to choose sprites and title; Type
        /// exposes it read-only, though the field itself is public.
        /// </summary>
        public MapListType m_Type;
        public MapListType Type { get { return m_Type; } }

        public AreaMapTabItem(PrefabWidget pw, MapListType type, Action<AreaMapTabItem> _OnClickBtn)
        {
            m_Type = type;
            m_MainWindow = pw;
            // Each lookup uses an as cast, so a missing or differently typed widget leaves its
            // field null. Only the button and the line image are checked, while InitTab
            // dereferences the icons and titles directly.
            m_SelectedPanel = m_MainWindow.GetWidgetByName("Panel_Selected") as CanvasPanel;
            m_NormalPanel = m_MainWindow.GetWidgetByName("Panel_Normal") as CanvasPanel;
            m_SelectIcon = m_MainWindow.GetWidgetByName("TMImage_Icon_Sel") as TMImage;
            m_NormalIcon = m_MainWindow.GetWidgetByName("TMImage_Icon_Nor") as TMImage;
            m_SelectTitle = m_MainWindow.GetWidgetByName("TMText_Selected") as TMTextBlock;
            m_NormalTitle = m_MainWindow.GetWidgetByName("TMText_Normal") as TMTextBlock;
            m_ScrollBox = m_MainWindow.GetWidgetByName("ScrollBox_List") as ScrollBox;
            m_Button = m_MainWindow.GetWidgetByName("Button") as TMButton;
            mImage_QuYuXian = m_MainWindow.GetWidgetByName("QuYuXian_Image") as TMImage;
            if (m_Button!=null)
            {
                // The callback receives this tab, so one handler shared by several tabs can tell
                // which one was clicked.
                m_Button.OnClick = () =>
                {
                    _OnClickBtn(this);
                };
            }
            // Runs last because it writes to the icon and title widgets that the lookups above
            // assign.
            InitTab();
        }

        public void InitTab()
        {
            string TabSelectedTexPath = "";
            string TabNormalTexPath = "";
            string TabName = "";
            // Priority, Good and Area share one sprite pair, while Monster and the three
            // MonsterZone types share another. NPC uses a literal title; every other case reads
            // its title from a Global.GetLang key.
            switch (m_Type)
            {
                case MapListType.Priority:
                    TabNormalTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon6_1_png";
                    TabSelectedTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon6_png";
                    TabName = Global.GetLang("STR_102065");
                    break;
                case MapListType.Monster:
                    TabNormalTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon7_png";
                    TabSelectedTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon7_1_png";
                    TabName = Global.GetLang("STR_102066");
                    break;
                case MapListType.NPC:
                    TabNormalTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon1_1_png";
                    TabSelectedTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon1_png";
                    TabName = "NPC";
                    break;
                case MapListType.Good:
                    TabNormalTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon6_1_png";
                    TabSelectedTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon6_png";
                    TabName = Global.GetLang("STR_102067");
                    break;
                case MapListType.Area:
                    TabNormalTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon6_1_png";
                    TabSelectedTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon6_png";
                    TabName = Global.GetLang("STR_102068");
                    break;
                case MapListType.MonsterZoneS:
                    TabNormalTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon7_png";
                    TabSelectedTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon7_1_png";
                    TabName = Global.GetLang("ZZLM_Text1");
                    break;
                case MapListType.MonsterZoneA:
                    TabNormalTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon7_png";
                    TabSelectedTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon7_1_png";
                    TabName = Global.GetLang("ZZLM_Text2");
                    break;
                case MapListType.MonsterZoneB:
                    TabNormalTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon7_png";
                    TabSelectedTexPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_icon7_1_png";
                    TabName = Global.GetLang("ZZLM_Text3");
                    break;
                default:
                    break;
            }
            m_SelectIcon.SetSprite(TabNormalTexPath);
            m_NormalIcon.SetSprite(TabSelectedTexPath);
            m_SelectTitle.text = TabName;
            m_NormalTitle.text = TabName;
        }

        public void SetData(List<MapItemShowData> itemList, int choose, Action<MapListItem> OnClickCellCallBack, bool isLiemo, bool isNewMap)
        {
            // Only pairs where both entries have a positive MonsterType are ordered; a pair
            // involving a non-positive type compares as equal. The key is the type's tab priority
            // plus 1 when ShowHighExp is false. For priority 2, a high-exp map scores 2 and a
            // normal one scores 3, so the high-exp map comes first.
            itemList.Sort((MapItemShowData a, MapItemShowData b) =>
            {
                if (a.MonsterType > 0 && b.MonsterType > 0)
                {
                    int aPriority = GameCore.MonsterTypeBehaviour.AreaMapTabPriority(a.MonsterType)
                        + (a.ShowHighExp ? 0 : 1); // 高经验地图优先显示
                    int bPriority = GameCore.MonsterTypeBehaviour.AreaMapTabPriority(b.MonsterType)
                        + (b.ShowHighExp ? 0 : 1); // 高经验地图优先显示
                    return aPriority.CompareTo(bPriority);
                }
                return 0;
            });
            if (m_ScrollBox != null)
            {
                // Old cells are removed first so that repeated calls replace the entries instead
                // of adding to them.
                m_ScrollBox.ClearChildren();
                List<MapListItem> OnList = new List<MapListItem>();
                for (int i = 0; i < itemList.Count; i++)
                {
                    //轮回殿不显示乱斗区Tab
                    if(isLiemo && GameCore.MonsterTypeBehaviour.IsHiddenOnLieMoTab(itemList[i].MonsterType))
                    {
                        continue;
                    }
                    // Each kept entry gets a freshly loaded cell, and isNewMap picks which cell
                    // prefab is used.
                    PrefabWidget cell = PrefabWidget.LoadUI(isNewMap ? "/Game/UI/map/AreaMapCellDXC" : "/Game/UI/map/AreaMapCell");
                    // i is the position in the sorted itemList, so when liemo entries are skipped
                    // the indices handed to the cells leave gaps.
                    MapListItem item = new MapListItem(cell, i, itemList[i], OnClickCellCallBack);
                    item.Refresh(choose);
                    m_ScrollBox.AddChild(cell);
                    OnList.Add(item);
                }

                // Runs only in liemo mode after at least one cell is built. If any cell reports
                // Select after its Refresh, the early return keeps that choice. Otherwise the cell
                // at the pre-drawn random index is selected.
                if (isLiemo && OnList.Count > 0)
                {
                    int index = ZalbeRia.Random.Range(0, OnList.Count);
                    foreach(MapListItem mli in OnList)
                    {
                        if (mli.Select)
                        {
                            return;
                        }
                    }
                    OnList[index].IsSelected();
                }
            }
        }

        public void SetSelectd(bool sel, bool IsLieMo = false)
        {
            // The selected and normal panels are exclusive: one is Visible and the other
            // Collapsed. The scroll box uses Hidden rather than Collapsed when the tab is not
            // selected.
            m_SelectedPanel.Visibility = sel ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;
            m_NormalPanel.Visibility = !sel ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;
            m_ScrollBox.Visibility = sel ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Hidden;
            // The double negation depends on a user-defined operator of the image's type to test
            // the reference before the image is set.
            if(!!mImage_QuYuXian)
                mImage_QuYuXian.Visibility = (sel && IsLieMo) ? UIVisibility.Visible : UIVisibility.Hidden;
        }

        public void HideScroll()
        {
        }

        public void ShowScroll()
        {
        }

    }
}

/*
 * Keeps a small pool of goods icon widgets so icons can be reused instead of rebuilt.
 * ReleaseGoodsIcon hides an icon, parks its widget on a cache panel taken from the main top-left
 * view, and inserts it at the front of the list. GetGoodsIcon takes widgets from the end, so the
 * earliest released widget is reused first. When the pool is empty or caching is off, a fresh icon
 * is built. ClearCacheWidget empties the list and forgets the panel, so the next release looks the
 * panel up again.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameFramework;
    using Server.Data;
    using System.Collections.Generic;
    using ZalbeRia;
    using PELLAREX;

    public class GoodsIconManager
    {
        /// <summary>
        /// Upper bound on the list; ReleaseGoodsIcon stops adding once Count reaches it.
        /// </summary>
        public static int PoolSize = 10;
        public List<PrefabWidget> listCacheGoodsIcon = new List<PrefabWidget>();
        public static bool IsEnableCache = true;
        public static GoodsIconManager _instance;
        public CanvasPanel iconCachePanel;

        public void addGoodsIconWidgetToCachePanel(PrefabWidget iconWidget)
        {
            this.initCachePanel();
            // If the view is not open the panel stays null, so the widget is not parented here,
            // yet ReleaseGoodsIcon still adds it to the list.
            if (this.iconCachePanel != null)
            {
                PrefabWidget child = iconWidget;
                this.iconCachePanel.AddChild(child);
                // Offsets by child count after adding, e.g. a panel that held two children places
                // this one at x=300.
                child.slotPosition = new Vector2(100 * this.iconCachePanel.GetChildCount(), 0f);
            }
        }

        public void ClearCacheWidget()
        {
            if (this.listCacheGoodsIcon != null)
            {
                this.listCacheGoodsIcon.Clear();
            }
            this.iconCachePanel = null;
        }

        public QuadGoodsIcon GetGoodsIcon(GoodsData goodsData)
        {
            if (!IsEnableCache)
            {
                return new QuadGoodsIcon(goodsData);
            }
            QuadGoodsIcon icon = null;
            while (this.listCacheGoodsIcon.Count > 0)
            {
                PrefabWidget widget = this.listCacheGoodsIcon[this.listCacheGoodsIcon.Count - 1];
                this.listCacheGoodsIcon.RemoveAt(this.listCacheGoodsIcon.Count - 1);
                // Entries that test false are dropped and the loop tries the next one.
                if (widget)
                {
                    widget.ResetToOriginal();
                    icon = new QuadGoodsIcon(widget, goodsData);
                    // Undoes the Collapsed state set on release.
                    icon.SetVisibility(UIVisibility.SelfHitTestInvisible);
                    return icon;
                }
            }
            icon = new QuadGoodsIcon(goodsData);
            return icon;
        }

        public QuadGoodsIcon GetGoodsIcon(PrefabWidget iconWidget)
        {
            return new QuadGoodsIcon(iconWidget, null);
        }

        public void ReleaseGoodsIcon(QuadGoodsIcon icon)
        {
            // Rejected icons are left untouched and not pooled.
            if (icon == null || !IsEnableCache || this.listCacheGoodsIcon.Count >= PoolSize)
            {
                return;
            }
            icon.SetVisibility(UIVisibility.Collapsed);
            PrefabWidget widget = icon.MainWidget;
            if (widget != null)
            {
                this.addGoodsIconWidgetToCachePanel(widget);
                this.listCacheGoodsIcon.Insert(0, widget);
            }
        }

        public void initCachePanel()
        {
            if (this.iconCachePanel == null)
            {
                MainUILeftTopView view = UIViewManager.Instance.GetView(UIViewID.MainUILeftTop) as MainUILeftTopView;
                if (view == null)
                {
                    return;
                }
                this.iconCachePanel = view.MainWindow.GetWidgetByName("GoodsIconPanel") as CanvasPanel;
            }
        }

        public static GoodsIconManager Instance
        {
            get
            {
                // Created on first access.
                if (_instance == null)
                {
                    _instance = new GoodsIconManager();
                }
                return _instance;
            }
        }
    }
}

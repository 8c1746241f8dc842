/*
 * Defines a settlement (结算) view and two widget wrappers. XueSeJieSuanView loads its layout on
 * open and binds its widgets by name into public fields. A toggle switches it between a reward
 * panel and a score panel, and mCurShowType records which one is shown. XueSePaiMingItem and
 * XueSePeople each wrap one prefab widget, either loading a new instance from a fixed path or
 * adopting one passed in. Both constructors bind the same child names.
 */
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 雪色王国血战结算
    /// </summary>
    public class XueSeJieSuanView : UIView
    {
        public PELLAREX.TMTextBlock mTMTextBlock_num;
        public PELLAREX.TMImage mTMImage_MVP;
        public PELLAREX.TMTextBlock mTMTextBlock_JiFen;
        public PELLAREX.TMImage mTMImage_Coin;
        public PELLAREX.TextBlock mText_Coin;
        public PELLAREX.TMImage mTMImage_Exp;
        public PELLAREX.TextBlock mText_Exp;
        public PELLAREX.Toggle mTMToggle_QieHuan;
        public PELLAREX.TMTextBlock mTMTextBlock_PanelName;
        public PELLAREX.TMButton mTMButton_AddF;
        public PELLAREX.TMTextBlock mTMTextBlock_Quit;
        public PELLAREX.CanvasPanel mCanvasPanel_JIangLI;
        public PELLAREX.TMGridCanvasPanel mTMGrid_AwardList;
        public PELLAREX.TMGridCanvasPanel mTMGrid_RoleList;
        public PELLAREX.CanvasPanel mCanvasPanel_JiFen;
        public PELLAREX.ListView mListView_RankList;

        /// <summary>
        /// Starts at JiangLi, and only OnChangePanelClick changes it.
        /// </summary>
        public ResultType mCurShowType = ResultType.JiangLi;

        protected internal override void OnOpen(params object[] paras)
        {
            // The LoadUI result becomes mMainWindow, the root that every GetWidgetByName lookup
            // below searches, so this call must come first.
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();

            // Each lookup uses 'as', so a missing name or a widget of another type leaves the
            // field null instead of throwing.
            mTMTextBlock_num = mMainWindow.GetWidgetByName("_TMTextBlock_num") as TMTextBlock;
            mTMImage_MVP = mMainWindow.GetWidgetByName("_TMImage_MVP") as TMImage;
            mTMTextBlock_JiFen = mMainWindow.GetWidgetByName("_TMTextBlock_JiFen") as TMTextBlock;
            mTMImage_Coin = mMainWindow.GetWidgetByName("_TMImage_Coin") as TMImage;
            mText_Coin = mMainWindow.GetWidgetByName("_Text_Coin") as TextBlock;
            mTMImage_Exp = mMainWindow.GetWidgetByName("_TMImage_Exp") as TMImage;
            mText_Exp = mMainWindow.GetWidgetByName("_Text_Exp") as TextBlock;
            mTMToggle_QieHuan = mMainWindow.GetWidgetByName("_TMToggle_QieHuan") as Toggle;
            mTMTextBlock_PanelName = mMainWindow.GetWidgetByName("_TMTextBlock_PanelName") as TMTextBlock;
            mTMButton_AddF = mMainWindow.GetWidgetByName("_TMButton_AddF") as TMButton;
            mTMTextBlock_Quit = mMainWindow.GetWidgetByName("_TMTextBlock_Quit") as TMTextBlock;
            mCanvasPanel_JIangLI = mMainWindow.GetWidgetByName("_CanvasPanel_JIangLI") as CanvasPanel;
            mTMGrid_AwardList = mMainWindow.GetWidgetByName("_TMGrid_AwardList") as TMGridCanvasPanel;
            mTMGrid_RoleList = mMainWindow.GetWidgetByName("_TMGrid_RoleList") as TMGridCanvasPanel;
            mCanvasPanel_JiFen = mMainWindow.GetWidgetByName("_CanvasPanel_JiFen") as CanvasPanel;
            mListView_RankList = mMainWindow.GetWidgetByName("_ListView_RankList") as ListView;

            // Needs the toggle bound above; if that lookup returned null, this line throws. Panel
            // visibility is not set here, so both panels keep their layout state until the toggle
            // first changes.
            mTMToggle_QieHuan.OnCheckStateChanged = OnChangePanelClick;
        }

        public override string GetUIPath()
        {
            // OnOpen loads this asset path through GetUIPath.
            return "/Game/UI/XueSe/XueSeJieSuan";
        }

        /// <summary>
        /// Checked shows the score panel, hides the reward panel and records PaiMing; unchecked
        /// does the reverse and records JiangLi. Each branch sets both panels, so after any change
        /// exactly one of them is visible.
        /// </summary>
        void OnChangePanelClick(Toggle owner, bool isCkecked)
        {
            if (isCkecked)
            {
                mCurShowType = ResultType.PaiMing;
                mCanvasPanel_JiFen.SetVisibility(true);
                mCanvasPanel_JIangLI.SetVisibility(false);
            }
            else
            {
                mCurShowType = ResultType.JiangLi;
                mCanvasPanel_JiFen.SetVisibility(false);
                mCanvasPanel_JIangLI.SetVisibility(true);
            }
        }
    }

    /// <summary>
    /// Wraps one XueSePaiMingItem prefab instance and exposes its child widgets as fields.
    /// </summary>
    public class XueSePaiMingItem
    {
        public PELLAREX.TMTextBlock mTMTextBlock_name;
        public PELLAREX.TMImage mTMImage_DuiZhang;
        public PELLAREX.TMImage mTMImage_MVP;
        public PELLAREX.TMTextBlock mTMTextBlock_lv;
        public PELLAREX.TMTextBlock mTMTextBlock_job;
        public PELLAREX.TMTextBlock mTMTextBlock_PaiMing;
        public PELLAREX.TMTextBlock mTMTextBlock_JiFen;
        public PELLAREX.TMTextBlock mTMTextBlock_737;

        public PELLAREX.PrefabWidget mXueSePaiMingItem;
        /// <summary>
        /// Setting this replaces only the root reference; the child fields keep pointing into the
        /// previous widget.
        /// </summary>
        public PELLAREX.PrefabWidget PrefabWidget_XueSePaiMingItem
        {
            set { mXueSePaiMingItem = value; }
            get { return mXueSePaiMingItem; }
        }

        /// <summary>
        /// Loads a new instance from the fixed prefab path before binding its children.
        /// </summary>
        public XueSePaiMingItem()
        {
            mXueSePaiMingItem = PrefabWidget.LoadUI("/Game/UI/XueSe/XueSePaiMingItem");

            mTMTextBlock_name = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_name") as TMTextBlock;
            mTMImage_DuiZhang = mXueSePaiMingItem.GetWidgetByName("_TMImage_DuiZhang") as TMImage;
            mTMImage_MVP = mXueSePaiMingItem.GetWidgetByName("_TMImage_MVP") as TMImage;
            mTMTextBlock_lv = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_lv") as TMTextBlock;
            mTMTextBlock_job = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_job") as TMTextBlock;
            mTMTextBlock_PaiMing = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_PaiMing") as TMTextBlock;
            mTMTextBlock_JiFen = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_JiFen") as TMTextBlock;
            mTMTextBlock_737 = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_737") as TMTextBlock;
        }
        /// <summary>
        /// Adopts a widget the caller already has and binds the same child names. A null argument
        /// throws at the first lookup.
        /// </summary>
        public XueSePaiMingItem(PELLAREX.PrefabWidget ItemWidget)
        {
            mXueSePaiMingItem = ItemWidget;

            mTMTextBlock_name = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_name") as TMTextBlock;
            mTMImage_DuiZhang = mXueSePaiMingItem.GetWidgetByName("_TMImage_DuiZhang") as TMImage;
            mTMImage_MVP = mXueSePaiMingItem.GetWidgetByName("_TMImage_MVP") as TMImage;
            mTMTextBlock_lv = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_lv") as TMTextBlock;
            mTMTextBlock_job = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_job") as TMTextBlock;
            mTMTextBlock_PaiMing = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_PaiMing") as TMTextBlock;
            mTMTextBlock_JiFen = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_JiFen") as TMTextBlock;
            mTMTextBlock_737 = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_737") as TMTextBlock;
        }
    }
    /// <summary>
    /// Wraps one XueSePeople prefab instance, including a nested PrefabWidget for _TouXiang, two
    /// buttons and two rich-text blocks.
    /// </summary>
    public class XueSePeople
    {
        public PELLAREX.PrefabWidget mTouXiang;
        public PELLAREX.TMTextBlock mTMTextBlock_ZhuanZhi;
        public PELLAREX.TMTextBlock mTMTextBlock_name;
        public PELLAREX.TMImage mTMImage_DuiZhang;
        public PELLAREX.TMButton mTMButton_AddF;
        public PELLAREX.TMButton mTMButton_AddZ;
        public PELLAREX.RichTextBlock mRichTextBlock_FAdd;
        public PELLAREX.RichTextBlock mRichTextBlock_ZMAdd;

        public PELLAREX.PrefabWidget mXueSePeople;
        /// <summary>
        /// As with the ranking item, setting this does not rebind the child fields.
        /// </summary>
        public PELLAREX.PrefabWidget PrefabWidget_XueSePeople
        {
            set { mXueSePeople = value; }
            get { return mXueSePeople; }
        }

        public XueSePeople()
        {
            // Loads a new instance from the fixed XueSePeople prefab path.
            mXueSePeople = PrefabWidget.LoadUI("/Game/UI/XueSe/XueSePeople");

            mTouXiang = mXueSePeople.GetWidgetByName("_TouXiang") as PrefabWidget;
            mTMTextBlock_ZhuanZhi = mXueSePeople.GetWidgetByName("_TMTextBlock_ZhuanZhi") as TMTextBlock;
            mTMTextBlock_name = mXueSePeople.GetWidgetByName("_TMTextBlock_name") as TMTextBlock;
            mTMImage_DuiZhang = mXueSePeople.GetWidgetByName("_TMImage_DuiZhang") as TMImage;
            mTMButton_AddF = mXueSePeople.GetWidgetByName("_TMButton_AddF") as TMButton;
            mTMButton_AddZ = mXueSePeople.GetWidgetByName("_TMButton_AddZ") as TMButton;
            mRichTextBlock_FAdd = mXueSePeople.GetWidgetByName("_RichTextBlock_FAdd") as RichTextBlock;
            mRichTextBlock_ZMAdd = mXueSePeople.GetWidgetByName("_RichTextBlock_ZMAdd") as RichTextBlock;
        }
        /// <summary>
        /// Binds into a widget supplied by the caller instead of loading one; a null argument
        /// throws at the first lookup.
        /// </summary>
        public XueSePeople(PELLAREX.PrefabWidget ItemWidget)
        {
            mXueSePeople = ItemWidget;

            mTouXiang = mXueSePeople.GetWidgetByName("_TouXiang") as PrefabWidget;
            mTMTextBlock_ZhuanZhi = mXueSePeople.GetWidgetByName("_TMTextBlock_ZhuanZhi") as TMTextBlock;
            mTMTextBlock_name = mXueSePeople.GetWidgetByName("_TMTextBlock_name") as TMTextBlock;
            mTMImage_DuiZhang = mXueSePeople.GetWidgetByName("_TMImage_DuiZhang") as TMImage;
            mTMButton_AddF = mXueSePeople.GetWidgetByName("_TMButton_AddF") as TMButton;
            mTMButton_AddZ = mXueSePeople.GetWidgetByName("_TMButton_AddZ") as TMButton;
            mRichTextBlock_FAdd = mXueSePeople.GetWidgetByName("_RichTextBlock_FAdd") as RichTextBlock;
            mRichTextBlock_ZMAdd = mXueSePeople.GetWidgetByName("_RichTextBlock_ZMAdd") as RichTextBlock;
        }
    }
}

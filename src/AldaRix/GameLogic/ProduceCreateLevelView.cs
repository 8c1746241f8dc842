/*
 * Shows production-level progress: a level label, a points counter and bar, and one or two level
 * cards that each show a title icon and its attribute rows. ProduceLevelView.OnOpen loads the
 * layout, wires the close and instruction buttons, and reads the current level and points from its
 * parameters. It then decides which cards to fill: only the first level as not yet reached at
 * level 0, only the last level as reached at the top level, and otherwise the current level as
 * reached beside the next level as not reached. ProduceLevelItem binds its widgets once in the
 * constructor, and SetInfo refreshes them for each level record.
 */
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class ProduceLevelItem
    {
        /// <summary>
        /// Root widget of the card; every child widget below is looked up by name inside it.
        /// </summary>
        public PrefabWidget mMainWindow;     
        private TextBlock txtName;
        private TitleItemIcon icon;
        private HorizontalBox boxActivate;
        private TextBlock txtActivateLevel;
        private TextBlock txtHasActivated;
        private VerticalBox boxVertical;

        public ProduceLevelItem(PrefabWidget pw)
        {
            mMainWindow = pw;
            txtName = mMainWindow.GetWidgetByName("TextBlock_3") as TextBlock;
            var parent = mMainWindow.GetWidgetByName("TitleItem_Icon") as PrefabWidget;
            // The icon is first built from title record 1; SetInfo later calls Refresh on it with
            // the title of the level it displays.
            TitleRegisterVO vovo = ConfigVO<TitleRegisterVO>.Instance.GetData(1);
            icon = new TitleItemIcon(parent, vovo, true);
            txtActivateLevel = mMainWindow.GetWidgetByName("TextBlock_Nub") as TextBlock;
            txtHasActivated = mMainWindow.GetWidgetByName("TextBlock_Get") as TextBlock;
            boxActivate = mMainWindow.GetWidgetByName("HorizontalBox_NotGet") as HorizontalBox;
            boxVertical = mMainWindow.GetWidgetByName("VerticalBox_171") as VerticalBox;
        }

        /// <summary>
        /// The reach flag only switches the label and which status widget is visible; the title
        /// icon and attribute rows always come from vo.TitleId.
        /// </summary>
        public void SetInfo(ProduceCreateLvVO vo, bool reach)
        {
            if (reach)
            {
                txtName.text = Global.GetLang("STR_101707");
                txtHasActivated.SetVisibility(true);
                boxActivate.SetVisibility(false);
            }
            else
            {
                txtName.text = Global.GetLang("STR_101708");
                txtHasActivated.SetVisibility(false);
                boxActivate.SetVisibility(true);
                // Only cards that are not reached show the activation box, whose text is vo.ID
                // formatted by ToString_Region followed by a localized suffix.
                txtActivateLevel.text = Global.ToString_Region(vo.ID) + Global.GetLang("STR_101709");
            }

            var titleVO = ConfigVO<TitleRegisterVO>.Instance.GetData(vo.TitleId);
            icon.Refresh(titleVO);

            // Rows are cleared before new ones are added, so calling SetInfo again replaces the
            // attribute list instead of adding to it.
            boxVertical.ClearChildren();
            var attrs = titleVO.Attributes;
            foreach (var item in attrs)
            {
                PrefabWidget tmp = PrefabWidget.LoadUI("/Game/UI/ChengWei/TitleAttributeItem");
                // Each loaded row is bound to one attribute id and value before it is added to the
                // vertical box, one row per entry in titleVO.Attributes.
                var aa = new TitleAttributeView(tmp, item.AttributeID, item.AttributeValue);
                boxVertical.AddChild(tmp);
            }
        }
    }

    public class ProduceLevelView : UIView
    {
        TextBlock txtLevel ;
        TextBlock txtProgress;
        ProgressBar bar ;
        TMButton btnInstruction ;
        TMButton btnClose;
        HorizontalBox box ;
        PrefabWidget prefabLeft ;
        ProduceLevelItem left;
        PrefabWidget prefabRight ;
        ProduceLevelItem right;
        CanvasPanel pnlMiddle;

        /// <summary>
        /// parameters[0] must be the current level and parameters[1] the current points, both boxed
        /// ints; a missing entry or another type makes the casts below throw.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/HeCheng/Produce_Lv", true);
            
            txtLevel = mMainWindow.GetWidgetByName("TextBlock_Lv") as TextBlock;
            txtProgress = mMainWindow.GetWidgetByName("TextBlock_2") as TextBlock;
            bar = mMainWindow.GetWidgetByName("ProgressBar_Lucky") as ProgressBar;
            btnInstruction = mMainWindow.GetWidgetByName("TMButton_128") as TMButton;
            btnClose = mMainWindow.GetWidgetByName("_Close") as TMButton;
            box = mMainWindow.GetWidgetByName("Horizontal Box") as HorizontalBox;
            prefabLeft = mMainWindow.GetWidgetByName("Produce_LvItem") as PrefabWidget;
            left = new ProduceLevelItem(prefabLeft);
            prefabRight = mMainWindow.GetWidgetByName("Produce_LvItem_C_0") as PrefabWidget;
            right = new ProduceLevelItem(prefabRight);
            pnlMiddle = mMainWindow.GetWidgetByName("CanvasPanel_339") as CanvasPanel;

            btnClose.OnClick = () =>
            {
                CloseWindow();
            };

            btnInstruction.OnClick = () =>
            {
                CommonInstructionView.Open(btnInstruction, 13);
            };

            AddToViewport();

            int curLevel = (int)parameters[0];

            txtLevel.text = "Lv." + Global.ToString_Region(curLevel);
            int curPoint = (int)parameters[1];
            // The level count doubles as the ID of the last level, so the code assumes level
            // records are numbered from 1 up to this count.
            int totalLevelCount = ConfigVO<ProduceCreateLvVO>.Instance.GetDataList().Count;
            ProduceCreateLvVO vo = null;
            // Example with 10 level records: level 0 shows only level 1 as not reached; level 10
            // shows only level 10 as reached; level 4 shows level 4 reached on the left and level
            // 5 not reached on the right. In the first two cases the middle panel and right card
            // are hidden.
            if (curLevel == 0)
            {
                pnlMiddle.SetVisibility(false);
                prefabRight.SetVisibility(false);
                vo = ConfigVO<ProduceCreateLvVO>.Instance.GetData(1);
                left.SetInfo(vo, false);
                txtProgress.text = Global.ToString_Region(curPoint) + "/" + Global.ToString_Region(vo.NeedPoint);
            }
            else if (curLevel == totalLevelCount)
            {
                pnlMiddle.SetVisibility(false);
                prefabRight.SetVisibility(false);
                // At the top level there is no next level, so progress is measured against the
                // last level's own NeedPoint.
                vo = ConfigVO<ProduceCreateLvVO>.Instance.GetData(totalLevelCount);
                left.SetInfo(vo, true);
            }
            else
            {
                left.SetInfo(ConfigVO<ProduceCreateLvVO>.Instance.GetData(curLevel), true);
                vo = ConfigVO<ProduceCreateLvVO>.Instance.GetData(curLevel + 1);
                right.SetInfo(vo, false);
            }

            // Every branch sets vo, so the text and bar always use the level being worked toward,
            // or the last level at the top. Example: 30 points with NeedPoint 120 gives "30/120"
            // and a bar value of 0.25.
            txtProgress.text = Global.ToString_Region(curPoint) + "/" + Global.ToString_Region(vo.NeedPoint);
            // The float cast avoids integer division; if NeedPoint is 0, float division gives
            // infinity or NaN instead of throwing.
            bar.SetValue((float)curPoint / vo.NeedPoint);
        }
    }
}

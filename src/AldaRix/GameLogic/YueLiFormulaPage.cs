/*
 * Fills one page of the formula book from a ProduceKnowledgeVO and wires that page's produce
 * button. YueLiFormulaPage.SetInfo resolves the goods row and the unlock row for the entry. It
 * then searches the listFirstInfo and listActiveInfo records held on the shared YueLiProduceView,
 * and fills listShow with the child formulas that OnGenerateEntry later turns into list rows.
 * YueLiFormulaIcon draws the item icon inside that page, and YueLiMuLuItem is one catalogue entry
 * that raises a jump-to-page event carrying the page number given to it.
 */
using PELLAREX;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class YueLiFormulaPage
    {
        public PrefabWidget mMainWindow;

        private CanvasPanel pnlPoint;
        private TMTextBlock txtPoint;

        private TMTextBlock txtName;

        private YueLiFormulaIcon icon;

        private TMTextBlock txtTime;
        private RichTextBlock txtTimeBody;
        private TMTextBlock txtWho;
        private RichTextBlock txtWhoBody;

        private RichTextBlock txtInfo;
        private RichTextBlock txtAttribute;

        private ListView grid;

        private TMTextBlock txtUnactivated;
        private TMTextBlock txtUnactivated2;
        private TMImage imgActivated;

        private YueLiProduceView ProduceView;

        /// <summary>
        /// Child formulas of the shown entry. SetInfo writes this list and OnGenerateEntry reads
        /// it, so it must be filled before grid.AddItemData asks for rows.
        /// </summary>
        private List<ProduceChildrenFormulaVO> listShow = new List<ProduceChildrenFormulaVO>();

        private TMButton mProduceBtn;
        /// <summary>
        /// The entry last passed to SetInfo with a non-null value; GoToProduceUI_Evt reads its item
        /// ID.
        /// </summary>
        private ProduceKnowledgeVO knowledgeVO = null;

        public YueLiFormulaPage(PrefabWidget pw,YueLiProduceView entranceView)
        {
            mMainWindow = pw;
            this.ProduceView = entranceView;

            pnlPoint = mMainWindow.GetWidgetByName("CanvasPanel_TipsNew") as CanvasPanel;
            txtPoint = mMainWindow.GetWidgetByName("TMText_PointValueAdd") as TMTextBlock;

            txtName = mMainWindow.GetWidgetByName("TMTextBlock_Name") as TMTextBlock;
            PrefabWidget icon_pw = mMainWindow.GetWidgetByName("YueLi_MuLuItem_2") as PrefabWidget;
            icon = new YueLiFormulaIcon(icon_pw);
            txtTime = mMainWindow.GetWidgetByName("TMTextBlock_Time") as TMTextBlock;
            txtTimeBody = mMainWindow.GetWidgetByName("TMTextBlock_name1") as RichTextBlock;
            txtWho = mMainWindow.GetWidgetByName("TMTextBlock_4") as TMTextBlock;
            txtWhoBody = mMainWindow.GetWidgetByName("TMTextBlock_name2") as RichTextBlock;

            txtInfo = mMainWindow.GetWidgetByName("RichTextBlock_MiaoShu") as RichTextBlock;
            txtAttribute = mMainWindow.GetWidgetByName("RichTextBlock_ShuXing") as RichTextBlock;

            grid = mMainWindow.GetWidgetByName("TMListView_243") as ListView;
            txtUnactivated = mMainWindow.GetWidgetByName("TMTextBlock_Activated") as TMTextBlock;
            txtUnactivated2 = mMainWindow.GetWidgetByName("TMTextBlock_Activated_1") as TMTextBlock;
            imgActivated = mMainWindow.GetWidgetByName("TMImage_YiJiHuo") as TMImage;

            // Rows of the grid are built by OnGenerateEntry from listShow, not from data held by
            // the list view.
            grid.OnGenerateEntry = OnGenerateEntry;

            mProduceBtn = mMainWindow.GetWidgetByName("TMButton_Produce") as TMButton;
            mProduceBtn.OnClick = GoToProduceUI_Evt;
            // The button starts out shown; SetInfo then shows it only when the formula is
            // activated.
            mProduceBtn.SetVisibility(true, false, true);
        }


        public void SetInfo(ProduceKnowledgeVO vo)
        {
            // A null entry leaves every widget on the page as it was.
            if (vo == null) return;
            knowledgeVO = vo;
            // The title and the icon come from the goods table row for vo.item, not from the
            // knowledge entry itself.
            GoodVO good = FlatBufferVO<GoodVO>.Instance.GetData(vo.item);
            txtName.text = good.Title_Language;

            icon.SetIcon(good);
            txtInfo.text = vo.BookDescribe;
            txtAttribute.text = vo.BookEffect;
            txtPoint.text = Global.ToString_Region(vo.KnowledgePoint);

            // This is a linear scan for the first UnlockPeriodVO whose ID equals vo.UnlockWay. Its
            // Parameter is the formula ID that the first-unlock, activation and child-formula
            // searches below compare against.
            List<UnlockPeriodVO> listData = ConfigVO<UnlockPeriodVO>.Instance.GetDataList();
            UnlockPeriodVO unlockVO = null;
            foreach (UnlockPeriodVO vo1 in listData)
            {
                if (vo1.ID == vo.UnlockWay)
                {
                    unlockVO = vo1;
                    break;
                }
            }
            // Without an unlock row the method stops here. The name, icon, texts and points are
            // updated, but the author, date, grid and visibility states keep what the previous
            // call set.
            if (unlockVO == null) return;

            // The list is cleared before either branch, so on an unactivated page OnGenerateEntry
            // finds nothing to build.
            listShow.Clear();
            bool isFirstActivated = false;

            // Each label is reset on every call before the searches below fill in its body text.
            txtWho.text = Global.GetLang("STR_101768");

            // The first record whose formulaId matches supplies the role name. With no list or no
            // match, the fallback text below is used instead.
            if (this.ProduceView.listFirstInfo != null)
            {
                foreach (ProduceFormulaFirstInfo info in this.ProduceView.listFirstInfo)
                {
                    if (info.formulaId == unlockVO.Parameter)
                    {
                        txtWhoBody.text = info.roleName;

                        isFirstActivated = true;
                        break;
                    }
                }
            }
            if (!isFirstActivated)
            {
                txtWhoBody.text = Global.GetLang("STR_101769");
            }

            bool isActivated = false;
            txtTime.text = Global.GetLang("STR_101770");

            // Activation is looked up the same way. A match writes the activation date as
            // yyyy-MM-dd and shows the activated image.
            if (this.ProduceView.listActiveInfo != null)
            {
                foreach (ProduceFormulaActiveInfo info in this.ProduceView.listActiveInfo)
                {
                    if (info.formulaId == unlockVO.Parameter)
                    {
                        txtTimeBody.text = info.activeTime.ToString("yyyy-MM-dd");
                        imgActivated.SetVisibility(true);

                        isActivated = true;
                        break;
                    }
                }
            }

            // The produce button is visible exactly when a matching activation record was found.
            mProduceBtn.SetVisibility(isActivated, false, true);

            if (isActivated)
            {
                // Collects every child formula whose ParentFormulaID equals the unlock Parameter,
                // keeping config order. For example, three matches lead to grid.AddItemData(3).
                List<ProduceChildrenFormulaVO> listData1 = ConfigVO<ProduceChildrenFormulaVO>.Instance.GetDataList();
                foreach (ProduceChildrenFormulaVO vo2 in listData1)
                {
                    if (vo2.ParentFormulaID == unlockVO.Parameter)
                    {
                        listShow.Add(vo2);
                    }
                }
                grid.AddItemData(listShow.Count);
                txtUnactivated.SetVisibility(false);
                txtUnactivated2.SetVisibility(false);
                grid.SetVisibility(true, false, true);
                pnlPoint.SetVisibility(true);

            }
            else
            {
                // When the formula is not activated, the date shows a fallback text, the two
                // unactivated notices take the grid's place, and the point panel is hidden.
                txtTimeBody.text = Global.GetLang("STR_101771");
                imgActivated.SetVisibility(false);
                txtUnactivated.SetVisibility(true);
                txtUnactivated2.SetVisibility(true);
                grid.SetVisibility(false, false, true);
                pnlPoint.SetVisibility(false);
            }


        }

        /// <summary>
        /// Builds one row. Index counts from 1, so row 1 shows listShow[0]. The last argument is
        /// true only when listShow holds exactly one child formula.
        /// </summary>
        public void OnGenerateEntry(int index, PrefabWidget prefab)
        {
            // Returns at once when SetInfo left no child formulas.
            if (listShow == null || listShow.Count == 0) return;
            YueLiFormulaItem item = new YueLiFormulaItem(prefab);
            item.SetInfo(listShow[index - 1], index, listShow.Count == 1);
        }


        public void SetVisibility(bool visible)
        {
            mMainWindow.SetVisibility(visible);
        }



        /// <summary>
        /// Opens HeChengView with the item of the entry stored by the last SetInfo, but only when
        /// the ProduceView feature check passes.
        /// </summary>
        private void GoToProduceUI_Evt()
        {
            if (SystemOpen.IsGongNengOpend(SystemOpenID.ProduceView, true, false, false))
            {
                UIViewManager.Instance.OpenWindow(UIViewID.HeChengView, true, knowledgeVO.item, 204);
            }
        }

    }

    /// <summary>
    /// Wraps the item icon on a formula page; SetIcon draws only into the Icon child.
    /// </summary>
    public class YueLiFormulaIcon
    {

        public PrefabWidget mMainWindow;

        // 是否被选中
        private TMImage imgSelect;
        // 道具Icon
        private QuadGoodsIcon icon;

        public YueLiFormulaIcon(PrefabWidget pw)
        {
            mMainWindow = pw;

            imgSelect = mMainWindow.GetWidgetByName("SelectImage") as TMImage;

            PrefabWidget icon_pw = mMainWindow.GetWidgetByName("Icon") as PrefabWidget;
            icon = new QuadGoodsIcon(icon_pw, null);

        }
        /// <summary>
        /// Shows the goods by ID with the quality effect and the background image turned off.
        /// </summary>
        public void SetIcon(GoodVO vo)
        {
            icon.showQualityEffect = false;
            icon.SetGoodsDataByID(vo.ID, 1, false);
            icon.SetBackgroundImageVisibility(false);
        }
    }

    /// <summary>
    /// One catalogue entry. Clicking either its icon or its button raises YueLiProduceJumpPage with
    /// pageJump.
    /// </summary>
    public class YueLiMuLuItem
    {
        public PrefabWidget mMainWindow;

        // 道具Icon
        private QuadGoodsIcon icon;

        private TMTextBlock txtName;

        private TMImage imgActivated;

        private TMButton button;

        /// <summary>
        /// The page number sent by clicks; it stays 1 until SetInfo gives the real target.
        /// </summary>
        private int pageJump = 1;

        public YueLiMuLuItem(PrefabWidget pw)
        {
            mMainWindow = pw;

            txtName = mMainWindow.GetWidgetByName("TMTextBlock_Tag") as TMTextBlock;
            button = mMainWindow.GetWidgetByName("TMButton_Click") as TMButton;
            imgActivated = mMainWindow.GetWidgetByName("TMImage_PuTong") as TMImage;

            PrefabWidget icon_pw = mMainWindow.GetWidgetByName("Icon") as PrefabWidget;
            icon = new QuadGoodsIcon(icon_pw, null);

            // Both delegates read pageJump at click time, so a later SetInfo changes where they
            // jump without rewiring them.
            icon.OnClick = delegate ()
            {
                UIEventCenter.Instance.Execute(EventType.YueLiProduceJumpPage, pageJump);
            };

            button.OnClick = delegate ()
            {
                UIEventCenter.Instance.Execute(EventType.YueLiProduceJumpPage, pageJump);
            };
        }

        /// <summary>
        /// page is the book page to jump to, and activated controls whether TMImage_PuTong is
        /// visible.
        /// </summary>
        public void SetInfo(ProduceKnowledgeVO vo, int page, bool activated)
        {
            pageJump = page;
            GoodVO good = FlatBufferVO<GoodVO>.Instance.GetData(vo.item);
            txtName.text = good.Title_Language;

            icon.SetGoodsDataByID(good.ID, 1, false);

            imgActivated.SetVisibility(activated);
        }
    }

}

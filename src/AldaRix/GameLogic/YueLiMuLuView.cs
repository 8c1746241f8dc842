/*
 * Builds the book's catalogue, which opens on an introduction page and then lists formulas
 * followed by materials, nine entries to a page. Each listed page is a grid of freshly loaded
 * YueLi_MuLuItem widgets. CalculatePages splits the knowledge entries by type and counts the pages
 * each part needs. ShowPagePair maps a spread to two page numbers, and SetLeftPage and
 * SetRightPage use pageFormula to decide which part a page belongs to. Each entry is given the
 * book page it jumps to, using the start pages kept on the shared YueLiProduceView, and formula
 * entries are marked from that view's activation list through CheckActivated.
 */
using ZalbeRia;
using PELLAREX;
using Server.Data;
using System.Collections.Generic;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class YueLiMuLuView
    {

        public const int PAGE_ITEM_COUNT = 9;

        public YueLiProduceView ProduceView;

        public PrefabWidget mMainWindow;

        private CanvasPanel pnlFirst;
        private TMTextBlock txtFirstTitle;
        private TMTextBlock txtFirstBody;

        private CanvasPanel pnlLeft;
        private TMTextBlock txtLeftTitle;
        private TMGridCanvasPanel gridLeft;

        private CanvasPanel pnlRight;
        private TMTextBlock txtRightTitle;
        private TMGridCanvasPanel gridRight;

        private TMButton btnFormula;
        private TMButton btnMaterial;

        private TMButton btnLeftPage;
        private TMButton btnRightPage;
        private TMTextBlock txtLeftPage;
        private TMTextBlock txtRightPage;

        /// <summary>
        /// These page counts are set by CalculatePages. pageFormula and pageMaterial are ceiling
        /// divisions by PAGE_ITEM_COUNT, and pageTotal adds one for the introduction page.
        /// </summary>
        public int pageFormula;
        public int pageMaterial;
        public int pageTotal;

        public List<ProduceKnowledgeVO> listVOFormula = new List<ProduceKnowledgeVO>();
        public List<ProduceKnowledgeVO> listVOMaterial = new List<ProduceKnowledgeVO>();


        // 1.画面显示相关

        /// <summary>
        /// 窗口初期化
        /// </summary>

        public YueLiMuLuView(PrefabWidget prefabWidget, YueLiProduceView entranceView)
        {
            this.ProduceView = entranceView;
            mMainWindow = prefabWidget;

            pnlFirst = mMainWindow.GetWidgetByName("CanvasPanel_MapInfo") as CanvasPanel;
            txtFirstTitle = mMainWindow.GetWidgetByName("TMText_Name") as TMTextBlock;
            txtFirstBody = mMainWindow.GetWidgetByName("TMTextBlock_Info") as TMTextBlock;

            pnlLeft = mMainWindow.GetWidgetByName("CanvasPanel_Left") as CanvasPanel;
            txtLeftTitle = mMainWindow.GetWidgetByName("TMTextBlock_4") as TMTextBlock;
            gridLeft = mMainWindow.GetWidgetByName("TMGridCanvasPanel_1") as TMGridCanvasPanel;

            pnlRight = mMainWindow.GetWidgetByName("CanvasPanel_Right1") as CanvasPanel;
            txtRightTitle = mMainWindow.GetWidgetByName("TMTextBlock_Name") as TMTextBlock;
            gridRight = mMainWindow.GetWidgetByName("TMGridCanvasPanel_Right") as TMGridCanvasPanel;

            btnFormula = mMainWindow.GetWidgetByName("TMButton_0") as TMButton;
            btnMaterial = mMainWindow.GetWidgetByName("TMButton_1") as TMButton;

            btnLeftPage = mMainWindow.GetWidgetByName("TMButton_Left") as TMButton;
            btnRightPage = mMainWindow.GetWidgetByName("TMButton_Right") as TMButton;
            txtLeftPage = mMainWindow.GetWidgetByName("TMText_PageUp") as TMTextBlock;
            txtRightPage = mMainWindow.GetWidgetByName("TMText_PageDown") as TMTextBlock;

            // The counts and lists are built here, before any page is shown, because SetLeftPage
            // and SetRightPage read them.
            CalculatePages();

            btnLeftPage.OnClick = delegate()
            {
                this.ProduceView.OnClickLeftPageButton();
            };

            btnRightPage.OnClick = delegate()
            {
                this.ProduceView.OnClickRightPageButton();
            };

            btnFormula.OnClick = delegate()
            {
                this.ProduceView.JumpTo(YueLiProduceViewState.Formula);
            };
            btnMaterial.OnClick = delegate()
            {
                this.ProduceView.JumpTo(YueLiProduceViewState.Material);
            };
        }


        public void ShowPagePair(int pair)
        {
            // pair 1 shows the introduction on the left and the first formula page on the right.
            int page1 = pair * 2 - 1;
            int page2 = page1 + 1;

            txtLeftPage.text = Global.ToString_Region(page1) + "/" + Global.ToString_Region(this.ProduceView.pageTotal);
            txtRightPage.text = Global.ToString_Region(page2) + "/" + Global.ToString_Region(this.ProduceView.pageTotal);

            SetLeftPage(page1);
            SetRightPage(page2);
        }
      
        public void SetLeftPage(int page)
        {
            // Only the left page can ever be page 1, because the right page number is always even.
            if (page == 1)
            {
                pnlLeft.SetVisibility(false);
                pnlFirst.SetVisibility(true);
            }
            else
            {
                pnlLeft.SetVisibility(true);
                pnlFirst.SetVisibility(false);
                // The grid is emptied and then refilled with newly loaded item widgets every time
                // a page is shown.
                gridLeft.ClearChildren();

                // Pages 2 to 1+pageFormula list formulas; for example, page 4 starts at formula
                // index 18. The loop also stops at the end of listVOFormula, so the last formula
                // page may hold fewer than nine entries and never mixes in materials.
                if (page <= 1 + pageFormula)
                {
                    int startIndex = (page - 2) * PAGE_ITEM_COUNT;
                    for (int i = startIndex; i < listVOFormula.Count && i < startIndex + PAGE_ITEM_COUNT; i++)
                    {
                        // The title is set inside the loop, so a page that has no entries keeps
                        // whatever title it showed before.
                        txtLeftTitle.text = Global.GetLang("STR_101767");
                        ProduceKnowledgeVO vo = listVOFormula[i];
                        PrefabWidget pw = PrefabWidget.LoadUI("/Game/UI/YueLi/YueLi_MuLuItem", false);
                        YueLiMuLuItem item = new YueLiMuLuItem(pw);
                        // The formula view shows one formula per page, so entry i jumps to page
                        // pageFormulaStart+i+1.
                        int tPage = this.ProduceView.pageFormulaStart + i + 1;
                        item.SetInfo(vo, tPage, CheckActivated(vo));
                        gridLeft.AddChild(pw);
                    }
                }
                else
                {
                    // Material pages follow the formula pages. For example, with pageFormula 3,
                    // page 5 starts at material 0 and page 6 at material 9.
                    int startIndex = (page - pageFormula - 2) * PAGE_ITEM_COUNT;
                    for (int i = startIndex; i < listVOMaterial.Count && i < startIndex + PAGE_ITEM_COUNT; i++)
                    {
                        txtLeftTitle.text = Global.GetLang("STR_101772");
                        ProduceKnowledgeVO vo = listVOMaterial[i];
                        PrefabWidget pw = PrefabWidget.LoadUI("/Game/UI/YueLi/YueLi_MuLuItem", false);
                        YueLiMuLuItem item = new YueLiMuLuItem(pw);
                        // Rounds (i+1)/2 up to match the material view's two entries per page.
                        // Indices 0 and 1 give 1, 2 and 3 give 2, 4 gives 3.
                        int no1 = (i + 1) % 2 == 0 ? (i + 1) / 2 : (i + 1) / 2 + 1;
                        int tPage = this.ProduceView.pageMaterialStart + no1;
                        // Material entries are always shown as activated.
                        item.SetInfo(vo, tPage, true);
                        gridLeft.AddChild(pw);
                    }
                    
                }
                gridLeft.Reposition();
 
            }
        }

        public void SetRightPage(int page)
        {
            // A right page past pageTotal is hidden and left unfilled. For example, with pageTotal
            // 5, pair 3 hides page 6.
            if (page <= pageTotal)
            {
                pnlRight.SetVisibility(true);
            }
            else
            {
                pnlRight.SetVisibility(false);
                return;
            }

            // From here on, the right page follows the same split and index rules as the left
            // page.
            gridRight.ClearChildren();

            if (page <= 1 + pageFormula)
            {
                int startIndex = (page - 2) * PAGE_ITEM_COUNT;
                for (int i = startIndex; i < listVOFormula.Count && i < startIndex + PAGE_ITEM_COUNT; i++)
                {
                    txtRightTitle.text = Global.GetLang("STR_101767");
                    ProduceKnowledgeVO vo = listVOFormula[i];
                    PrefabWidget pw = PrefabWidget.LoadUI("/Game/UI/YueLi/YueLi_MuLuItem", false);
                    YueLiMuLuItem item = new YueLiMuLuItem(pw);
                    int tPage = this.ProduceView.pageFormulaStart + i + 1;
                    item.SetInfo(vo, tPage, CheckActivated(vo));
                    gridRight.AddChild(pw);
                }
            }
            else
            {
                int startIndex = (page - pageFormula - 2) * PAGE_ITEM_COUNT;
                for (int i = startIndex; i < listVOMaterial.Count && i < startIndex + PAGE_ITEM_COUNT; i++)
                {
                    txtRightTitle.text = Global.GetLang("STR_101772");
                    ProduceKnowledgeVO vo = listVOMaterial[i];
                    PrefabWidget pw = PrefabWidget.LoadUI("/Game/UI/YueLi/YueLi_MuLuItem", false);
                    YueLiMuLuItem item = new YueLiMuLuItem(pw);
                    int no1 = (i + 1) % 2 == 0 ? (i + 1) / 2 : (i + 1) / 2 + 1;
                    int tPage = this.ProduceView.pageMaterialStart + no1;
                    item.SetInfo(vo, tPage, true);
                    gridRight.AddChild(pw);
                }

            }

            gridRight.Reposition();
        }

        /// <summary>
        /// Uses the same lookup as the formula page. The UnlockPeriodVO whose ID equals
        /// vo.UnlockWay supplies the formula ID, and the entry counts as activated when
        /// listActiveInfo holds that ID. No unlock row, no list or no match each give false.
        /// </summary>
        public bool CheckActivated(ProduceKnowledgeVO vo)
        {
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
            if (unlockVO == null) return false;
            else
            {
                if (this.ProduceView.listActiveInfo != null)
                {
                    foreach (ProduceFormulaActiveInfo info in this.ProduceView.listActiveInfo)
                    {
                        if (info.formulaId == unlockVO.Parameter)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public  void CalculatePages()
        {
            List<ProduceKnowledgeVO> listData = ConfigVO<ProduceKnowledgeVO>.Instance.GetDataList();

            // Type 1 goes to the formula list and every other type to the material list, keeping
            // config order in both.
            foreach (ProduceKnowledgeVO vo in listData)
            {
                if (vo.type == 1)
                {
                    listVOFormula.Add(vo);
                }
                else
                {
                    listVOMaterial.Add(vo);
                }
            }

            // Ceiling division: 20 formulas give 20/9 = 2 with a remainder of 2, so 3 pages, while
            // 18 formulas give exactly 2.
            pageFormula = listVOFormula.Count % PAGE_ITEM_COUNT == 0 ? listVOFormula.Count / PAGE_ITEM_COUNT : listVOFormula.Count / PAGE_ITEM_COUNT + 1;
            pageMaterial = listVOMaterial.Count % PAGE_ITEM_COUNT == 0 ? listVOMaterial.Count / PAGE_ITEM_COUNT : listVOMaterial.Count / PAGE_ITEM_COUNT + 1;
            // With 20 formulas and 10 materials, this gives 1 + 3 + 2 = 6 pages.
            pageTotal = 1 + pageFormula + pageMaterial;

        }

        /// <summary>
        /// Plays the catalogue widget's EnterAnimation.
        /// </summary>
        public void OnShow()
        {
            mMainWindow.PlayUMGAnimationByName("EnterAnimation", 0.0f, 1, EUMGSequencePlayMode.Forward, 1.0f, false);
        }

        public void OnEnterItem(YueLiCatalogItem catalogItem)
        {
            // Raises FX_PlayUIMusic with the YL_PageTure1 sound through the UI event center.
            UIEventCenter.Instance.Execute(EventType.FX_PlayUIMusic, "YL_PageTure1", 0.25f, 0.9f);
        }

        public void SetVisibility(bool isVisibility, bool Hidden = false)
        {
            mMainWindow.SetVisibility(isVisibility, Hidden);
        }



    }
}

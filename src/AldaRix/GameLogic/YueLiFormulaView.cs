/*
 * Shows the formula section of the book as a spread of two YueLiFormulaPage objects, one formula
 * per page. The constructor collects every type-1 knowledge entry into listVO and routes the
 * page-turn and section buttons to the shared YueLiProduceView. ShowPagePair maps a spread number
 * to two page numbers, and each page number is mapped to a listVO index through
 * ProduceView.pageFormulaStart.
 */
using Server.Data;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class YueLiFormulaView
    {

        public const int PAGE_ITEM_COUNT = 9;
        public const int TURN_PAGE_DISTANCE = 200;

        public YueLiEntryData mEntryData;
        public bool mStartTouch;
        public Vector3 mStartPosition;
        public YueLiProduceView ProduceView;

        public PrefabWidget mMainWindow;

        private YueLiFormulaPage mPageLeft;
        private YueLiFormulaPage mPageRight;

        private TMButton btnCatelog;
        private TMButton btnMaterial;

        private TMButton btnLeftPage;
        private TMButton btnRightPage;
        private TMTextBlock txtLeftPage;
        private TMTextBlock txtRightPage;

        public int CATALOG_PAGE_COUNT = 2;     // 目录占用页数，如第一页所示

        public List<ProduceKnowledgeVO> listVO = new List<ProduceKnowledgeVO>();

        // 1.画面显示相关

        /// <summary>
        /// 窗口初期化
        /// </summary>

        public YueLiFormulaView(PrefabWidget prefabWidget, YueLiProduceView entranceView)
        {
            // Both pages are given the same YueLiProduceView, whose first-unlock and activation
            // lists they read in SetInfo.
            this.ProduceView = entranceView;
            mMainWindow = prefabWidget;

            PrefabWidget pw = mMainWindow.GetWidgetByName("YueLi_PeiFangItem1") as PrefabWidget;
            mPageLeft = new YueLiFormulaPage(pw, this.ProduceView);

            pw = mMainWindow.GetWidgetByName("YueLi_PeiFangItem1_C_0") as PrefabWidget;
            mPageRight = new YueLiFormulaPage(pw, this.ProduceView);

            btnCatelog = mMainWindow.GetWidgetByName("TMButton_Return") as TMButton;
            btnMaterial = mMainWindow.GetWidgetByName("TMButton_1") as TMButton;

            btnLeftPage = mMainWindow.GetWidgetByName("TMButton_Left") as TMButton;
            btnRightPage = mMainWindow.GetWidgetByName("TMButton_Right") as TMButton;
            txtLeftPage = mMainWindow.GetWidgetByName("TMText_PageUp") as TMTextBlock;
            txtRightPage = mMainWindow.GetWidgetByName("TMText_PageDown") as TMTextBlock;

            // Page turning and section jumps are only forwarded here; YueLiProduceView decides
            // what is shown next.
            btnLeftPage.OnClick = delegate ()
            {
                this.ProduceView.OnClickLeftPageButton();
            };

            btnRightPage.OnClick = delegate ()
            {
                this.ProduceView.OnClickRightPageButton();
            };

            btnCatelog.OnClick = delegate ()
            {
                this.ProduceView.JumpTo(YueLiProduceViewState.MuLu);
            };
            btnMaterial.OnClick = delegate()
            {
                this.ProduceView.JumpTo(YueLiProduceViewState.Material);
            };

            CalculatePages();
        }



        /// <summary>
        /// Spread pair holds pages 2*pair-1 and 2*pair. For example, pair 3 shows pages 5 and 6,
        /// each labelled against ProduceView.pageTotal.
        /// </summary>
        public void ShowPagePair(int pair)
        {
            int page1 = pair * 2 - 1;
            int page2 = page1 + 1;

            txtLeftPage.text = Global.ToString_Region(page1) + "/" + Global.ToString_Region(this.ProduceView.pageTotal);
            txtRightPage.text = Global.ToString_Region(page2) + "/" + Global.ToString_Region(this.ProduceView.pageTotal);

            SetLeftPage(page1);
            SetRightPage(page2);
        }

        public void SetLeftPage(int page)
        {
            // Maps a book page to an entry: page pageFormulaStart+1 shows listVO[0]. For example,
            // with pageFormulaStart 3, page 5 gives index 2 and so listVO[1].
            int index = page - this.ProduceView.pageFormulaStart;
            mPageLeft.SetInfo(listVO[index - 1]);
        }

        public void SetRightPage(int page)
        {
            int index = page - this.ProduceView.pageFormulaStart;
            // The right page is hidden when its index runs past the last formula, as happens when
            // the final formula falls on a left page.
            if (index > listVO.Count)
            {
                mPageRight.SetVisibility(false);
            }
            else
            {
                mPageRight.SetVisibility(true);
                mPageRight.SetInfo(listVO[index - 1]);
            }
        }
        /// <summary>
        /// Keeps only type-1 entries, in config order. It appends without clearing, so the list
        /// holds each entry once given the single call the constructor makes.
        /// </summary>
        public  void CalculatePages()
        {
            List<ProduceKnowledgeVO> listData = ConfigVO<ProduceKnowledgeVO>.Instance.GetDataList();

            foreach (ProduceKnowledgeVO vo in listData)
            {
                if (vo.type == 1)
                {
                    listVO.Add(vo);
                }
            }
        }


        public void SetVisibility(bool isVisibility, bool Hidden = false)
        {
            mMainWindow.SetVisibility(isVisibility, Hidden);
        }


    }


}

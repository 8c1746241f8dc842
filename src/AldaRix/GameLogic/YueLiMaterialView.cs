/*
 * Shows the material section of the book, where each page holds two material entries and each
 * spread holds four. The constructor wraps the four YueLiMaterialItem widgets and collects every
 * knowledge entry whose type is not 1 into listVO. It also hands page turning and section jumps to
 * the shared YueLiProduceView. ShowPagePair labels both pages of a spread, then fills all four
 * slots starting from the left page number through SetPage.
 */
using Server.Data;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class YueLiMaterialView
    {
        public const int PAGE_ITEM_COUNT = 9;
        public const int TURN_PAGE_DISTANCE = 200;

        public YueLiEntryData mEntryData;
        public bool mStartTouch;
        public Vector3 mStartPosition;
        public YueLiProduceView ProduceView;

        public PrefabWidget mMainWindow;

        /// <summary>
        /// Slots in lookup order. SetPage fills them with four consecutive listVO entries, so the
        /// first two slots take one page's entries and the last two take the next page's.
        /// </summary>
        private List<YueLiMaterialItem> listItems = new List<YueLiMaterialItem>();

        private TMButton btnCatelog;
        private TMButton btnFormula;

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

        public YueLiMaterialView(PrefabWidget prefabWidget, YueLiProduceView entranceView)
        {
            // listVO is filled before the buttons are wired, so it is ready by the time any page
            // can be requested.
            this.ProduceView = entranceView;
            mMainWindow = prefabWidget;

            PrefabWidget pw1 = mMainWindow.GetWidgetByName("YueLi_CaiLiaoItem") as PrefabWidget;
            listItems.Add(new YueLiMaterialItem(pw1));
            pw1 = mMainWindow.GetWidgetByName("YueLi_CaiLiaoItem_C_0") as PrefabWidget;
            listItems.Add(new YueLiMaterialItem(pw1));
            pw1 = mMainWindow.GetWidgetByName("YueLi_CaiLiaoItem_C_1") as PrefabWidget;
            listItems.Add(new YueLiMaterialItem(pw1));
            pw1 = mMainWindow.GetWidgetByName("YueLi_CaiLiaoItem_C_2") as PrefabWidget;
            listItems.Add(new YueLiMaterialItem(pw1));

            btnCatelog = mMainWindow.GetWidgetByName("TMButton_Return") as TMButton;
            btnFormula = mMainWindow.GetWidgetByName("TMButton_0") as TMButton;

            btnLeftPage = mMainWindow.GetWidgetByName("TMButton_Left") as TMButton;
            btnRightPage = mMainWindow.GetWidgetByName("TMButton_Right") as TMButton;
            txtLeftPage = mMainWindow.GetWidgetByName("TMText_PageUp") as TMTextBlock;
            txtRightPage = mMainWindow.GetWidgetByName("TMText_PageDown") as TMTextBlock;

            CalculatePages();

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

            btnFormula.OnClick = delegate()
            {
                this.ProduceView.JumpTo(YueLiProduceViewState.Formula);
            };
        }



        public void ShowPagePair(int pair)
        {
            int page1 = pair * 2 - 1;
            int page2 = page1 + 1;

            txtLeftPage.text = Global.ToString_Region(page1) + "/" + Global.ToString_Region(this.ProduceView.pageTotal);
            txtRightPage.text = Global.ToString_Region(page2) + "/" + Global.ToString_Region(this.ProduceView.pageTotal);

            // Only the left page number is passed, because SetPage fills all four slots and so
            // covers both pages of the spread.
            SetPage(page1);
        }

        public void SetPage(int page)
        {
            // Each page holds two entries, counted from the page after pageMaterialStart. For
            // example, with pageMaterialStart 8, page 9 starts at entry 0 and page 11 at entry 4.
            int neededI = (page - this.ProduceView.pageMaterialStart - 1) * 2;
            int j = 0;
            for (int i = neededI; i < neededI + 4; i++ )
            {
                // Slots past the end of listVO are hidden, so a short last spread shows fewer
                // items.
                if (i >= listVO.Count)
                {
                    listItems[j].SetVisibility(false);
                }
                else
                {
                    listItems[j].SetVisibility(true);
                    listItems[j].SetInfo(listVO[i]);
                }
                j++;
            }
        }

        /// <summary>
        /// Takes every entry whose type is not 1, the complement of the formula view's list, in
        /// config order.
        /// </summary>
        public void CalculatePages()
        {
            List<ProduceKnowledgeVO> listData = ConfigVO<ProduceKnowledgeVO>.Instance.GetDataList();

            foreach (ProduceKnowledgeVO vo in listData)
            {
                if (vo.type != 1)
                {
                    listVO.Add(vo);
                }
            }
        }


        public void SetVisibility(bool isVisibility, bool Hidden = false)
        {
            mMainWindow.SetVisibility(isVisibility, Hidden);
        }

        /// <summary>
        /// Plays the section widget's EnterAnimation.
        /// </summary>
        public void OnShow()
        {
            mMainWindow.PlayUMGAnimationByName("EnterAnimation", 0.0f, 1, EUMGSequencePlayMode.Forward, 1.0f, false);
        }

    }
}

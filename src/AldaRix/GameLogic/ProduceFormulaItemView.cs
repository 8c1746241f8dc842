/*
 * Builds the formula list rows of ProduceView. Each ProduceFormulaItemView shows one formula with
 * a normal and a selected panel, and holds a vertical box of ProduceFormulaChildItemView rows, one
 * per child formula, each listing up to three material icons. Children are created from config,
 * ranked by how many of their materials are enough, and added in descending rank. A row click goes
 * to the parent's OnFormulasBtnClick. A child click comes back through ChildBtnClickCallback,
 * which records the id on the parent, marks only the matching child selected and reports the
 * choice with SetChooseChildFormulaID.
 */
using PELLAREX;
using Server.Data;
using System.Collections.Generic;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{

    public class ProduceFormulaItemView
    {

        public ProduceView m_parentPanel;
        public PrefabWidget m_selfWidget;
        public TMButton m_btnFormula;

        public CanvasPanel m_panelNormal;
        public CanvasPanel m_panelSelected;


        public QuadGoodsIcon m_iconNor;
        public TMTextBlock m_textMatNor1;
        public TMTextBlock m_textMatNor2;
        public RichTextBlock m_rtbFormulaNor;

        public QuadGoodsIcon m_iconSel;
        public TMTextBlock m_textMatSel1;
        public TMTextBlock m_textMatSel2;
        public RichTextBlock m_rtbFormulaSel;

        public CanvasPanel m_panelMatItems;
        public VerticalBox m_vboxItems;
        public int m_formulaID;
        public List<ProduceFormulaChildItemView> m_childrenItemView;
        public bool m_bSelected;

        public int FormulaID
        {
            get
            {
                return m_formulaID;
            }
        }

        /// <summary>
        /// The parent must be set before SetData runs, since SetData reads the level from
        /// m_parentPanel.m_logic. Both icons get their tip events once here, and SetData only swaps
        /// their goods.
        /// </summary>
        public ProduceFormulaItemView(PrefabWidget widget, ProduceView parent, ProduceFormulaVO vo)
        {
            m_parentPanel = parent;
            m_formulaID = vo.ID;
            m_selfWidget = widget;

            m_panelNormal = m_selfWidget.GetWidgetByName("Panel_Normal") as CanvasPanel;
            m_panelSelected = m_selfWidget.GetWidgetByName("Panel_Selected") as CanvasPanel;

            m_btnFormula = m_selfWidget.GetWidgetByName("Button") as TMButton;
            m_btnFormula.OnClick = OnBtnClick;

            m_textMatNor1 = m_selfWidget.GetWidgetByName("TMText_Normal_Material1") as TMTextBlock;
            m_textMatNor2 = m_selfWidget.GetWidgetByName("TMText_Normal_Material2") as TMTextBlock;
            m_rtbFormulaNor = m_selfWidget.GetWidgetByName("RichTextBlock_FormalNor") as RichTextBlock;

            m_textMatSel1 = m_selfWidget.GetWidgetByName("TMText_Selected_Material1") as TMTextBlock;
            m_textMatSel2 = m_selfWidget.GetWidgetByName("TMText_Selected_Material2") as TMTextBlock;
            m_rtbFormulaSel = m_selfWidget.GetWidgetByName("RichTextBlock_FormalSel") as RichTextBlock;

            m_panelMatItems = m_selfWidget.GetWidgetByName("CanvasPanel_FormulaMatItems") as CanvasPanel;
            m_vboxItems = m_selfWidget.GetWidgetByName("VerticalBox_Children") as VerticalBox;

            PrefabWidget norIcon = m_selfWidget.GetWidgetByName("IconNormal") as PrefabWidget;
            m_iconNor = new QuadGoodsIcon(norIcon);
            m_iconNor.AddGoodsTipEvent();


            PrefabWidget selIcon = m_selfWidget.GetWidgetByName("IconSelected") as PrefabWidget;
            m_iconSel = new QuadGoodsIcon(selIcon);
            m_iconSel.AddGoodsTipEvent();

            this.SetData(vo);
        }

        /// <summary>
        /// Re-reads the formula from config and rebuilds the row; a missing config entry leaves the
        /// current contents unchanged.
        /// </summary>
        public void Refresh()
        {
            ProduceFormulaVO vo = ConfigVO<ProduceFormulaVO>.Instance.GetData(m_formulaID);
            if (vo != null)
            {
                this.SetData(vo);
            }
        }

        /// <summary>
        /// Both icons show the item at the current level index of ItemsID, and the material names
        /// go into both panels, so switching panels needs no refill. Children are rebuilt from
        /// scratch each time. With no child formulas, the method returns after clearing the box and
        /// does not rebuild m_childrenItemView.
        /// </summary>
        public void SetData(ProduceFormulaVO vo)
        {
            m_iconNor.GoodsDataObject = GoodsManager.Parse(vo.ItemsID[m_parentPanel.m_logic.currLevel.level]);
            m_iconSel.GoodsDataObject = GoodsManager.Parse(vo.ItemsID[m_parentPanel.m_logic.currLevel.level]);

            m_textMatNor1.text = vo.MaterialItemName1;
            m_textMatNor2.text = vo.MaterialItemName2;
            m_textMatSel1.text = vo.MaterialItemName1;
            m_textMatSel2.text = vo.MaterialItemName2;
            m_rtbFormulaNor.text = vo.ProduceItemName;
            m_rtbFormulaSel.text = vo.ProduceItemName;

            m_vboxItems.ClearChildren();

            if (vo.ProduceChildrenFormula == null || vo.ProduceChildrenFormula.Count <= 0)
            {
                return;
            }
            m_childrenItemView = new System.Collections.Generic.List<ProduceFormulaChildItemView>();
            for (int i = 0; i < vo.ProduceChildrenFormula.Count; i++)
            {
                PrefabWidget widget = PrefabWidget.LoadUI("/Game/UI/HeCheng/ProduceFormulaChildItem");
                ProduceFormulaChildItemView childFormula = new ProduceFormulaChildItemView(widget, vo.ProduceChildrenFormula[i], ChildBtnClickCallback);
                m_childrenItemView.Add(childFormula);
            }
            // List.Sort is not stable, so children with equal rank may come out in any order.
            m_childrenItemView.Sort(ChildSortMethod);

            for (int i = 0; i < m_childrenItemView.Count; i++)
            {
                m_vboxItems.AddChild(m_childrenItemView[i].SelfWidget);

            }
        }

        /// <summary>
        /// Orders children by Rank, highest first. Example: ranks 1, 3, 2 end up as 3, 2, 1.
        /// </summary>
        public int ChildSortMethod(ProduceFormulaChildItemView left, ProduceFormulaChildItemView right)
        {
            if (left.Rank() > right.Rank()) return -1;
            else if (left.Rank() < right.Rank()) return 1;
            else return 0;
        }

        /// <summary>
        /// Selecting a row that is already selected turns it off, so the same call toggles.
        /// Example: m_bSelected true and bSel true give bSel false, which shows the normal panel
        /// and collapses the children.
        /// </summary>
        public void Selected(bool bSel,int childID)
        {
            if (m_bSelected & bSel)
            {
                bSel = false;
            }
            m_bSelected = bSel;

            m_panelNormal.Visibility = bSel ? UIVisibility.Collapsed : UIVisibility.SelfHitTestInvisible;
            m_panelSelected.Visibility = bSel ? UIVisibility.SelfHitTestInvisible : UIVisibility.Collapsed;
            // Children are visible only while the row is selected.
            m_vboxItems.Visibility = bSel ? UIVisibility.SelfHitTestInvisible : UIVisibility.Collapsed;
            if (bSel)
            {
                // A positive childID restores that child; otherwise the first child in sorted
                // order, the one with the highest rank, is chosen.
                ChildBtnClickCallback(childID > 0 ? childID : m_childrenItemView[0].ID);
            }
        }

        public void OnBtnClick()
        {
            // -1 passes no child id to the parent.
            m_parentPanel.OnFormulasBtnClick(m_formulaID, -1);
        }

        public void ChildBtnClickCallback(int id)
        {
            // The id is stored on the parent before the empty check, so it is kept even for a
            // formula without children.
            m_parentPanel.lastChildFormulaID = id;
            if (m_childrenItemView == null || m_childrenItemView.Count <= 0)
                return;

            // Every child is updated, so only children whose id matches show as selected; if ids
            // repeat, SetChooseChildFormulaID runs once per match.
            for (int i = 0; i < m_childrenItemView.Count; i++)
            {
                if (id == m_childrenItemView[i].ID)
                {
                    m_childrenItemView[i].Selected(true);
                    m_parentPanel.SetChooseChildFormulaID(id);
                }
                else
                {
                    m_childrenItemView[i].Selected(false);
                }
            }
        }

    }

    /// <summary>
    /// One child formula row; m_id is the child formula id passed to the click callback.
    /// </summary>
    public class ProduceFormulaChildItemView
    {

        public PrefabWidget m_selfWidget;
        public QuadGoodsIcon m_iconMat1;
        public QuadGoodsIcon m_iconMat2;
        public QuadGoodsIcon m_iconMat3;
        public TMImage imgPlus;
        public TMImage m_imgSel;
        public TMButton m_btnChoose;
        public PELLAREX.Toggle m_ToggleChoose;
        public int m_id;
        public System.Action<int> m_clickEvent;

        public PrefabWidget SelfWidget
        {
            get
            {
                return m_selfWidget;
            }
        }

        public int ID
        {
            get
            {
                return m_id;
            }
        }

        /// <summary>
        /// All three material icons are created even when the child formula has only two materials;
        /// SetMatIcon then hides the third.
        /// </summary>
        public ProduceFormulaChildItemView(PrefabWidget widget, int childFormulaId, System.Action<int> btnClick)
        {
            m_selfWidget = widget;
            m_clickEvent = btnClick;

            PrefabWidget iconMat1 = m_selfWidget.GetWidgetByName("Icon_C_0") as PrefabWidget;
            m_iconMat1 = new QuadGoodsIcon(iconMat1);
            m_iconMat1.AddGoodsTipEvent();

            PrefabWidget iconMat2 = m_selfWidget.GetWidgetByName("Icon_C_1") as PrefabWidget;
            m_iconMat2 = new QuadGoodsIcon(iconMat2);
            m_iconMat2.AddGoodsTipEvent();

            PrefabWidget iconMat3 = m_selfWidget.GetWidgetByName("Icon_C_2") as PrefabWidget;
            m_iconMat3 = new QuadGoodsIcon(iconMat3);
            m_iconMat3.AddGoodsTipEvent();

            imgPlus = m_selfWidget.GetWidgetByName("TMImage_3") as TMImage;
            m_imgSel = m_selfWidget.GetWidgetByName("TMImage_2") as TMImage;
            m_imgSel.Visibility = UIVisibility.Hidden;
            m_btnChoose = m_selfWidget.GetWidgetByName("TMButton_0") as TMButton;
            m_btnChoose.OnClick = OnChooseBtnClick;
            m_ToggleChoose = m_selfWidget.GetWidgetByName("TMToggle_0") as PELLAREX.Toggle;
            m_id = childFormulaId;
            SetMatIcon(childFormulaId);

        }

        /// <summary>
        /// Each material needs a count of 1, which Rank then reads through IsGoodsEnough. A
        /// MaterialItemID3 of zero or less means no third material, so the plus image and the third
        /// icon are hidden.
        /// </summary>
        public void SetMatIcon(int childFormulaId)
        {
            ProduceChildrenFormulaVO vo = ConfigVO<ProduceChildrenFormulaVO>.Instance.GetData(childFormulaId);

            m_iconMat1.GoodsDataObject = GoodsManager.Parse(vo.MaterialItemID1);
            m_iconMat1.NeedGoodsCount = 1;
            m_iconMat2.GoodsDataObject = GoodsManager.Parse(vo.MaterialItemID2);
            m_iconMat2.NeedGoodsCount = 1;

            if (vo.MaterialItemID3 > 0)
            {
                m_iconMat3.GoodsDataObject = GoodsManager.Parse(vo.MaterialItemID3);
                m_iconMat3.NeedGoodsCount = 1;
            }
            else
            {
                imgPlus.SetVisibility(false);
                m_iconMat3.SetVisibility(UIVisibility.Collapsed);
            }
        }

        /// <summary>
        /// Keeps the selection image and the toggle in the same state.
        /// </summary>
        public void Selected(bool bSel)
        {
            m_imgSel.Visibility = bSel ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden;
            m_ToggleChoose.isChecked = bSel;
        }

        /// <summary>
        /// Counts the material icons whose goods are enough, giving 0 to 3. Example: enough of
        /// materials 1 and 3 but not 2 gives 2.
        /// </summary>
        public int Rank()
        {
            int rank = 0;
            if (m_iconMat1.IsGoodsEnough) rank++;
            if (m_iconMat2.IsGoodsEnough) rank++;
            if (m_iconMat3.IsGoodsEnough) rank++;
            return rank;
        }

        /// <summary>
        /// The null check lets a row be built without a callback.
        /// </summary>
        public void OnChooseBtnClick()
        {
            if (m_clickEvent != null)
            {
                m_clickEvent(m_id);
            }
        }
    }

}

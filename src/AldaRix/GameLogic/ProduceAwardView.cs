/*
 * Shows the result of a production in a popup. ProduceAwardView loads the window, clears its
 * horizontal box and fills it with one or two ProduceResultItemView cards built from the same item
 * prefab. Each card reads a ProduceFormulaVO from ConfigVO and sets the goods icon, name,
 * description and materials. It then shows one of three style panels and plays one effect
 * animation. SetData can add a Luckly card before the main card, and the main card's style comes
 * from the formula id range. SetSharedData instead builds a single card whose button activates the
 * formula. m_logic, set in OnOpen, must exist before either fill method runs.
 */
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Wraps one result card prefab and keeps only widget references, so each fill method decides
    /// what is shown. ProduceAwardView creates a fresh instance for every card, so the hidden
    /// defaults set in the constructor hold at the start of each fill.
    /// </summary>
    public class ProduceResultItemView
    {

        public PELLAREX.RichTextBlock m_rtbFormulaName;
        public QuadGoodsIcon m_iconFormula;
        public PELLAREX.RichTextBlock m_rtbDesc;
        public PELLAREX.HorizontalBox m_hboxLevel;
        public PELLAREX.TMButton m_btnCollection;
        public PELLAREX.RichTextBlock m_rtbMats;
        public PELLAREX.CanvasPanel m_panelNormal;
        public PELLAREX.CanvasPanel m_panelLuck;
        public PELLAREX.CanvasPanel m_panelEMo;
        public PELLAREX.TMTextBlock m_textNewFormula;
        public PELLAREX.TMTextBlock m_textBtnName;
        public PELLAREX.PrefabWidget fxFirstImServer;
        public PELLAREX.PrefabWidget effect;

        public PELLAREX.PrefabWidget m_selfWidget;
        /// <summary>
        /// Formula id read from config for every Luckly card, whatever formulaId the caller passes;
        /// ProduceAwardView passes 101, but the Luckly branch looks up this id instead.
        /// </summary>
        public const int LuckFormulaId = 11;

        /// <summary>
        /// Resolves each child widget by its prefab name with as-casts, so a renamed widget leaves
        /// a null field. The level box, collection button and new-formula text start hidden, and
        /// only SetData reveals them, for a Normal result.
        /// </summary>
        public ProduceResultItemView(PELLAREX.PrefabWidget widget)
        {
            m_selfWidget = widget;
            m_rtbFormulaName = m_selfWidget.GetWidgetByName("RichTextBlock_FormulaName") as PELLAREX.RichTextBlock;
            m_rtbDesc = m_selfWidget.GetWidgetByName("RichTextBlock_Desc") as PELLAREX.RichTextBlock;
            m_hboxLevel = m_selfWidget.GetWidgetByName("HorizontalBox_Level") as PELLAREX.HorizontalBox;
            m_hboxLevel.Visibility = PELLAREX.UIVisibility.Hidden;
            m_btnCollection = m_selfWidget.GetWidgetByName("TMButton_Collection") as PELLAREX.TMButton;
            m_btnCollection.Visibility = PELLAREX.UIVisibility.Hidden;
            m_rtbMats = m_selfWidget.GetWidgetByName("RichTextBlock_Materials") as PELLAREX.RichTextBlock;
            m_panelNormal = m_selfWidget.GetWidgetByName("CanvasPanel_Tianshi") as PELLAREX.CanvasPanel;
            m_panelLuck = m_selfWidget.GetWidgetByName("CanvasPanel_Luck") as PELLAREX.CanvasPanel;
            m_panelEMo = m_selfWidget.GetWidgetByName("CanvasPanel_Emo") as PELLAREX.CanvasPanel;
            m_textNewFormula = m_selfWidget.GetWidgetByName("TMTextBlock_NewFormula") as PELLAREX.TMTextBlock;
            m_textNewFormula.Visibility = PELLAREX.UIVisibility.Hidden;
            m_textBtnName = m_selfWidget.GetWidgetByName("TMText_btnName") as PELLAREX.TMTextBlock;
            PELLAREX.PrefabWidget icon = m_selfWidget.GetWidgetByName("Icon") as PELLAREX.PrefabWidget;
            m_iconFormula = new QuadGoodsIcon(icon);
            fxFirstImServer = m_selfWidget.GetWidgetByName("Common_QuanFuShouCiJihuo") as PELLAREX.PrefabWidget;
            effect = m_selfWidget.GetWidgetByName("HeChengChiXu") as PELLAREX.PrefabWidget;
        }

        /// <summary>
        /// Fills the card for a Normal, EMo or Luckly result. Only the Normal branch can show the
        /// collection button and the star row; EMo looks up formulaId as given, while Luckly always
        /// loads LuckFormulaId. resultGoodsId picks the icon when nonzero, otherwise levelProduce
        /// indexes ItemsID.
        /// </summary>
        public void SetData(ProductViewStyle style, bool bNew, int formulaId,int resultGoodsId, bool isFirstInServer, int levelProduce, System.Action CollectionCallback)
        {
            ProduceFormulaVO formulaVo = null;
            switch (style)
            {
                case ProductViewStyle.Normal:
                    // A newly obtained formula shows the new-formula text and wires the collection
                    // button to the caller's callback, which in ProduceAwardView closes the
                    // window.
                    if (bNew)
                    {
                        m_textNewFormula.Visibility = PELLAREX.UIVisibility.Visible;
                        m_btnCollection.Visibility = PELLAREX.UIVisibility.Visible;
                        m_btnCollection.OnClick = CollectionCallback;
                    }
                    formulaVo = ConfigVO<ProduceFormulaVO>.Instance.GetData(formulaId);

                    // The star row appears only when the formula yields more than one item.
                    // ItemsID and ItemsStar are read as parallel lists, so the star count is the
                    // ItemsStar entry at the index where resultGoodsId matches. Example: ItemsID
                    // {a, b, c}, ItemsStar {1, 2, 3} and result b give index 1 and two star icons.
                    // If nothing matches, levelOfItem stays 0 and the cleared row stays empty.
                    if (formulaVo.ItemsID.Count > 1)
                    {
                        m_hboxLevel.Visibility = PELLAREX.UIVisibility.SelfHitTestInvisible;
                        // Clearing first keeps stars from stacking if the same card is filled
                        // twice.
                        m_hboxLevel.ClearChildren();
                        int levelOfItem = 0;
                        for (int i = 0; i < formulaVo.ItemsID.Count; i++)
                        {
                            if (resultGoodsId == formulaVo.ItemsID[i])
                            {
                                levelOfItem = formulaVo.ItemsStar[i];
                                break;
                            }
                        }
                        for (int i = 0; i < levelOfItem; i++)
                        {
                            // One prefab instance per star, added left to right into the
                            // horizontal box.
                            PELLAREX.PrefabWidget levelIcon = PELLAREX.PrefabWidget.LoadUI("/Game/UI/HeCheng/ProduceLevelIcon");
                            m_hboxLevel.AddChild(levelIcon);
                        }
                    }

                    break;
                case ProductViewStyle.EMo:

                    formulaVo = ConfigVO<ProduceFormulaVO>.Instance.GetData(formulaId);

                    break;
                case ProductViewStyle.Luckly:

                    formulaVo = ConfigVO<ProduceFormulaVO>.Instance.GetData(LuckFormulaId);

                    break;
            }

            if (formulaVo != null)
            {
                m_rtbDesc.text = formulaVo.Describe;
                m_rtbMats.text = formulaVo.Material;
            }

            // A nonzero resultGoodsId wins; zero falls back to the item at levelProduce, which
            // ProduceAwardView takes from m_logic.currLevel.level, so that level must be a valid
            // ItemsID index.
            int goodsId = resultGoodsId != 0 ? resultGoodsId : formulaVo.ItemsID[levelProduce];
            m_iconFormula.GoodsDataObject = GoodsManager.Parse(goodsId);
            m_iconFormula.AddGoodsTipEvent();
            m_rtbFormulaName.text = formulaVo.ProduceItemName;

            // Based only on style, one of the three panels becomes SelfHitTestInvisible, shown
            // without taking clicks, and the other two are hidden.
            m_panelEMo.Visibility = style == ProductViewStyle.EMo ? PELLAREX.UIVisibility.SelfHitTestInvisible : PELLAREX.UIVisibility.Hidden;
            m_panelLuck.Visibility = style == ProductViewStyle.Luckly ? PELLAREX.UIVisibility.SelfHitTestInvisible : PELLAREX.UIVisibility.Hidden;
            m_panelNormal.Visibility = style == ProductViewStyle.Normal ? PELLAREX.UIVisibility.SelfHitTestInvisible : PELLAREX.UIVisibility.Hidden;

            // Collapsed, unlike Hidden, also frees the layout space of the first-in-server effect
            // when it is not shown.
            fxFirstImServer.Visibility = isFirstInServer ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;

            // Animation choice is a priority chain: first-in-server beats style, then Luckly, then
            // EMo, and Normal falls through to PeiFang. Example: an EMo result with
            // isFirstInServer true plays ShouCiJiHuo, not ShiBai.
            if (isFirstInServer)
            {
                effect.PlayUMGAnimationByName("ShouCiJiHuo");
            }
            else if (style == ProductViewStyle.Luckly)
            {
                effect.PlayUMGAnimationByName("LiWu");
            }
            else if (style == ProductViewStyle.EMo)
            {
                effect.PlayUMGAnimationByName("ShiBai");
            }
            else {
                effect.PlayUMGAnimationByName("PeiFang");
            }
            
        }

        /// <summary>
        /// EMo-path counterpart of SetData. It always loads formulaId and sets text and icon the
        /// same way, and it applies the same panel and animation rules. It never shows the
        /// collection button, the new-formula text or the star row, so those keep their constructor
        /// default of hidden.
        /// </summary>
        public void SetEMoResult(ProductViewStyle style, bool bNew, int formulaId,int resultGoodsId, bool isFirstInServer, int levelProduce, System.Action CollectionCallback)
        {
            ProduceFormulaVO formulaVo = null;
            int lvl = Global.Data.roleData.Level;
            formulaVo = ConfigVO<ProduceFormulaVO>.Instance.GetData(formulaId);

            m_rtbDesc.text = formulaVo.Describe;
            m_rtbMats.text = formulaVo.Material;


            int goodsId = resultGoodsId != 0 ? resultGoodsId : formulaVo.ItemsID[levelProduce];
            m_iconFormula.GoodsDataObject = GoodsManager.Parse(goodsId);
            m_iconFormula.AddGoodsTipEvent();
            m_rtbFormulaName.text = formulaVo.ProduceItemName;

            m_panelEMo.Visibility = style == ProductViewStyle.EMo ? PELLAREX.UIVisibility.SelfHitTestInvisible : PELLAREX.UIVisibility.Hidden;
            m_panelLuck.Visibility = style == ProductViewStyle.Luckly ? PELLAREX.UIVisibility.SelfHitTestInvisible : PELLAREX.UIVisibility.Hidden;
            m_panelNormal.Visibility = style == ProductViewStyle.Normal ? PELLAREX.UIVisibility.SelfHitTestInvisible : PELLAREX.UIVisibility.Hidden;
            fxFirstImServer.Visibility = isFirstInServer ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;

            if (isFirstInServer)
            {
                effect.PlayUMGAnimationByName("ShouCiJiHuo");
            }
            else if (style == ProductViewStyle.Luckly)
            {
                effect.PlayUMGAnimationByName("LiWu");
            }
            else if (style == ProductViewStyle.EMo)
            {
                effect.PlayUMGAnimationByName("ShiBai");
            }
            else
            {
                effect.PlayUMGAnimationByName("PeiFang");
            }
        }

        /// <summary>
        /// Fills the card for activating a shared formula. The icon shows ItemsID at the given
        /// level, and the button label comes from the language table. The collection button is
        /// shown, and its click passes formulaID to ActivedCallback. The Luckly and EMo panels are
        /// hidden, m_panelNormal is left unchanged, and no effect animation is started.
        /// </summary>
        public void SetSharedData(int formulaID, int level, System.Action<int> ActivedCallback)
        {
            ProduceFormulaVO formula = ConfigVO<ProduceFormulaVO>.Instance.GetData(formulaID);
            m_iconFormula.GoodsDataObject = GoodsManager.Parse(formula.ItemsID[level]);
            m_iconFormula.AddGoodsTipEvent();
            m_rtbFormulaName.text = formula.ProduceItemName;
            m_textBtnName.text = Global.GetLang("STR_101705");
            fxFirstImServer.SetVisibility(false);
            m_rtbDesc.text = formula.Describe;
            m_rtbMats.text = formula.Material;
            m_panelLuck.Visibility = PELLAREX.UIVisibility.Hidden;
            m_panelEMo.Visibility = PELLAREX.UIVisibility.Hidden;
            m_btnCollection.Visibility = PELLAREX.UIVisibility.Visible;
            m_btnCollection.OnClick = ()=>{
                ActivedCallback(formulaID);
            };
        }
    }

    /// <summary>
    /// Popup hosting the result cards; a click on the background image, the collection button or
    /// the shared-formula button closes it.
    /// </summary>
    public class ProduceAwardView : UIView
    {

        public PELLAREX.TMImage m_imgBg;
        public PELLAREX.HorizontalBox m_hboxResults;
        public ProduceModule m_logic;

        /// <summary>
        /// call when the UI opening
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            // The window is loaded before any widget lookup, because all lookups go through
            // mMainWindow.
            mMainWindow = LoadUI("/Game/UI/HeCheng/ProduceAwardView.ProduceAwardView", true, false);
            m_imgBg = mMainWindow.GetWidgetByName("TMImage_bg") as PELLAREX.TMImage;
            m_imgBg.OnClick = OnBgClick;

            m_hboxResults = mMainWindow.GetWidgetByName("HorizontalBox_Formuals") as PELLAREX.HorizontalBox;

            AddToViewport();

            // m_logic is cached here and read by SetData and SetSharedData for currLevel, so those
            // must be called only after OnOpen has run.
            m_logic = ModuleManager.Instance.GetUILogic<ProduceModule>();
        }

        /// <summary>
        /// Rebuilds the card row: a zero lucklyGoodsID adds only the main card, a nonzero one puts
        /// a Luckly card to its left. The main card is EMo when formulaID lies strictly between 100
        /// and 1000, and Normal otherwise. Example: 250 gives EMo through SetEMoResult, while 100
        /// and 1000 give Normal through SetData.
        /// </summary>
        public void SetData(bool bNew,int formulaID,int ReusltGoodsId, int lucklyGoodsID,bool isFirstInServer = false)
        {
            // Clearing first means calling SetData again replaces the cards rather than appending.
            m_hboxResults.ClearChildren();

            if (lucklyGoodsID != 0)
            {
                PELLAREX.PrefabWidget luckItem = PELLAREX.PrefabWidget.LoadUI("/Game/UI/HeCheng/ProduceResultItem");
                ProduceResultItemView view = new ProduceResultItemView(luckItem);
                // bNew is false here, so the Luckly card never shows the new-formula state, and
                // its formula comes from LuckFormulaId inside the card.
                view.SetData(ProductViewStyle.Luckly, false, 101, lucklyGoodsID,isFirstInServer, m_logic.currLevel.level, OnCollection);
                m_hboxResults.AddChild(luckItem);
            }

            PELLAREX.PrefabWidget item = PELLAREX.PrefabWidget.LoadUI("/Game/UI/HeCheng/ProduceResultItem");
            ProduceResultItemView resultView = new ProduceResultItemView(item);
            ProductViewStyle style;
            if (formulaID > 100 && formulaID < 1000)
            {
                style = ProductViewStyle.EMo;
                resultView.SetEMoResult(style, bNew, formulaID, ReusltGoodsId, isFirstInServer, m_logic.currLevel.level, OnCollection);
            }
            else
            {
                style = ProductViewStyle.Normal;
                resultView.SetData(style, bNew, formulaID, ReusltGoodsId, isFirstInServer, m_logic.currLevel.level, OnCollection);
            }

            m_hboxResults.AddChild(item);
        }

        /// <summary>
        /// Shows a single card for activating a shared formula; its button leads to
        /// OnActivedSharedFormula.
        /// </summary>
        public void SetSharedData(int formulaID)
        {
            m_hboxResults.ClearChildren();
            PELLAREX.PrefabWidget item = PELLAREX.PrefabWidget.LoadUI("/Game/UI/HeCheng/ProduceResultItem");
            ProduceResultItemView resultView = new ProduceResultItemView(item);
            resultView.SetSharedData(formulaID, m_logic.currLevel.level, OnActivedSharedFormula);

            m_hboxResults.AddChild(item);
        }

        /// <summary>
        /// Looks the module up again rather than using m_logic. If the player already has the
        /// formula, a tip is shown instead of a request. The window closes in every case, including
        /// when no module is found.
        /// </summary>
        public void OnActivedSharedFormula(int formulaID)
        {
            ProduceModule logic = ModuleManager.Instance.GetUILogic<ProduceModule>();
            if (logic != null)
            {
                if (logic.HasFormula(formulaID))
                {
                    Super.ShowTextTipMessage(Global.GetLang("ActivityFormulaEarly"));
                }
                else
                {
                    ProduceModule.RequestActiveProduce(formulaID);
                }
            }
            UIViewManager.Instance.CloseWindow(this);
        }

        /// <summary>
        /// Click handler for the collection button on a new Normal card; it only closes the window.
        /// </summary>
        public void OnCollection()
        {
            UIViewManager.Instance.CloseWindow(this);
        }

        public void OnBgClick(PELLAREX.Widget widget)
        {
            UIViewManager.Instance.CloseWindow(this);
        }
        
    }

}

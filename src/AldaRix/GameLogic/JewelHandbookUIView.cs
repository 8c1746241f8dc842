/*
 * Shows a gem handbook window with two modes: a normal list of gem types, or element gem types
 * grouped under tabs built at open time. Each mode fills a dictionary that maps a gem type to its
 * gems, and a list view then draws one row per entry with a grid of clickable icons. Clicking an
 * icon loads that gem into a shared detail panel: preview icon, name, description and attribute
 * rows. JewelAttributesInfo builds those attribute rows, and can pair each value with a second
 * "after" value.
 */
namespace AldaRix.GameLogic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using AldaRix.GameFramework;
    using Server.Data;
    using ZalbeRia;
    using PELLAREX;

    public class JewelHandbookUIView : UIView
    {
        /// <summary>
        /// Selects which dictionary GenerateUIItem reads from. Values start at 1, so the default
        /// value 0 of the enum matches neither tab.
        /// </summary>
        public enum ETabType
        {
            ENormalJewel = 1,
            EElementJewel,
        }

        public TMButton mClose;
        public PrefabWidget mPreviewIconPrefab;
        public TMTextBlock mJewelName_Text;
        public TMRichTextBlock mJewelDes_Text;
        public VerticalBox mAttribute_Vertical;
        public TMButton mGetWay_Btn;
        private ListView mJewel_ListView;
        private HorizontalBox mTabs_Horizontal;
        /// <summary>
        /// Multicast callback that grows by one handler per generated element tab. Invoking it with
        /// a gem Type lets every tab decide on its own whether to show its selected canvas.
        /// </summary>
        private Action<int> SetTabSelect;

        /// <summary>
        /// Keyed by BaoShiNameVO ID, the value being the gems of that type at m_LevelCondition.
        /// Dictionary order is the row order, because GenerateUIItem uses ElementAt.
        /// </summary>
        private Dictionary<int, List<BaoShiVO>> m_JewelVOForDic = new Dictionary<int, List<BaoShiVO>>();
        private Dictionary<int, List<BaoShiVO>> m_ElementJewelVOForDic = new Dictionary<int, List<BaoShiVO>>();
        private List<BaoShiNameVO> m_NormalTypeVoList = new List<BaoShiNameVO>();
        private List<BaoShiNameVO> m_ElementTypeVoList = new List<BaoShiNameVO>();
        /// <summary>
        /// Every icon created since the last list reset. OnClickGoodsIcon walks it to clear
        /// selection borders, and SetPerTypeItemUI clicks its first entry to pick a default gem.
        /// </summary>
        private List<QuadGoodsIcon> listAllIcon = new List<QuadGoodsIcon>();
        private QuadGoodsIcon m_PreviewJewelIcon = null;
        private BaoShiVO m_SelectedJewelVo = null;
        /// <summary>
        /// Level filter read from the "GemTuJianLevel" config entry and passed to both gem lookups.
        /// </summary>
        private int m_LevelCondition = 0;
        private ETabType m_TabType = ETabType.ENormalJewel;
        private int m_LineNum = 4;//列表行数
        /// <summary>
        /// Handbook tab of the selected element tab. While it is zero or below, GenerateTabs
        /// auto-clicks each new tab.
        /// </summary>
        private int m_ElementInlayTyp = 0;
        /// <summary>
        /// Taken from the first open parameter. It chooses the element mode at start and is one of
        /// the three conditions for the recommend tag.
        /// </summary>
        private bool m_IsElementUIOpen = false;
        private int m_OccupationElementType = 0;

        protected internal override void OnOpen(params object[] parameters)
        {
            // The cast to bool throws if the first parameter is present but is not a bool.
            if (!parameters.IsNullOrEmpty())
            {
                m_IsElementUIOpen = (bool)parameters[0];
            }
            
            m_OccupationElementType = Global.GetOccupationElement();
            mMainWindow = PrefabWidget.LoadUI("/Game/UI/Equip/BaoShiTuJian", true, false);
            // The order matters: the window must be loaded before InitUIComponents looks up
            // widgets by name, and the widgets must exist before InitUIDatas fills them.
            AddToViewport();
            InitUIComponents();
            InitUIDatas();
        }      

        protected override void OnClose()
        {
            base.OnClose();
        }

        void InitUIComponents()
        {
            mClose = mMainWindow.GetWidgetByName("_Close") as TMButton;
            mPreviewIconPrefab = mMainWindow.GetWidgetByName("_PreviewIcon") as PrefabWidget;
            mJewelName_Text = mMainWindow.GetWidgetByName("_JewelName_Text") as TMTextBlock;
            mJewelDes_Text = mMainWindow.GetWidgetByName("_JewelDes_Text") as TMRichTextBlock;
            mAttribute_Vertical = mMainWindow.GetWidgetByName("_Attribute_Vertical") as VerticalBox;
            mGetWay_Btn = mMainWindow.GetWidgetByName("_GetWay_Btn") as TMButton;
            mJewel_ListView = mMainWindow.GetWidgetByName("Jewel_ListView") as ListView;
            mTabs_Horizontal = mMainWindow.GetWidgetByName("Tabs_Horizontal") as HorizontalBox;
            // Removes any tabs baked into the prefab. Normal mode then keeps the bar empty and
            // hidden, while element mode refills it.
            mTabs_Horizontal.ClearChildren();

            mClose.OnClick = Close_ClickEvt;
            mGetWay_Btn.OnClick = GetWay_ClickEvt;
        }

        private void InitUIDatas()
        {
            m_LevelCondition = UnifiedConfig.SpecialPara.GetIntData("GemTuJianLevel");
            mJewel_ListView.ClearItems();
            m_NormalTypeVoList = BaoShiNameVO.GetNormalJewelVoList();
            m_PreviewJewelIcon = new QuadGoodsIcon(mPreviewIconPrefab, null);
            // Assigned before either tab path calls AddItemData, so the row callback is in place
            // when rows are requested.
            mJewel_ListView.OnGenerateEntry = GenerateUIItem;

            //以元素界面方式打开时,直接显示元素页签
            if (m_IsElementUIOpen)  InitElementTabs();
            else NormalJewelTab_ClickEvt();           
        }

        void InitElementTabs()
        {
            mTabs_Horizontal.ClearChildren();
            var elementGemTabs = BaoShiNameVO.GetGemTabs();
            if (elementGemTabs.IsNullOrEmpty()) return;
            
            // Only .Value is used, so the keys of the tab collection do not affect the tabs. Tabs
            // are added in enumeration order, and null results from GenerateTabs are skipped.
            var enumerator = elementGemTabs.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var tabUi = GenerateTabs(enumerator.Current.Value);
                if (tabUi)
                {
                    mTabs_Horizontal.AddChild(tabUi);
                }
            }
            enumerator.Dispose();
        }

        /// <summary>
        /// 创建元素页签UI
        /// </summary>
        /// <param name="vGemNameVo"></param>
        /// <returns></returns>
        private PrefabWidget GenerateTabs(BaoShiNameVO vGemNameVo)
        {
            if (vGemNameVo == null)return null;
            // A fresh prefab per tab. The lambdas below capture this tab's own canvases and
            // vGemNameVo.
            var vTabUi = PrefabWidget.LoadUI("/Game/UI/Equip/YuanSuTuJian_FenYe");
            if (vTabUi == null) return null;

            var gemOn_Canvas = vTabUi.GetWidgetByName("_JewelOn_Canvas") as CanvasPanel;
            CanvasPanel gemOff_Canvas = vTabUi.GetWidgetByName("_JewelOff_Canvas") as CanvasPanel;
            TMButton gemBtn = vTabUi.GetWidgetByName("DianJi") as TMButton;
            TextBlock gemOn_Text = vTabUi.GetWidgetByName("TextBlock_14") as TextBlock;
            TextBlock gemOff_Text = vTabUi.GetWidgetByName("TextBlock_15") as TextBlock;

            gemOn_Text.text = vGemNameVo.HandbookName;
            gemOff_Text.text = vGemNameVo.HandbookName;

            // The "off" canvas is always shown. Only the "on" canvas toggles, layered by the
            // prefab over the off state.
            gemOff_Canvas.SetVisibility();
            // The tab is highlighted by vGemNameVo.Type, but the gem list is chosen by
            // HandbookTab. The two fields play separate roles.
            gemBtn.OnClick =  ()=> 
            {
                SetTabSelect?.Invoke(vGemNameVo.Type);
                m_ElementInlayTyp = vGemNameVo.HandbookTab;
                ElementJewelTab_ClickEvt();
            };

            //通过页签的Type来显示UI
            SetTabSelect += (InlayType) =>
            {
                // Each tab compares the broadcast Type to its own. Clicking one tab therefore
                // shows its on-canvas and hides the on-canvas of every other tab with a different
                // Type.
                gemOn_Canvas.SetVisibility(InlayType == vGemNameVo.Type);
            };

            // The click stores HandbookTab into m_ElementInlayTyp. Later tabs are auto-clicked
            // only if that stored value is still zero or below, so normally just the first tab is
            // selected. The handler was subscribed just above, so the first tab already highlights
            // itself.
            if (m_ElementInlayTyp<=0)
            {
                //默认选中第一个页签
                gemBtn.OnClick?.Invoke();
            }
            
            return vTabUi;
        }

        void GenerateUIItem(int index, PrefabWidget widget)
        {
            // The incoming index is treated as one-based: index 1 reads dictionary entry 0. If the
            // index is beyond the dictionary, Kvp keeps its default (key 0, null list), and
            // SetPerTypeItemUI returns at its null check.
            index--;

            KeyValuePair<int, List<BaoShiVO>> Kvp = new KeyValuePair<int, List<BaoShiVO>>();
            if (m_TabType == ETabType.ENormalJewel)
            {
                if (m_JewelVOForDic.Count > index)
                {
                    Kvp = m_JewelVOForDic.ElementAt(index);
                }
            }
            else if (m_TabType == ETabType.EElementJewel)
            {
                if (m_ElementJewelVOForDic.Count > index)
                    Kvp = m_ElementJewelVOForDic.ElementAt(index);
            }

            SetPerTypeItemUI(widget, Kvp.Key, Kvp.Value);
        }

        /// <summary>
        /// 红色宝石/红宝石/红色宝石碎片/血玉
        /// 1.品质：血玉>红宝石>红色宝石>红色宝石碎片
        /// 2.如果品质相同，则按索引排序
        /// </summary>
        private int JewelSort(BaoShiVO vJewelVoA, BaoShiVO vJewelVoB)
        {
            // Returning 0 for missing data makes those gems compare as equal. List.Sort with such
            // a comparer does not keep their original order.
            if (vJewelVoA == null || vJewelVoB == null) return 0;

            var vgoodA = FlatBufferVO<GoodVO>.Instance.GetData(vJewelVoA.ID);
            var vgoodB = FlatBufferVO<GoodVO>.Instance.GetData(vJewelVoB.ID);
            if (vgoodA == null || vgoodB == null) return 0;

            //品质不同则按品质排序
            if(vgoodA.GoodsQuality >vgoodB.GoodsQuality)
            {
                return 1;
            }
            else if(vgoodA.GoodsQuality < vgoodB.GoodsQuality)
            {
                return -1;
            }
            else
            {
                //品质相同则按索引排序
                if(vJewelVoA.Place<vJewelVoB.Place)
                {
                    return 1;
                }
                else if(vJewelVoA.Place> vJewelVoB.Place)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }

        void Close_ClickEvt()
        {
            CloseWindow();
        }

        void NormalJewelTab_ClickEvt()
        {
            m_TabType = ETabType.ENormalJewel;
            // Clearing the selection lets SetPerTypeItemUI auto-select the first icon of the new
            // list.
            m_SelectedJewelVo = null;
            mTabs_Horizontal.SetVisibility(false);
            SetNormalJewelTypeInfo();
        }

        void ElementJewelTab_ClickEvt()
        {
            m_TabType = ETabType.EElementJewel;
            m_SelectedJewelVo = null;
            mTabs_Horizontal.SetVisibility();
            //设置当前属性类型宝石数据
            m_ElementTypeVoList = BaoShiNameVO.GetElementJewelVoList(m_ElementInlayTyp);
            SetElementTypeInfo();
        }

        void SetNormalJewelTypeInfo()
        {
            listAllIcon.Clear();
            mJewel_ListView.ClearItems();
            if (m_NormalTypeVoList == null || m_NormalTypeVoList.Count == 0) return;

            for (int i = 0; i < m_NormalTypeVoList.Count; i++)
            {
                // Keys are name IDs, so duplicate IDs overwrite each other. The row count can
                // therefore be smaller than the list count.
                m_JewelVOForDic[m_NormalTypeVoList[i].ID] = BaoShiVO.GetNormalByInlayTypeAndLevel(m_NormalTypeVoList[i].Type, m_LevelCondition);
            }
            // One list row per gem type, for example five types give AddItemData(5).
            m_LineNum = m_JewelVOForDic.Count;
            mJewel_ListView.AddItemData(m_LineNum);
            mJewel_ListView.ScrollToStart();
        }

        void SetElementTypeInfo()
        {
            listAllIcon.Clear();
            mJewel_ListView.ClearItems();
            if (m_ElementTypeVoList == null || m_ElementTypeVoList.Count == 0) return;
            // Cleared after the empty check, so an empty type list returns with the previous
            // entries still stored.
            m_ElementJewelVOForDic.Clear();
            for (int i = 0; i < m_ElementTypeVoList.Count; i++)
            {
                m_ElementJewelVOForDic[m_ElementTypeVoList[i].ID] = BaoShiVO.GeElementByInlayTypeAndLevel(m_ElementTypeVoList[i].Type, m_ElementTypeVoList[i].ElementType, m_LevelCondition);
            }

            m_LineNum = m_ElementJewelVOForDic.Count;
            mJewel_ListView.AddItemData(m_LineNum);
            mJewel_ListView.ScrollToStart();
        }

        void SetPerTypeItemUI(PrefabWidget vPrefab, int vTypeVoId, List<BaoShiVO> vJewelVoList)
        {
            if (vPrefab == null || vJewelVoList == null) return;

            //排序
            vJewelVoList.Sort(JewelSort);

            BaoShiNameVO baoShiNameData = ConfigVO<BaoShiNameVO>.Instance.GetData(vTypeVoId);
            if (baoShiNameData == null) return;
            TMTextBlock jewelTypeName_Text = vPrefab.GetWidgetByName("TypeName_Text") as TMTextBlock;
            jewelTypeName_Text.text = baoShiNameData.Name;

            //宝石Icon
            TMGridCanvasPanel jewelPartIcons_Canvas = vPrefab.GetWidgetByName("_JewelListView_List") as TMGridCanvasPanel;
            jewelPartIcons_Canvas.ClearChildren();

            //【推荐属性】元素系统开放后,如果某行是当前职业可镶嵌的宝石部位对应宝石的行 添加推荐属性的显示
            TMImage recommendTag_Image = vPrefab.GetWidgetByName("TuiJian_Image") as TMImage;
            TMImage recommondTagBg_Image = vPrefab.GetWidgetByName("TMImage_107") as TMImage;
            // The tag is shown only in element mode, for rows whose ElementType matches the
            // player's occupation element and whose Type is not 7.
            bool isShowRecomendTag = m_IsElementUIOpen && baoShiNameData.ElementType == m_OccupationElementType && baoShiNameData.Type != 7;
            recommendTag_Image.SetVisibility(isShowRecomendTag);
            recommondTagBg_Image.SetVisibility(isShowRecomendTag);
            for (int i = 0; i < vJewelVoList.Count; i++)
            {
                // A new icon prefab per gem. OnGenerateEntry also appends each one to listAllIcon.
                PrefabWidget perPart = PrefabWidget.LoadUI("/Game/UI/BagUI/Icon");
                OnGenerateEntry(vJewelVoList[i], perPart);
                jewelPartIcons_Canvas.AddChild(perPart);
            }
            // Lays out the children just added to the grid.
            jewelPartIcons_Canvas.Reposition();

            //打开图鉴默认显示第一个宝石详细信息
            if (m_SelectedJewelVo == null && listAllIcon.Count > 0)
            {
                // Clicks the first icon collected since the last reset, which usually belongs to
                // the first row drawn. Once a gem is selected, m_SelectedJewelVo is no longer null
                // and later rows skip this step.
                listAllIcon[0]?.OnClick.Invoke();
            }
        }

        void OnGenerateEntry(BaoShiVO vJewelVo, PrefabWidget widget)
        {
            QuadGoodsIcon goodsIcon = new QuadGoodsIcon(widget, null);
            listAllIcon.Add(goodsIcon);

            // Reset runs before data is set, so a null gem leaves a blank icon whose click does
            // nothing.
            goodsIcon.Reset();
            if (vJewelVo != null)
            {
                //显示宝石
                goodsIcon.SetGoodsDataByID(vJewelVo.ID);
            }

            goodsIcon.OnClick = () =>
            {
                if (vJewelVo != null)
                {
                    OnClickGoodsIcon(vJewelVo.ID);
                    // The border is set after OnClickGoodsIcon has cleared every border, so
                    // exactly this icon ends up marked.
                    goodsIcon.SetSelectBorder(true);
                }
            };
            goodsIcon.SetQiangHuaLevelTextVisibility(false);
        }

        void OnClickGoodsIcon(int vJewelId)
        {
            if (listAllIcon != null && listAllIcon.Count > 0)
            {
                for (int i = 0; i < listAllIcon.Count; i++)
                {
                    listAllIcon[i].SetSelectBorder(false);
                }
            }
            // The gem is looked up again by ID from config, rather than using the clicked object.
            m_SelectedJewelVo = ConfigVO<BaoShiVO>.Instance.GetData(vJewelId);
            SetJewelDetailInfo();
        }

        void SetJewelDetailInfo()
        {
            if (m_SelectedJewelVo == null || m_PreviewJewelIcon == null) return;

            m_PreviewJewelIcon.SetGoodsDataByID(m_SelectedJewelVo.ID);
            // Only the preview icon gets a tip event; the list icons select on click.
            m_PreviewJewelIcon.AddGoodsTipEvent();

            GoodVO tGoodsVO = FlatBufferVO<GoodVO>.Instance.GetData(m_SelectedJewelVo.ID);
            if (tGoodsVO == null) return;
            mJewelName_Text.text = tGoodsVO.Title_Language;
            mJewelName_Text.SetColor(tGoodsVO.GetGoodsColor());
            // The gem's Des is inserted into a localized format string.
            mJewelDes_Text.text = string.Format(Global.GetLang("STR_111076"), m_SelectedJewelVo.Des);

            List<KeyValuePair<int, float>> goodsAttributesAndValue = new List<KeyValuePair<int, float>>();
            string vAttributesStr = m_SelectedJewelVo.GetAttributeStr();
            if (!string.IsNullOrEmpty(vAttributesStr))
            {
                // Parses the attribute string into (attribute id, value) pairs, then groups them
                // into display records keyed by attribute id.
                goodsAttributesAndValue = TableUtil.ParseAttribute(vAttributesStr);
                var vFrontAttributes = UtilityFunctions.GetAttributeDataForDic(goodsAttributesAndValue);

                //附加属性显示
                string tAdditionAttributeStr = m_SelectedJewelVo.GetAdditionAttributeStr();
                // Stays null when the gem has no additional attribute string. That null is what is
                // passed on to GetAttributeDataForDic.
                List<KeyValuePair<int, float>> vAdditionAttributesAndValue = null;
                if (!string.IsNullOrEmpty(tAdditionAttributeStr))
                {
                    vAdditionAttributesAndValue = TableUtil.ParseAttribute(tAdditionAttributeStr);
                }

                var tAdditionAttributeDic = UtilityFunctions.GetAttributeDataForDic(vAdditionAttributesAndValue);
                // No "after" values are passed, so each row shows a single value. AddProTextColor
                // supplies per-row colours, which JewelAttributesInfo applies by row position.
                JewelAttributesInfo.CreateAttributeItemUIAndSpecialColor(mAttribute_Vertical, vFrontAttributes, null, "/Game/UI/Equip/ZhuiJiaShuXing2", false, "", tAdditionAttributeDic, m_SelectedJewelVo.AddProTextColor);
            }
        }

        void GetWay_ClickEvt()
        {
            if (m_SelectedJewelVo != null)
            {
                Global.ShowGoodsWayView(m_SelectedJewelVo.ID);
            }
        }
    }

    public class JewelAttributesInfo
    {
        public static void CreateAttributeItemUIAndSpecialColor(BasePanel vBox, Dictionary<int, AttributeDataForUIShow> vFrontAttributes, Dictionary<int, AttributeDataForUIShow> vBackAttributes, string vPrefabPath = "", bool vPlayAttriEffect = false, string vAddValue = "", Dictionary<int, AttributeDataForUIShow> vSpecialAtt = null, List<string> vSpecialColor = null, bool vShowEmptyFrontAtt = false, Dictionary<int, float> vStarAttributeDic = null)
        {
            // Returns before ClearChildren when there are no front attributes, so the existing
            // rows stay in the box.
            if (vBox == null || vFrontAttributes == null || vFrontAttributes.Count == 0) return;
            vBox.ClearChildren();

            var tFrontAttrEnumerator = vFrontAttributes.GetEnumerator();
            // Row counter shared by both loops. It picks the colour from vSpecialColor before
            // incrementing and is passed after, so rows are numbered from 1.
            int tValidLineNum = 0;//行数
            string tPrefabPath = vPrefabPath;
            if (string.IsNullOrEmpty(tPrefabPath))
            {
                tPrefabPath = "/Game/UI/Equip/ZhuiJiaShuXing";
            }
            string tStarValueStr = "";
            while (tFrontAttrEnumerator.MoveNext())
            {
                PrefabWidget perAttributeItemPrefab = PrefabWidget.LoadUI(tPrefabPath);
                tStarValueStr = "";

                AttributeDataForUIShow curBackAttribute = null;
                if (vBackAttributes != null)
                {
                    // Removing the matched key changes the caller's dictionary. After this loop,
                    // vBackAttributes holds only attributes with no front value, which the second
                    // loop draws. Example: front {A,B} and back {B,C} give rows A, B (with its
                    // back value), then C, numbered 1 to 3.
                    vBackAttributes.TryGetValue(tFrontAttrEnumerator.Current.Key, out curBackAttribute);
                    vBackAttributes.Remove(tFrontAttrEnumerator.Current.Key);
                }
                // A missing colour entry falls back to this value, so the colour string passed on
                // is never empty here.
                string tSpecialColor = "FFFFFFFF";
                if (vSpecialColor != null && vSpecialColor.Count > tValidLineNum)
                {
                    tSpecialColor = vSpecialColor[tValidLineNum];
                }               
                tValidLineNum++;

                if (vStarAttributeDic != null)
                {
                    float tStarValue;
                    if (vStarAttributeDic.TryGetValue(tFrontAttrEnumerator.Current.Key, out tStarValue))
                    {
                        // Star bonus suffix, formatted by attribute, for example " (+12)",
                        // appended later to both value texts.
                        tStarValueStr = " (+" + RoleTipVO.GetShowValue(tFrontAttrEnumerator.Current.Key, tStarValue) + ")";
                    }
                }
                PerAttributeItemAndSpecialColor(perAttributeItemPrefab, tFrontAttrEnumerator.Current.Value, curBackAttribute, tValidLineNum, tSpecialColor, vAddValue, tStarValueStr);
                if (vPlayAttriEffect)
                {
                    var vAttriEffectWidget = perAttributeItemPrefab.GetWidgetByName("ZhuiJiaEffect") as PrefabWidget;
                    if (vAttriEffectWidget != null)
                    {
                        vAttriEffectWidget.PlayUMGAnimationByName("ZhuiJiaAnim_Huang");
                    }
                }
                vBox.AddChild(perAttributeItemPrefab);
            }
            tFrontAttrEnumerator.Dispose();

            // Any attributes left here exist only in the back set.
            if (vBackAttributes != null && vBackAttributes.Count > 0)
            {
                var tBackAttrEnumerator = vBackAttributes.GetEnumerator();
                while (tBackAttrEnumerator.MoveNext())
                {
                    PrefabWidget perAttributeItemPrefab = PrefabWidget.LoadUI(tPrefabPath);
                    tStarValueStr = "";
                    string tSpecialColor = "FFFFFFFF";
                    if (vSpecialColor != null && vSpecialColor.Count > tValidLineNum)
                    {
                        tSpecialColor = vSpecialColor[tValidLineNum];
                    }
                    tValidLineNum++;
                    //是否展示空白属性
                    if (!vShowEmptyFrontAtt)
                    {
                        if (vStarAttributeDic != null)
                        {
                            float tStarValue;
                            if (vStarAttributeDic.TryGetValue(tBackAttrEnumerator.Current.Key, out tStarValue))
                            {
                                tStarValueStr = " (+" + RoleTipVO.GetShowValue(tBackAttrEnumerator.Current.Key, tStarValue) + ")";
                            }
                        }
                        PerAttributeItemAndSpecialColor(perAttributeItemPrefab, tBackAttrEnumerator.Current.Value, null, tValidLineNum, tSpecialColor, vAddValue, tStarValueStr);
                    }
                    else
                    {
                        if (vStarAttributeDic != null)
                        {
                            float tStarValue;
                            if (vStarAttributeDic.TryGetValue(tBackAttrEnumerator.Current.Key, out tStarValue))
                            {
                                tStarValueStr = " (+" + RoleTipVO.GetShowValue(tBackAttrEnumerator.Current.Key, tStarValue) + ")";
                            }
                        }
                        // Builds a zero-valued front that copies the id, name and format flags.
                        // The row then reads as 0 against the back value, and since the two
                        // SingleValues differ unless the back is also 0, it is marked as an
                        // upgrade.
                        var tEmptyFrontAttValue = new AttributeDataForUIShow();
                        tEmptyFrontAttValue.AttributeId = tBackAttrEnumerator.Current.Value.AttributeId;
                        tEmptyFrontAttValue.ShowAttributeName = tBackAttrEnumerator.Current.Value.ShowAttributeName;
                        tEmptyFrontAttValue.IsPercent = tBackAttrEnumerator.Current.Value.IsPercent;
                        tEmptyFrontAttValue.IsRange = tBackAttrEnumerator.Current.Value.IsRange;
                        tEmptyFrontAttValue.PrimitiveValue = 0;
                        tEmptyFrontAttValue.RangeValue = 0;
                        tEmptyFrontAttValue.SingleValue = 0;

                        PerAttributeItemAndSpecialColor(perAttributeItemPrefab, tEmptyFrontAttValue, tBackAttrEnumerator.Current.Value, tValidLineNum, tSpecialColor, vAddValue, tStarValueStr);
                    }
                    if (vPlayAttriEffect)
                    {
                        var vAttriEffectWidget = perAttributeItemPrefab.GetWidgetByName("ZhuiJiaEffect") as PrefabWidget;
                        if (vAttriEffectWidget != null)
                        {
                            vAttriEffectWidget.PlayUMGAnimationByName("ZhuiJiaAnim_Huang");
                        }
                    }
                    vBox.AddChild(perAttributeItemPrefab);
                }
            }
        }

        private static void PerAttributeItemAndSpecialColor(PrefabWidget tAttributeItem, AttributeDataForUIShow tFrontAttributeData,
            AttributeDataForUIShow tBackAttributeData, int vLineNum, string vSpecialColor = "", string vAddValue = "", string vStarValue = "")
        {
            if (tAttributeItem == null || tFrontAttributeData == null) return;
            TMTextBlock tAttributeName = tAttributeItem.GetWidgetByName("attName") as TMTextBlock;
            TMTextBlock tFrontAttributeValue = tAttributeItem.GetWidgetByName("frontValue") as TMTextBlock;
            TMTextBlock tBackAttributeValue = tAttributeItem.GetWidgetByName("backValue") as TMTextBlock;
            CanvasPanel tAttributeIcon_Canvas = tAttributeItem.GetWidgetByName("AttIcon_Canvas") as CanvasPanel;
            TMImage tAttBg = tAttributeItem.GetWidgetByName("TMImage_105") as TMImage;
            // A background is shown on odd rows, so rows 1 and 3 get one and row 2 does not.
            if (tAttBg != null) tAttBg.SetVisibility(vLineNum % 2 == 1);

            bool isUpgrade = false;
            #region 判断是否提升
            if (tBackAttributeData != null)
            {
                // An upgrade means the single values differ. Range ends are not compared.
                if (!(tFrontAttributeData.SingleValue == tBackAttributeData.SingleValue))
                {
                    //如果提升，更新prefab上属性值颜色   
                    isUpgrade = true;
                }

            }
            if (tBackAttributeData == null)
            {
                // The icon visibility set here is replaced by the isUpgrade setting further down.
                // The back text visibility set here remains.
                tAttributeIcon_Canvas.SetVisibility(false);
                tBackAttributeValue.SetVisibility(false);
            }
            else
            {
                tAttributeIcon_Canvas.SetVisibility();
                tBackAttributeValue.SetVisibility();
            }
            #endregion

            #region 设置属性名称
            // Attribute ids from 248 to 256 inclusive are resolved to a skill id. Their label is
            // built from the "GemSkillForm" config string and the skill's name.
            if (tFrontAttributeData.AttributeId >= 248 && tFrontAttributeData.AttributeId <= 256)
            {
                //如果是由技能等级影响的属性
                int vSkillId = RoleSkillIDsVO.GetSkillIdByAttributeId(tFrontAttributeData.AttributeId);
                SkillActVO vRoleSkill = ConfigVO<SkillActVO>.Instance.GetData(vSkillId);
                if (vRoleSkill != null)
                {
                    string vSkillName = string.Empty;
                    MagicInfoVO Magic = MagicInfoVO.GetMagicInfoVO(vSkillId);
                    if (Magic != null)
                        vSkillName = Magic.FixSkillName;
                    tAttributeName.text = string.Format(UnifiedConfig.SpecialPara.GetStringData("GemSkillForm"), vSkillName) + "：";
                    tFrontAttributeValue.text = string.Format(UnifiedConfig.SpecialPara.GetStringData("GemSkillFormNum"), tFrontAttributeData.SingleValue.ToString_Region());
                }
                if (tBackAttributeData != null)
                {
                    tBackAttributeValue.text = string.Format(UnifiedConfig.SpecialPara.GetStringData("GemSkillFormNum"), tBackAttributeData.SingleValue.ToString_Region());
                }
            }
            else
            {
                tAttributeName.text = tFrontAttributeData.ShowAttributeName + "：";
            }
            #endregion

            tAttributeIcon_Canvas.SetVisibility(isUpgrade);
            #region 判断属性值格式
            // The back value is formatted with the front's IsRange and IsPercent flags. Example:
            // SingleValue 5, RangeValue 8 and IsPercent give "5%~8%".
            if (tFrontAttributeData.IsRange)
            {
                if (tFrontAttributeData.IsPercent)
                {
                    tFrontAttributeValue.text = tFrontAttributeData.SingleValue.ToString_Region() + "%" + "~" + tFrontAttributeData.RangeValue.ToString_Region() + "%";
                    if (tBackAttributeData != null)
                    {
                        tBackAttributeValue.text = tBackAttributeData.SingleValue.ToString_Region() + "%" + "~" + tBackAttributeData.RangeValue.ToString_Region() + "%";
                    }
                }
                else
                {
                    tFrontAttributeValue.text = tFrontAttributeData.SingleValue.ToString_Region() + "~" + tFrontAttributeData.RangeValue.ToString_Region();
                    if (tBackAttributeData != null)
                    {
                        tBackAttributeValue.text = tBackAttributeData.SingleValue.ToString_Region() + "~" + tBackAttributeData.RangeValue.ToString_Region();
                    }
                }
            }
            else
            {
                if (tFrontAttributeData.IsPercent)
                {
                    tFrontAttributeValue.text = tFrontAttributeData.SingleValue.ToString_Region() + "%";
                    if (tBackAttributeData != null)
                    {
                        tBackAttributeValue.text = tBackAttributeData.SingleValue.ToString_Region() + "%";
                    }
                }
                else
                {
                    tFrontAttributeValue.text = tFrontAttributeData.SingleValue.ToString_Region();
                    if (tBackAttributeData != null)
                        tBackAttributeValue.text = tBackAttributeData.SingleValue.ToString_Region();
                }
            }
            #endregion

            // Applied to all three texts before the equal-value check below, so that check's grey
            // colour wins on the back text.
            if (!string.IsNullOrEmpty(vSpecialColor))
            {
                tAttributeName.SetColor(vSpecialColor);
                tFrontAttributeValue.SetColor(vSpecialColor);
                tBackAttributeValue.SetColor(vSpecialColor);
            }
            //前后值一样不显示后值替换为增加值
            if (tBackAttributeData != null && tFrontAttributeData.SingleValue == tBackAttributeData.SingleValue)
            {
                // When the front and back values match, the back column shows vAddValue in grey
                // instead of the repeated number.
                tBackAttributeValue.text = vAddValue.ToString();
                tBackAttributeValue.SetColor("929292FF");
            }

            if (!string.IsNullOrEmpty(vStarValue))
            {
                // The star suffix goes on both texts, including a back text that is hidden.
                tFrontAttributeValue.text = tFrontAttributeValue.text + vStarValue;
                tBackAttributeValue.text = tBackAttributeValue.text + vStarValue;
            }
        }
    }
}

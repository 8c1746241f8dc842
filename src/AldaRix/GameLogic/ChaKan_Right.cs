/*
 * Builds and fills the right-hand panel that shows another role's information. The constructor
 * loads the ChaKan_Right prefab, looks up its child widgets by name and wires the buttons, then
 * calls InitCompareGUI and InitPanel. InitPanel clears the two basic-property boxes and refills
 * them from GameInstance.LocalData.OtherRoleData, Global.Data.CurOtherPropData and
 * OtherInfoHotfixInterface. Detailed properties become grouped rows in mDetailBox, and each group
 * gets a tab in the caller-supplied mScrollBox_YeQian. Scrolling the rows highlights the matching
 * tab, and clicking a tab scrolls to its group. The attribute panel's vertical slot position,
 * isMoreProperties and the tab box's visibility are switched together by the compare buttons.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 查看信息的右侧栏
    /// </summary>
    public class ChaKan_Right
    {
        public TMButton mHeadBtn;
        ///// <summary>
        ///// 变身后的职业图标
        ///// </summary>
        public TMImage mTMImage_Job;
        ///// <summary>
        ///// 角色头像
        ///// </summary>
        public TMImage mHeadImage;
        /// <summary>
        /// Gets the sprite named by SchoolupVO.GetHeadIconName for the role's SchoolID in
        /// ShowBasicInfo.
        /// </summary>
        public TMImage mZhuanZhiImage;
        ///// <summary>
        ///// 战力
        ///// </summary>
        public TMTextBlock Text_CompareCom;
        /// <summary>
        /// Clicking it moves mAttributePanel to y -580 and flips isMoreProperties; the tab box is
        /// shown only when the flag ends up true.
        /// </summary>
        public TMButton TMButton_CompareCom;
        /// <summary>
        /// Opens the report window for the viewed role, using the id, name and zone that
        /// OtherRoleData holds at click time.
        /// </summary>
        public TMButton TMButton_Report;
        public TextBlock mCombatValue;
        /// <summary>
        /// Shows the role id string (mRoleId), not a level; Button_Level copies this same id to the
        /// clipboard.
        /// </summary>
        public TextBlock mLevelValue;
        ///// <summary>
        ///// 知识
        ///// </summary>
        public TextBlock mTextBlock_4;
        ///// <summary>
        ///// 帮派
        ///// </summary>
        public TextBlock mPeiOuValue;
        /// <summary>
        /// Text turns to colour 960500 when PKPoint is above zero.
        /// </summary>
        public TextBlock mPKValue;

        /// <summary>
        /// Acts as a two-way toggle whose action depends on isMoreProperties; see its handler in
        /// the constructor.
        /// </summary>
        public TMButton mallattrbutton;
        public TextBlock Text_allattrbutton;
        /// <summary>
        /// Scroll box around mDetailBox; its OnScroll handler, set in ShowDetailProperty, picks the
        /// highlighted tab.
        /// </summary>
        public TMScrollBox mDetail_Box;
        public VerticalBox mDetailBox;
        /// <summary>
        /// Receives the rows that ShowBasicPropertyItem builds with isUp true; the other rows go to
        /// mDownBox.
        /// </summary>
        public VerticalBox mUpBox;
        public VerticalBox mDownBox;

        /// <summary>
        /// Its y slot position is 0 in the normal view and -580 after TMButton_CompareCom is
        /// clicked.
        /// </summary>
        public CanvasPanel mAttributePanel;

        public TMButton Button_Level;
        ///// <summary>
        ///// 门派
        ///// </summary>
        public TMTextBlock mZhuanZhiText;
        /// <summary>
        /// Root prefab; every widget field here comes from it by name, so renaming a widget in the
        /// prefab yields a null field.
        /// </summary>
        public PrefabWidget mMainWidget;
        /// <summary>
        /// 家族名称
        /// </summary>
        private TMTextBlock TMTextBlock_JZ;

        public PrefabWidget MainWidget
        {
            get { return mMainWidget; }
        }

        public PrefabWidget mTouXiang_220;
        public TouXiangItem headItem;

        /// <summary>
        /// Cleared at the start of each ShowDetailProperty pass; any id it holds is skipped there.
        /// </summary>
        public List<int> mShowElementMaxMin = new List<int>();
        /// <summary>
        /// True while the panel sits at y -580 with the tab box visible; starts false, so the panel
        /// opens in the normal view.
        /// </summary>
        public bool isMoreProperties = false;

        /// <summary>
        /// 角色id
        /// </summary>
        public string mRoleId = "";
        /// <summary>
        /// Taken from data.ServerID in ShowBasicInfo and sent with the role id when requesting the
        /// combat comparison.
        /// </summary>
        public Int32 ZoneId = 0;

        /// <summary>
        /// Tab strip owned by the caller; ShowDetailProperty clears it and fills it with one tab
        /// per property group.
        /// </summary>
        public ScrollBox mScrollBox_YeQian;

        /// <summary>
        /// Set just before a tab click scrolls the rows, so the next OnScroll only records the
        /// offset and does not reselect a tab.
        /// </summary>
        public bool isSkipScroll = false;
        /// <summary>
        /// Last offset seen by OnScroll; changes smaller than 0.5 are ignored.
        /// </summary>
        public float mDetailBoxCurrentOffset = 0f;
        /// <summary>
        /// Handlers are wired before InitPanel runs, and they read mRoleId and ZoneId when clicked,
        /// so they use the values the latest ShowBasicInfo stored.
        /// </summary>
        public ChaKan_Right(ScrollBox scrollBox)
        {
            mMainWidget = PrefabWidget.LoadUI("/Game/UI/CommonUI/ChaKanXinXi/ChaKan_Right");
            mScrollBox_YeQian = scrollBox;


            mHeadBtn = mMainWidget.GetWidgetByName("_HeadBtn") as TMButton;
            mTMImage_Job = mMainWidget.GetWidgetByName("_TMImage_Job") as TMImage;
            mHeadImage = mMainWidget.GetWidgetByName("_mHeadImage") as TMImage;
            Text_CompareCom = mMainWidget.GetWidgetByName("Text_CompareCom") as TMTextBlock;
            TMButton_CompareCom = mMainWidget.GetWidgetByName("TMButton_CompareCom") as TMButton;

            mCombatValue = mMainWidget.GetWidgetByName("_CombatValue") as TextBlock;
            mLevelValue = mMainWidget.GetWidgetByName("_LevelValue") as TextBlock;
            Button_Level = mMainWidget.GetWidgetByName("_TMButton_Level") as TMButton;
            mTextBlock_4 = mMainWidget.GetWidgetByName("_TextBlock_4") as TextBlock;
            mPeiOuValue = mMainWidget.GetWidgetByName("_PeiOuValue") as TextBlock;
            mPKValue = mMainWidget.GetWidgetByName("_PKValue") as TextBlock;
            mallattrbutton = mMainWidget.GetWidgetByName("_allattrbutton") as TMButton;
            Text_allattrbutton = mMainWidget.GetWidgetByName("Text_allattrbutton") as TextBlock;
            mDetailBox = mMainWidget.GetWidgetByName("_DetailBox") as VerticalBox;
            mDetail_Box = mMainWidget.GetWidgetByName("TMScrollBox_0") as TMScrollBox;
            mUpBox = mMainWidget.GetWidgetByName("_UpBox") as VerticalBox;
            mDownBox = mMainWidget.GetWidgetByName("_DownBox") as VerticalBox;


            mAttributePanel = mMainWidget.GetWidgetByName("AttributePanel") as CanvasPanel;

            mZhuanZhiImage = mMainWidget.GetWidgetByName("_TMImage_ZhuanZhiIcon") as TMImage;
            mZhuanZhiText = mMainWidget.GetWidgetByName("TMTextBlock_183") as TMTextBlock;

            TMTextBlock_JZ = mMainWidget.GetWidgetByName("TMTextBlock_JZ") as TMTextBlock;
            TMButton_Report = mMainWidget.GetWidgetByName("TMButton_JuBao") as TMButton;
            TMButton_Report.OnClick = () =>
            {
                GameReportHotfixInterface.Open(8, GameInstance.LocalData.OtherRoleData.RoleID, GameInstance.LocalData.OtherRoleData.RoleName, GameInstance.LocalData.OtherRoleData.ZoneID, "", "");
            };

            mTouXiang_220 = mMainWidget.GetWidgetByName("TouXiang") as PrefabWidget;
            headItem = new TouXiangItem(mTouXiang_220);

            // When expanded, this collapses the panel back to y 0, clears the flag, hides the tabs
            // and restores the label. When collapsed, it only sends the compare request with the
            // role id parsed to Int64 and the zone; the flag stays unchanged here.
            mallattrbutton.OnClick = () =>
            {
                if (isMoreProperties)
                {
                    mAttributePanel.slotPosition = new Vector2(mAttributePanel.slotPosition.x, 0);
                    isMoreProperties = !isMoreProperties;
                    mScrollBox_YeQian.SetVisibility(isMoreProperties);
                    Text_allattrbutton.text = Global.GetLang("CompareCombatTitle");
                }
                else
                {
                    GameInstance.Game.RequestOtherCompareCombat(mRoleId.SafeConvertToInt64(), ZoneId);
                }
            };

            TMButton_CompareCom.OnClick = () =>
            {
                mAttributePanel.slotPosition = new Vector2(mAttributePanel.slotPosition.x, -580);
                isMoreProperties = !isMoreProperties;
                mScrollBox_YeQian.SetVisibility(isMoreProperties);
                Text_allattrbutton.text =Global.GetLang("STR_102102") ;
            };
            // Shows the copy hint and puts the role id string on the clipboard; before
            // ShowBasicInfo has run this id is the empty string.
            Button_Level.OnClick = () =>
            {
                Super.HintMainText("CopySucceedHint");
                ZalbeRia.Application.CopyTextToClipboard(mRoleId);
            };

            Text_CompareCom.text = Global.GetLang("STR_102103");
            // isMoreProperties is still false here, so the label starts as CompareCombatTitle and
            // the tab box starts hidden.
            Text_allattrbutton.text = isMoreProperties ? Global.GetLang("STR_102102") : Global.GetLang("CompareCombatTitle");
            mScrollBox_YeQian.SetVisibility(isMoreProperties);
            // InitCompareGUI runs first so the compare canvas is hidden before the panel content
            // is built.
            InitCompareGUI();
            InitPanel();
        }

        /// <summary>
        /// Public so the panel can be rebuilt. The up and down boxes are cleared here so their rows
        /// do not pile up, while mDetailBox and the tab box are cleared inside ShowDetailProperty.
        /// </summary>
        public void InitPanel()
        {
            OtherInfoHotfixInterface.LoadRoleProperty();

            mDownBox.ClearChildren();
            mUpBox.ClearChildren();

            ShowBasicInfo();
            ShowBasicProperty();
            ShowDetailProperty();
        }
        /// <summary>
        /// 显示基本信息
        /// </summary>
        public void ShowBasicInfo()
        {
            // When no other-role data exists, every basic-info widget keeps its previous content.
            RoleData data = GameInstance.LocalData.OtherRoleData;
            if (data != null)
            {
                headItem.Init(data.RoleSex, 0, data.SchoolID, data.Level, data.OccupationID, OccupationVO.GetHeadIcon(data.OccupationID, data.RoleSex), false, 0, data.fashion2DData);
                headItem.ShowLevel = false;
                mCombatValue.text = Global.ToString_Region(data.CombatForce);
                // mRoleId and ZoneId are cached here for the clipboard and compare buttons.
                mRoleId = data.RoleID.ToString();
                ZoneId = data.ServerID;
                mLevelValue.text = mRoleId;
                // Shows "0" when knowledgeData is missing; otherwise the point count is formatted
                // by Global.ToString_Region.
                mTextBlock_4.text=data.knowledgeData==null?"0":Global.ToString_Region(data.knowledgeData.KnowledgePoint);

                SchoolupVO mSchoolupVO = SchoolupVO.GetSchoolupVOById(data.SchoolID);
                // An unknown SchoolID gives an empty school name.
                mZhuanZhiText.text = mSchoolupVO != null ? mSchoolupVO.GetName_Language() : string.Empty;
                string iconname = SchoolupVO.GetHeadIconName(data.SchoolID);
                mZhuanZhiImage.SetSprite(iconname);
                if (Global.IsHavingBangHui(data))
                {
                    mPeiOuValue.text = data.ZMData.BHName;
                }
                else
                {
                    mPeiOuValue.text = Global.GetLang("PaiHang_WeiJiaRu");
                }
                mPKValue.text = Global.ToString_Region(data.PKPoint);

                // The colour is set only for a positive PK value; this method has no branch that
                // sets another colour.
                if (data.PKPoint > 0)
                {
                    mPKValue.SetColor("960500");
                }

                // The default label stays unless the hotfix family lookup returns a non-empty
                // name. The lookup is resolved by type and method name, and its result is
                // converted with ToString.
                TMTextBlock_JZ.text = Global.GetLang("ZhanDui_137");
                string familyName=HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FamilyModule", "GetOtherFamilyName",data).ToString();
                if(!string.IsNullOrEmpty(familyName))
                    TMTextBlock_JZ.text = familyName;
            }
        }

        /// <summary>
        /// 显示基本属性
        /// </summary>
        public void ShowBasicProperty()
        {
            // Each key is read as a MainProp, and only the first string of each value list is
            // shown.
            Dictionary<int, List<string>> mBasicProsDir = OtherInfoHotfixInterface.GetBasicProsDir();

            if (mBasicProsDir != null && mBasicProsDir.Count > 0)
            {
                var basicNumerator = mBasicProsDir.GetEnumerator();
                // Counts every entry, including the four main stats and skipped ids, so the stripe
                // pattern of the other rows follows dictionary position.
                int basicIndex = 0;
                while (basicNumerator.MoveNext())
                {
                    MainProp key = (MainProp)basicNumerator.Current.Key;
                    string value = basicNumerator.Current.Value[0];

                    switch (key)
                    {
                        // Each of the four main stats goes to the up box with its own icon. A
                        // positive LimitTime is appended, so a value of "120" with
                        // StrengthLimitTime 5 shows "120(+5)".
                        case MainProp.Strength:
                            if(Global.Data.CurOtherPropData != null && Global.Data.CurOtherPropData.StrengthLimitTime > 0 )
                            {
                                ShowBasicPropertyItem((int)key, "ShuXing_Icon_png", Global.GetLang("STR_101326"), value + "(+" + Global.Data.CurOtherPropData.StrengthLimitTime + ")", false, true);
                            }
                            else
                            {
                                ShowBasicPropertyItem((int)key, "ShuXing_Icon_png", Global.GetLang("STR_101326"), value, false, true);
                            }                            
                            break;
                        case MainProp.Intelligence:
                            if (Global.Data.CurOtherPropData != null && Global.Data.CurOtherPropData.IntelligenceLimitTime > 0)
                            {
                                ShowBasicPropertyItem((int)key, "ShuXing_Icon3_png", Global.GetLang("STR_101327"), value + "(+" + Global.Data.CurOtherPropData.IntelligenceLimitTime + ")", false, true);
                            }
                            else
                            {
                                ShowBasicPropertyItem((int)key, "ShuXing_Icon3_png", Global.GetLang("STR_101327"), value, false, true);
                            }                            
                            break;
                        case MainProp.Dexterity:
                            if (Global.Data.CurOtherPropData != null && Global.Data.CurOtherPropData.DexterityLimitTime > 0)
                            {
                                ShowBasicPropertyItem((int)key, "ShuXing_Icon1_png", Global.GetLang("STR_101328"), value + "(+" + Global.Data.CurOtherPropData.DexterityLimitTime + ")", false, true);
                            }
                            else
                            {
                                ShowBasicPropertyItem((int)key, "ShuXing_Icon1_png", Global.GetLang("STR_101328"), value, false, true);
                            }                            
                            break;
                        case MainProp.Constitution:
                            if (Global.Data.CurOtherPropData != null && Global.Data.CurOtherPropData.ConstitutionLimitTime > 0)
                            {
                                ShowBasicPropertyItem((int)key, "ShuXing_Icon2_png", Global.GetLang("STR_101329"), value + "(+" + Global.Data.CurOtherPropData.ConstitutionLimitTime + ")", false, true);
                            }
                            else
                            {
                                ShowBasicPropertyItem((int)key, "ShuXing_Icon2_png", Global.GetLang("STR_101329"), value, false, true);
                            }                            
                            break;
                        // Other ids go to the down box with the name from the RoleTipVO config;
                        // ids missing from the config are skipped, but basicIndex still advances.
                        default:

                            RoleTipVO data = ConfigVO<RoleTipVO>.Instance.GetData((int)key);
                            if (data != null)
                            {
                                // The background shows on even basicIndex, so 0 is striped, 1
                                // plain, 2 striped.
                                ShowBasicPropertyItem((int)key, "", data.Name, value, basicIndex % 2 != 0 ? false : true);
                            }

                            break;
                    }
                    basicIndex++;
                }
            }
        }

        /// <summary>
        /// 显示基本属性条目
        /// </summary>
        /// <param name="id">属性id</param>
        /// <param name="imagePath">图片地址</param>
        /// <param name="name">名字</param>
        /// <param name="value">值</param>
        public void ShowBasicPropertyItem(int id,string imagePath,string name,string value,bool showBg = false,bool isUp=false, string index = "")
        {
            // Uses the ChaKanItem prefab with an icon from the role atlas folder when isUp is
            // true, and the plain ChaKan_Xiang prefab otherwise.
            PrefabWidget mChaKan_Xiang;
            TextBlock Name;
            TextBlock Value;
            TMImage mImage_Cha;
            if (isUp)
            {
               mChaKan_Xiang = PrefabWidget.LoadUI("/Game/UI/CommonUI/ChaKanXinXi/ChaKanItem");
               TMImage mIcon = mChaKan_Xiang.GetWidgetByName("Icon") as TMImage;
                if (mIcon != null)
                    mIcon.SetSprite("/Game/UI/Atlas/0_20/Role/Frames/" + imagePath);
            }
            else
            {
                mChaKan_Xiang = PrefabWidget.LoadUI("/Game/UI/CommonUI/ChaKanXinXi/ChaKan_Xiang");
            }
            Name = mChaKan_Xiang.GetWidgetByName("Name") as TextBlock;
            Value = mChaKan_Xiang.GetWidgetByName("Value") as TextBlock;
            mImage_Cha = mChaKan_Xiang.GetWidgetByName("bg") as TMImage;
            // Texts are filled only when Name, Value and bg are all found, yet the row is added to
            // its box either way.
            if (Value != null && Name != null && mImage_Cha != null)
            {
                Name.text = name;
                Value.text = value;
                mImage_Cha.SetVisibility(showBg);
            }
           
            if (isUp)
            {
                mUpBox.AddChildToVerticalBox(mChaKan_Xiang);
            }
            else
            {
                mDownBox.AddChildToVerticalBox(mChaKan_Xiang);
            }
        }

        /// <summary>
        /// Title and property rows of mDetailBox, in display order; a tab's stored index points
        /// into this list. The padding rows are not added to it.
        /// </summary>
        List<PrefabWidget> AttPrefabWidgets = new List<PrefabWidget>();
        /// <summary>
        /// One tab per property group, in the order the groups appear.
        /// </summary>
        List<YuanSuYeQianItem> YuanSuYeQianList = new List<YuanSuYeQianItem>();
        public YuanSuYeQianItem mCurrentYeQian = null;
        public void ShowDetailProperty()
        {
            // Returns before clearing anything, so without property data the previous rows and
            // tabs stay.
            if (Global.Data.CurOtherPropData == null || Global.Data.CurOtherPropData.DicProperty == null) return;
            AttPrefabWidgets.Clear();
            YuanSuYeQianList.Clear();
            mDetailBox.ClearChildren();
            mScrollBox_YeQian.ClearChildren();

            // Reassigned on each rebuild. Walks the tabs from index 1, caching each tab's scroll
            // start from its title row (a value under Epsilon counts as not yet cached), and stops
            // at the first tab the current offset has not passed. Example: tab starts 300 and 700
            // with offset 450 stop at tab 2 and select tab 1; offset 800 passes every tab and
            // selects the last one; an offset within 0.5 of a tab's start selects that tab.
            mDetail_Box.OnScroll = (offset) =>
            {
                if (isSkipScroll)
                {
                    isSkipScroll = false;
                    mDetailBoxCurrentOffset = offset;
                    return;
                }
                if (Mathf.Abs(mDetailBoxCurrentOffset - offset) < 0.5f) return;
                mDetailBoxCurrentOffset = offset;
                if (YuanSuYeQianList == null) return;
                int i = 1;
                int max = YuanSuYeQianList.Count;
                while (i < max)
                {
                    if (YuanSuYeQianList[i].offset < Mathf.Epsilon)
                        YuanSuYeQianList[i].offset = mDetail_Box.GetTMScrollWidgetStartPosition(AttPrefabWidgets[YuanSuYeQianList[i].IndexOfItem]);
                    if (mDetailBoxCurrentOffset > YuanSuYeQianList[i].offset)
                    { }
                    else
                        break;
                    i++;
                }

                if (i == max) SetXuanZhongYeQian(i - 1);
                else
                    if (Mathf.Abs(mDetailBoxCurrentOffset - YuanSuYeQianList[i].offset) < 0.5f) SetXuanZhongYeQian(i);
                else
                    SetXuanZhongYeQian(i - 1 > 0 ? i - 1 : 0);
            };
            // This list comes from BasePropertiesLogic and is filled here only when empty, so
            // later calls reuse the sorted result.
            List<RoleTipVO> tipSort = ModuleManager.Instance.GetUILogic<BasePropertiesLogic>().RoleTipsSortList;
            if (tipSort.Count == 0)
            {
                ConfigVO<RoleTipVO>.Instance.Init();
                var enumerator = ConfigVO<RoleTipVO>.Instance.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Value.Show <= 0) continue;
                    tipSort.Add(enumerator.Current.Value);
                }
                // Sorting by PropType, then PropSort, then ID keeps each group together in rising
                // type order, which the title check below relies on.
                tipSort.Sort((RoleTipVO a, RoleTipVO b) =>
                {
                    int sub = a.PropType - b.PropType;
                    if (sub != 0) return sub;

                    sub = a.PropSort - b.PropSort;
                    if (sub != 0) return sub;
                    return a.ID - b.ID;
                });
            }
            // With no configured entries, no rows, padding or tab selection are produced.
            if (tipSort.Count == 0) return;
            mShowElementMaxMin.Clear();
            int attIndex = 0;
            int yeQianType = -1;
            var enumerator_tip = tipSort.GetEnumerator();
            while (enumerator_tip.MoveNext())
            {
                int _id = enumerator_tip.Current.ID;
                string mName = enumerator_tip.Current.Name;
                // Skips ids absent from DicProperty, ids in mShowElementMaxMin and values of zero
                // or below, so groups with nothing to show get no title or tab.
                if (!Global.Data.CurOtherPropData.DicProperty.ContainsKey(_id))
                {
                    continue;
                }
                if (mShowElementMaxMin.Contains(_id))
                {
                    continue;
                }
                double value = Global.GetOtherRoleProp(2, _id);
                bool isInt = !enumerator_tip.Current.IsPercent;
                if (value <= 0)
                {
                    continue;
                }
                // yeQianType starts at -1, so the first shown property adds a title, and a new
                // title is added each time the sorted type rises.
                if (enumerator_tip.Current.PropType > yeQianType)
                {
                    SetDetailedPropertyYeQian(enumerator_tip.Current.TypeName, attIndex);
                    yeQianType = enumerator_tip.Current.PropType;
                    attIndex++;
                }
                if (!isInt)
                {
                    // Percent values are multiplied by 100 before Global.CalcuateDouble and get a
                    // "%" suffix; whole-number values are truncated by the int cast, so 37.9 shows
                    // "37".
                    double show = Global.CalcuateDouble(value * 100, 1);
                    if (show > 0)
                    {
                        SetDetailedPropertyItem(enumerator_tip.Current, show + "%", attIndex);
                    }
                }
                else
                    SetDetailedPropertyItem(enumerator_tip.Current, ((int)value).ToString(), attIndex);
                // Resyncs the index with the row count, because SetDetailedPropertyItem can return
                // without adding a row; this keeps each title's index equal to its position in
                // AttPrefabWidgets.
                attIndex = AttPrefabWidgets.Count;
            }
            // Pads the list with blank rows until the index reaches 15, continuing the stripe
            // pattern from the last index.
            while (attIndex < 15)
            {
                ShowDetailNullPropertyItem(attIndex);
                attIndex++;
            }
            // Selects tab 0 when at least one tab was added above.
            EndSetDetailedPropertyYeQian();
        }

        /// <summary>
        /// Does nothing for an index past the end or for the tab already selected; otherwise it
        /// unhighlights the old tab and highlights the new one.
        /// </summary>
        public void SetXuanZhongYeQian(int index)
        {
            if (index >= YuanSuYeQianList.Count) return;
            YuanSuYeQianItem yeqian = YuanSuYeQianList[index];
            if (mCurrentYeQian == yeqian) return;
            if (mCurrentYeQian != null) mCurrentYeQian.ShowXuanZhong(false);
            mCurrentYeQian = yeqian;
            mCurrentYeQian.ShowXuanZhong(true);
        }

        /// <summary>
        /// Running tab number passed to each new tab; EndSetDetailedPropertyYeQian resets it to 0
        /// for the next rebuild.
        /// </summary>
        int currentIndex = 0;
        /// <summary>
        /// Adds a title row to the detail box by hiding the property canvas and showing the title
        /// canvas of BasicPropertyItem. It also adds a matching tab whose click scrolls to this
        /// row.
        /// </summary>
        public void SetDetailedPropertyYeQian(string name, int index)
        {
            // Despite its name, isOdd is true for even indexes, so index 0 shows the background
            // and index 1 hides it.
            bool isOdd = index % 2 != 0 ? false : true;
            PrefabWidget mBasicPropertyItem = null;
            mBasicPropertyItem = PrefabWidget.LoadUI("/Game/UI/BagUI/BasicPropertyItem");
            mDetailBox.AddChildToVerticalBox(mBasicPropertyItem);
            AttPrefabWidgets.Add(mBasicPropertyItem);

            CanvasPanel Canvas_Property = mBasicPropertyItem.GetWidgetByName("CanvasPanel_Property") as CanvasPanel;
            Canvas_Property.SetVisibility(false);
            CanvasPanel Canvas_Title = mBasicPropertyItem.GetWidgetByName("CanvasPanel_Title") as CanvasPanel;
            Canvas_Title.SetVisibility(true);

            TextBlock PropertyName = mBasicPropertyItem.GetWidgetByName("TextBlock_11") as TextBlock;
            PropertyName.text = name;
            TMImage bg = mBasicPropertyItem.GetWidgetByName("bg") as TMImage;
            bg.SetVisibility(isOdd);

            YuanSuYeQianItem yuansu = null;
            yuansu = new YuanSuYeQianItem();
            YuanSuYeQianList.Add(yuansu);
            mScrollBox_YeQian.AddChild(yuansu.MainWidget);

            // The callback captures index, which equals this title's position in AttPrefabWidgets,
            // and selects the tab by the value the tab passes back.
            yuansu.Init(name, currentIndex, index, (a) =>
            {
                //滑动到这个属性里，关闭滑动回调
                isSkipScroll = true;
                mDetail_Box.ScrollWidgetIntoViewWidget(AttPrefabWidgets[index]);
                SetXuanZhongYeQian(a);
            });
            currentIndex++;
        }

        /// <summary>
        /// Call after all titles are added; it resets the tab counter and selects the first tab
        /// without going through SetXuanZhongYeQian.
        /// </summary>
        public void EndSetDetailedPropertyYeQian()
        {
            currentIndex = 0;
            mCurrentYeQian = YuanSuYeQianList.Count > 0 ? YuanSuYeQianList[0] : null;
            if (mCurrentYeQian != null) mCurrentYeQian.ShowXuanZhong(true);
        }

        /// <summary>
        /// Blank padding row; it is not added to AttPrefabWidgets, so it does not shift the tab
        /// scroll targets.
        /// </summary>
        public void ShowDetailNullPropertyItem(int index)
        {
            bool isOdd = index % 2 != 0 ? false : true;
            PrefabWidget mChaKan_Xiang = PrefabWidget.LoadUI("/Game/UI/CommonUI/ChaKanXinXi/ChaKan_Xiang");
            mDetailBox.AddChildToVerticalBox(mChaKan_Xiang);
            TextBlock Name = mChaKan_Xiang.GetWidgetByName("Name") as TextBlock;
            TextBlock Value = mChaKan_Xiang.GetWidgetByName("Value") as TextBlock;
            TMImage mImage_Cha = mChaKan_Xiang.GetWidgetByName("bg") as TMImage;
            if (Value != null && Name != null && mImage_Cha != null)
            {
                Name.text = "";
                Value.text = "";
                mImage_Cha.SetVisibility(isOdd);
            }
        }

        /// <summary>
        /// 显示详细属性条目
        /// </summary>
        /// <param name="mVo">roletip表的配置表数据</param>
        /// <param name="num">值</param>
        public void SetDetailedPropertyItem(RoleTipVO mVO, string num, int index = 0)
        {
            // Even indexes show the background, matching the title rows' stripe rule.
            bool isOdd = index % 2 != 0 ? false : true;
            string name = mVO.Name;
            int id = mVO.ID;
            // Returns without adding a row for "0", "0%" or "0-0" after trimming, which is why the
            // caller resyncs attIndex with the row count.
            if ((num.Trim() == "0" || num.Trim() == "0%") || num.Trim() == "0-0")
            {
                return;
            }
            PrefabWidget mBasicPropertyItem = null;
            mBasicPropertyItem = PrefabWidget.LoadUI("/Game/UI/BagUI/BasicPropertyItem");

            mDetailBox.AddChildToVerticalBox(mBasicPropertyItem);
            mBasicPropertyItem.SetVisibility(false);
            mBasicPropertyItem.SetVisibility(true);
            AttPrefabWidgets.Add(mBasicPropertyItem);

            TextBlock PropertyName = mBasicPropertyItem.GetWidgetByName("Name") as TextBlock;
            TextBlock PropertyValue = mBasicPropertyItem.GetWidgetByName("Value") as TextBlock;
            TMImage mYuanSu = mBasicPropertyItem.GetWidgetByName("TMImage_YS") as TMImage;
            TMImage bg = mBasicPropertyItem.GetWidgetByName("bg") as TMImage;

            // The element icon shows only when the config row has a PropIcon.
            if (mYuanSu != null && !string.IsNullOrEmpty(mVO.PropIcon))
            {
                mYuanSu.textureName = mVO.PropIcon;
                mYuanSu.SetVisibility(true);
            }
            else
                mYuanSu.SetVisibility(false);
            if (PropertyValue != null && PropertyName != null && bg != null)
            {
                ElementPorpType type = RoleTipVO.GetElementProperty(id);

                PropertyName.SetColor("8DACC8");
                PropertyValue.SetColor("FFFFFF");

                // Ids in the min/max list show a range built from the neighbouring id. If id-1 is
                // in the list the pair is (id-1, id); otherwise, if id+1 is, the pair is (id,
                // id+1). Example: with 10 and 11 listed, both ids show "value10-value11". If no
                // neighbour is listed, the same id fills both ends.
                if (type != ElementPorpType.None && type != ElementPorpType.AllElement)
                {
                    if (RoleTipVO.LIST_ELEMENT_MAX_MIN_ID.Contains(id))
                    {
                        int maxId = id - 1;
                        int minId = id + 1;
                        int maxColloectId = id;
                        int minColloectId = id;
                        if (RoleTipVO.LIST_ELEMENT_MAX_MIN_ID.Contains(maxId))
                        {
                            maxColloectId = maxId;
                            minColloectId = id;
                        }
                        else if (RoleTipVO.LIST_ELEMENT_MAX_MIN_ID.Contains(minId))
                        {
                            maxColloectId = id;
                            minColloectId = minId;
                        }
                        name = RoleTipVO.GetNameByID(id, true);

                        bool isInt = RoleTipVO.IsInt(mVO);

                        // The range is read again from CurOtherPropData, so the num passed in is
                        // used only for the zero check above. Integer ends are truncated, and
                        // percent ends are scaled by 100 with "%" on each side.
                        if (isInt)
                        {
                            num = ((int)Global.Data.CurOtherPropData.GetProperty(maxColloectId)).SafeConvertToString()
                                + "-" + ((int)Global.Data.CurOtherPropData.GetProperty(minColloectId)).SafeConvertToString();
                        }
                        else
                        {
                            num = Global.CalcuateDouble(Global.Data.CurOtherPropData.GetProperty(maxColloectId) * 100, 1) + "%"
                                + "-" + Global.CalcuateDouble(Global.Data.CurOtherPropData.GetProperty(minColloectId) * 100, 1) + "%";
                        }
                    }
                }
                PropertyName.text = name;
                PropertyValue.text = num;
                bg.SetVisibility(isOdd);
            }
        }

        public int GMMyCombat = 0;
        public int GMOtherCombat = 0;
        /// <summary>
        /// Looked up by the same "AttributePanel" name as mAttributePanel, so both fields refer to
        /// the same widget.
        /// </summary>
        CanvasPanel Canvas_Attribute;
        public CanvasPanel Canvas_Compare;
        TMTextBlock TMText_OtherCombat;
        TMTextBlock TMText_MyCombat;
        TMTextBlock TMText_OtherCombatTitle;
        TMTextBlock TMText_MyCombatTitle;
        TMTextBlock TMText_ZongHeZhanLi;
        TMButton TMButton_BaseAttr;
        TextBlock Text_BaseAttr;
        ScrollBox ScrollBox_Compare;

        /// <summary>
        /// Sets the localized titles of the compare view. The base-attribute button plays the
        /// TuiChuDuiBi animation. The view starts with the attribute canvas visible and the compare
        /// canvas hidden.
        /// </summary>
        public void InitCompareGUI()
        {
            Canvas_Attribute = mMainWidget.GetWidgetByName("AttributePanel") as CanvasPanel;
            Canvas_Compare = mMainWidget.GetWidgetByName("Canvas_compare") as CanvasPanel;
            TMText_OtherCombat = mMainWidget.GetWidgetByName("TMText_OtherCombat") as TMTextBlock;
            TMText_MyCombat = mMainWidget.GetWidgetByName("TMText_MyCombat") as TMTextBlock;
            TMText_OtherCombatTitle= mMainWidget.GetWidgetByName("TMText_OtherCombatTitle") as TMTextBlock;
            TMText_MyCombatTitle = mMainWidget.GetWidgetByName("TMText_MyCombatTitle") as TMTextBlock;
            TMText_ZongHeZhanLi = mMainWidget.GetWidgetByName("TMText_ZongHeZhanLi") as TMTextBlock;
             Text_BaseAttr = mMainWidget.GetWidgetByName("Text_BaseAttr") as TextBlock;
            TMButton_BaseAttr = mMainWidget.GetWidgetByName("TMButton_BaseAttr") as TMButton;
            ScrollBox_Compare = mMainWidget.GetWidgetByName("ScrollBox_Compare") as ScrollBox;


            TMText_OtherCombatTitle.text = Global.GetLang("CKOtherCombatTitle");
            TMText_MyCombatTitle.text = Global.GetLang("CKMyCombatTitle");
            TMText_ZongHeZhanLi.text = Global.GetLang("CKZongHeZhanLi");
            Text_BaseAttr.text= Global.GetLang("CKBaseAttr");
            TMButton_BaseAttr.OnClick = () =>
            {
                mMainWidget.PlayUMGAnimationByName("TuiChuDuiBi");
            };

            Canvas_Attribute.SetVisibility(true);
            Canvas_Compare.SetVisibility(false);
        }
        /// <summary>
        /// Hands this panel and the comparison reply to PaiHangHotfixModule.InitCompareData, which
        /// is resolved by type and method name.
        /// </summary>
        public void InitCompareData(SCQuerySomeCombat data)
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.PaiHangHotfixModule", "InitCompareData",this, data);
        }
    }
}

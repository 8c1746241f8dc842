/*
 * Runs an equipment window with several tabs: the EForgeType level tabs, an equipped-suit page, a
 * wardrobe page and a rune-suit page. OnOpen binds widgets by name, points EquipSuitModule's
 * RefreshActivateResult_Dgt at RefreshActivateResult, and calls InitUIDatas, which builds one tab
 * per enabled BuffsUIConfigVO row and wires the multicast delegates SetCurrentFunc, IsShowTopItem
 * and RefreshTabRedDot. Each tab handler stores mForgeType first, toggles the three content
 * canvases, asks the module to fill the detail texts through the Set* methods, and rebuilds the
 * top strip of BuffLevelUI items. The red button sends mForgeType and ActivateId to the module,
 * and RefreshActivateResult then redraws the tab named in the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class EquipSuitView : UIView
    {
        /// <summary>
        /// Fetched in OnOpen through ModuleManager. Several methods call EquipSuitModule.Instance
        /// directly instead, so the null checks on this field guard only the calls routed through
        /// it.
        /// </summary>
        public EquipSuitModule mEquipSuitModule = null;

        public TMButton mCloseButton = null;

        public RichTextBlock mCurrentTextBlock = null;

        public RichTextBlock mCurrentAttributeTextBlock = null;

        public RichTextBlock mTargetTextBlock = null;

        public RichTextBlock mTargetAttributeTextBlock = null;

        private PrefabWidget mCurrentSkillPrefab = null;

        private PrefabWidget mPreviewSkillPrefab = null;

        private PrefabWidget mTargetSkillPrefab = null;

        public CanvasPanel Canvas_TaoZhuang = null;

        public CanvasPanel Canvas_Right = null;

        public CanvasPanel Canvas_FuWen;

        public VerticalBox VerticalBox_FuWen = null;

        private TMButton mTMButton_ActivateBlue = null;

        private TMButton mTMButton_ActivateRed = null;

        private RichTextBlock mPreviewAttributeTextBlock = null;

        private RichTextBlock mPreviewTextBlock = null;

        private PrefabWidget mCommonAnNiu_Hong2 = null;

        /// <summary>
        /// The three fixed suit blocks "EquipSuitItem_C_0" to "_2", wrapped in OnOpen.
        /// ShowWardrobeInfo writes into them by slot, and slot i shows SuitGroupType i+1.
        /// </summary>
        public List<EquipSuitItem> listSuits = new List<EquipSuitItem>(3);
        /// <summary>
        /// Pool of rune suit rows reused by ShowRuneSuitInfo. Entry k matches child k of
        /// VerticalBox_FuWen, because OnOpen empties that box, rows are appended to both together,
        /// and surplus rows are trimmed from both together.
        /// </summary>
        public List<EquipSuitItem> listRuneSuit = new List<EquipSuitItem>();

        private ScrollBox mFuncScroll = null;
        private HorizontalBox mItemBox = null;
        private ScrollBox mTopScroll = null;
        private TextBlock mCurrentCombatPower = null;
        private TextBlock mTargetCombatPower = null;
        private CanvasPanel mTopCanvas = null;
        private VerticalBox mCurAttVertical = null;
        private VerticalBox mPreviewAttVertical = null;
        private VerticalBox mTargetAttVertical = null;

        public TMButton mBtn_Help = null;
        /// <summary>
        /// Each tab built in InitUIDatas adds its SetCurrentFunc here. Invoking this with a type
        /// value therefore shows the on-canvas only on tabs whose configured Type equals that
        /// value.
        /// </summary>
        public Action<int> SetCurrentFunc;
        /// <summary>
        /// Holds one handler per tab from InitUIDatas. Only the handler whose tab Type equals the
        /// argument acts: it clears and hides the top strip when that row's ShowProgress is false,
        /// and shows the strip otherwise. OnClickTaoZhuang and OnClickRuneSuit invoke it, so a
        /// switch that no tab button started still sets the strip correctly.
        /// </summary>
        public Action<int> IsShowTopItem;
        /// <summary>
        /// Holds every tab's RefreshRedDot. It is invoked once at the end of InitUIDatas and again
        /// after each activation result.
        /// </summary>
        public Action RefreshTabRedDot;
        /// <summary>
        /// Collects CancelSelected from each item of the current top strip. Each item's click
        /// handler invokes it first, so selecting one level clears the selection frame on every
        /// other level.
        /// </summary>
        public Action mTopCancelSelected;

        /// <summary>
        /// The active tab. Every tab handler except OnClickWardrobe sets it, and SetBtnVisibility,
        /// the strip builders and both activate buttons read it.
        /// </summary>
        private EForgeType mForgeType = EForgeType.ENone;
        /// <summary>
        /// One ForgeSuitFunction per enabled config row, in the order the config enumerates them.
        /// </summary>
        private List<ForgeSuitFunction> m_AllFunc = new List<ForgeSuitFunction>();
        /// <summary>
        /// The BuffLevelUI items in the current top strip. The list is cleared whenever the strip
        /// is rebuilt or hidden.
        /// </summary>
        private List<BuffLevelUI> m_AllBuffVoUI = new List<BuffLevelUI>();

        /// <summary>
        /// 天玄锻体Buff上界
        /// </summary>
        public int m_LeftNum = 5;

        /// <summary>
        /// 天玄锻体Buff下界
        /// </summary>
        public int m_RightNum = 5;

        ///	<summary>
        ///	当界面Open时调用。
        ///	</summary>
        ///	<returns>无返回值。</returns>
        protected internal override void OnOpen(params object[] parameters)
        {
            mEquipSuitModule = ModuleManager.Instance.GetUILogic<EquipSuitModule>();

            mMainWindow = LoadUI("/Game/UI/Equip/Equipsuit", true, false);

            // Lets the module call back into this view once an activation result arrives.
            // RefreshActivateResult redraws the tab named by the integer it receives.
            EquipSuitModule.Instance.RefreshActivateResult_Dgt = RefreshActivateResult;

            if (mMainWindow != null)
            {
                mCloseButton = mMainWindow.GetWidgetByName("CloseButton") as TMButton;
                if (mCloseButton != null)
                {
                    // 按钮事件
                    mCloseButton.OnClick = OnClickClose;
                }

                // The function scroll and item box are emptied here, so InitUIDatas and the strip
                // builders are the only sources of their children.
                mFuncScroll = mMainWindow.GetWidgetByName("FuncScrollBox") as ScrollBox;
                mFuncScroll.ClearChildren();
                mItemBox = mMainWindow.GetWidgetByName("HorizontalBox_180") as HorizontalBox;
                mItemBox.ClearChildren();
                mTopScroll = mMainWindow.GetWidgetByName("ScrollBox_128") as ScrollBox;
                mCurrentCombatPower = mMainWindow.GetWidgetByName("CurrentCombatPower") as TextBlock;
                mTargetCombatPower = mMainWindow.GetWidgetByName("TargetCombatPower") as TextBlock;
                mTopCanvas = mMainWindow.GetWidgetByName("CanvasPanel_177") as CanvasPanel;
                mCurAttVertical = mMainWindow.GetWidgetByName("CurrentAtt_Vertical") as VerticalBox;
                mPreviewAttVertical = mMainWindow.GetWidgetByName("Preview_Vertical") as VerticalBox;
                mTargetAttVertical = mMainWindow.GetWidgetByName("Target_Vertical") as VerticalBox;

                mTMButton_ActivateBlue = mMainWindow.GetWidgetByName("TMButton_ActivateBlue") as TMButton;
                mTMButton_ActivateRed = mMainWindow.GetWidgetByName("TMButton_ActivateRed") as TMButton;
                // The blue button starts hidden and the red one visible. SetBtnVisibility
                // reapplies both on every tab switch.
                mTMButton_ActivateBlue.OnClick = BlueActivateBtn_Evt;
                mTMButton_ActivateRed.OnClick = RedActivateBtn_Evt;
                mTMButton_ActivateBlue.SetVisibility(false);
                mTMButton_ActivateRed.SetVisibility(true);

                //套装属性
                for (int i = 0; i < 3; i++)
                {
                    // Wraps each fixed suit block for ShowWardrobeInfo. ShowTaoZhuangInfo looks
                    // the same widgets up by name again instead of using this list.
                    PrefabWidget item = mMainWindow.GetWidgetByName("EquipSuitItem_C_" + i) as PrefabWidget;
                    EquipSuitItem Item = new EquipSuitItem(item);
                    listSuits.Add(Item);
                }

                Canvas_TaoZhuang = mMainWindow.GetWidgetByName("Canvas_TaoZhuang") as CanvasPanel;
                Canvas_Right = mMainWindow.GetWidgetByName("Right") as CanvasPanel;
                Canvas_FuWen = mMainWindow.GetWidgetByName("Canvas_FuWen") as CanvasPanel;
                VerticalBox_FuWen = mMainWindow.GetWidgetByName("FuWenBox") as VerticalBox;
                // Emptied so that child indexes in this box line up with listRuneSuit, which
                // ShowRuneSuitInfo relies on when it removes rows by index.
                VerticalBox_FuWen.ClearChildren();

                mCurrentTextBlock = mMainWindow.GetWidgetByName("CurrentText") as RichTextBlock;
                // The "_1" widgets are preview mirrors. SetCurrentText and SetCurrentAttributeText
                // write the same content into both the current and the preview widgets.
                mPreviewTextBlock = mMainWindow.GetWidgetByName("CurrentText_1") as RichTextBlock;
                mCurrentAttributeTextBlock = mMainWindow.GetWidgetByName("CurrentAttributeText") as RichTextBlock;
                mPreviewAttributeTextBlock = mMainWindow.GetWidgetByName("CurrentAttributeText_1") as RichTextBlock;

                mTargetTextBlock = mMainWindow.GetWidgetByName("TargetText") as RichTextBlock;
                mTargetAttributeTextBlock = mMainWindow.GetWidgetByName("TargetAttributeText") as RichTextBlock;

                mCurrentSkillPrefab = mMainWindow.GetWidgetByName("CurrentEquipSuitSkill") as PrefabWidget;
                mPreviewSkillPrefab = mMainWindow.GetWidgetByName("CurrentEquipSuitSkill_1") as PrefabWidget;
                mTargetSkillPrefab = mMainWindow.GetWidgetByName("TargetEquipSuitSkill") as PrefabWidget;
                // All three skill panels stay hidden until SetZhuiJiaSkillInfo shows one.
                mCurrentSkillPrefab.SetVisibility(false);
                mPreviewSkillPrefab.SetVisibility(false);
                mTargetSkillPrefab.SetVisibility(false);

                mCommonAnNiu_Hong2 = mMainWindow.GetWidgetByName("CommonAnNiu_Hong2") as PrefabWidget;

                mBtn_Help = mMainWindow.GetWidgetByName("_QA_Btn") as TMButton;
                mBtn_Help.OnClick = () =>
                { CommonInstructionView.Open(mBtn_Help, 105); };
                
                // InitUIDatas runs last because its tab handlers use mFuncScroll, mItemBox and
                // mTopCanvas, which must already be bound above.
                AddToViewport();
                InitUIDatas();
            }
        }

        public void Init()
        {
            // Opens the first system that is open, checked in this fixed order: ZhuiJia, QiangHua,
            // XiangQian, TaoZhuang, ElementGem. If none is open, no tab handler runs, mForgeType
            // stays ENone, and SetBtnVisibility still applies the module's button state.
            if(SystemOpen.IsGongNengOpend(SystemOpenID.EquipZhuJia))
            {
                OnClickZhuiJia();

            }
            else if (SystemOpen.IsGongNengOpend(SystemOpenID.EquipQiangHia))
            {
                OnClickQiangHua();
            }
            else if(SystemOpen.IsGongNengOpend(SystemOpenID.EquipXiangQian))
            {
                OnClickXiangQian();
            }
            else if(SystemOpen.IsGongNengOpend(SystemOpenID.EquipTaoZhuang))
            {
                OnClickTaoZhuang();
            }
            else if(SystemOpen.IsGongNengOpend(SystemOpenID.EquipElementGem))
            {
                OnClickElementGem();
            }
            SetBtnVisibility();
        }
        
        public void SetBtnVisibility(bool vForceHideAll = false)
        {
            // The help button is set before the early returns, so it also applies when
            // vForceHideAll is true. OnClickRuneSuit passes true, and the help button is still
            // shown for EEpigraph.
            mBtn_Help.SetVisibility(mForgeType == EForgeType.EEpigraph);
            if (vForceHideAll)
            {
                mTMButton_ActivateBlue.SetVisibility(false);
                mTMButton_ActivateRed.SetVisibility(false);
                return;
            }
            
            // At max level both activate buttons hide, and mCommonAnNiu_Hong2 keeps whatever
            // visibility it last had.
            if (EquipSuitModule.Instance.IsMaxLevel)
            {
                mTMButton_ActivateBlue.SetVisibility(false);
                mTMButton_ActivateRed.SetVisibility(false);
                return;
            }

            if (mCommonAnNiu_Hong2 != null)
            {
                mCommonAnNiu_Hong2.SetVisibility(EquipSuitModule.Instance.CanActivate);
            }

            // When CanActivate is false, the red button is visible but disabled, and
            // mCommonAnNiu_Hong2 follows the same flag.
            mTMButton_ActivateRed.SetVisibility(true);
            mTMButton_ActivateRed.enabled = EquipSuitModule.Instance.CanActivate;
        }

        ///	<summary>
        ///	当界面Close时调用。
        ///	</summary>
        ///	<returns>无返回值。</returns>
        protected override void OnClose()
        {
            // Closing by any route notifies the module. OnClickClose closes the window first and
            // then forwards the same notification.
            if (mEquipSuitModule != null)
                mEquipSuitModule.OnClickClose();
        }

        ///	<summary>
        /// 	关闭按钮的短回调.
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void OnClickClose()
        {
            CloseWindow();

            if (mEquipSuitModule != null)
                mEquipSuitModule.OnClickClose();
        }
        
        ///	<summary>
        /// 	强化按钮的短回调
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void OnClickQiangHua()
        {
            // mForgeType is set before anything else because SetBtnVisibility and
            // InitQiangHuaTopSuitUI both read it. The strip builder also passes it to
            // SetCurrentFunc to highlight this tab.
            mForgeType = EForgeType.EQiangHua;
            if (Canvas_TaoZhuang) Canvas_TaoZhuang.SetVisibility(false);
            if (Canvas_Right) Canvas_Right.SetVisibility(true);
            if (Canvas_FuWen) Canvas_FuWen.SetVisibility(false);
            if (mEquipSuitModule != null)
                mEquipSuitModule.OnClickQiangHua();
            mCurrentSkillPrefab.SetVisibility(false);
            mPreviewSkillPrefab.SetVisibility(false);
            mTargetSkillPrefab.SetVisibility(false);
            SetBtnVisibility();
            InitQiangHuaTopSuitUI();
        }
        
        ///	<summary>
        /// 	追加按钮的短回调
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void OnClickZhuiJia()
        {
            // Unlike the other level tabs, this handler leaves the three skill panels' visibility
            // unchanged, so whatever SetZhuiJiaSkillInfo shows for this tab stays visible.
            mForgeType = EForgeType.EZhuiJia;
            if (Canvas_TaoZhuang) Canvas_TaoZhuang.SetVisibility(false);
            if (Canvas_Right) Canvas_Right.SetVisibility(true);
            if (Canvas_FuWen) Canvas_FuWen.SetVisibility(false);
            if (mEquipSuitModule != null)
                mEquipSuitModule.OnClickZhuiJia();
            
            SetBtnVisibility();
            InitZhuiJiaTopSuitUI();
        }

        ///	<summary>
        /// 	镶嵌按钮的短回调.
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void OnClickXiangQian()
        {
            mForgeType = EForgeType.EGem;
            if (Canvas_TaoZhuang) Canvas_TaoZhuang.SetVisibility(false);
            if (Canvas_Right) Canvas_Right.SetVisibility(true);
            if (Canvas_FuWen) Canvas_FuWen.SetVisibility(false);
            if (mEquipSuitModule != null)
                mEquipSuitModule.OnClickXiangQian();
            mCurrentSkillPrefab.SetVisibility(false);
            mPreviewSkillPrefab.SetVisibility(false);
            mTargetSkillPrefab.SetVisibility(false);
            SetBtnVisibility();
            InitGemTopSuitUI();
        }

        ///	<summary>
        /// 	套装按钮的短回调.
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void OnClickTaoZhuang()
        {
            // The suit page makes no module call and builds no strip. IsShowTopItem decides the
            // strip's visibility, and SetBtnVisibility(true) hides both activate buttons.
            mForgeType = EForgeType.ESuit;
            if (Canvas_TaoZhuang) Canvas_TaoZhuang.SetVisibility(true);
            if (Canvas_Right) Canvas_Right.SetVisibility(false);
            if (Canvas_FuWen) Canvas_FuWen.SetVisibility(false);
            SetCurrentFunc?.Invoke((int)mForgeType);
            IsShowTopItem?.Invoke((int)mForgeType);
            ShowTaoZhuangInfo();
            mPreviewSkillPrefab.SetVisibility(false);
            mCurrentSkillPrefab.SetVisibility(false);
            mTargetSkillPrefab.SetVisibility(false);
            
            SetBtnVisibility(true);
        }

        ///	<summary>
        /// 	图鉴套装按钮的短回调.
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void OnClickWardrobe()
        {
            // The wardrobe page changes neither mForgeType nor the buttons. The previous tab's
            // type therefore stays in effect for SetBtnVisibility and the activate buttons.
            if (Canvas_TaoZhuang) Canvas_TaoZhuang.SetVisibility(true);
            if (Canvas_Right) Canvas_Right.SetVisibility(false);
            if (Canvas_FuWen) Canvas_FuWen.SetVisibility(false);
            ShowWardrobeInfo();
            mCurrentSkillPrefab.SetVisibility(false);
            mPreviewSkillPrefab.SetVisibility(false);
            mTargetSkillPrefab.SetVisibility(false);
        }

        ///	<summary>
        /// 	卓越按钮的短回调.
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void OnClickRefine()
        {
            // There is no module tab handler for this type. ShowRefineInfo(-1) is the same call
            // RefreshActivateResult makes for EExcellent.
            mForgeType = EForgeType.EExcellent;
            if (Canvas_TaoZhuang) Canvas_TaoZhuang.SetVisibility(false);
            if (Canvas_Right) Canvas_Right.SetVisibility(true);
            if (Canvas_FuWen) Canvas_FuWen.SetVisibility(false);
            if (mEquipSuitModule != null)
                mEquipSuitModule.ShowRefineInfo(-1);
            mCurrentSkillPrefab.SetVisibility(false);
            mPreviewSkillPrefab.SetVisibility(false);
            mTargetSkillPrefab.SetVisibility(false);
            SetBtnVisibility();
            InitExcellentTopSuitUI();
        }
        
        ///	<summary>
        /// 	符文按钮的短回调.
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void OnClickRuneSuit()
        {
            // The rune page rebuilds no strip, so the tab highlight and the strip visibility come
            // only from these two delegate calls.
            mForgeType = EForgeType.EEpigraph;
            SetCurrentFunc?.Invoke((int)mForgeType);
            IsShowTopItem?.Invoke((int)mForgeType);
            if (Canvas_TaoZhuang) Canvas_TaoZhuang.SetVisibility(false);
            if (Canvas_Right) Canvas_Right.SetVisibility(false);
            if (Canvas_FuWen) Canvas_FuWen.SetVisibility(true);
            ShowRuneSuitInfo();
            mCurrentSkillPrefab.SetVisibility(false);
            mPreviewSkillPrefab.SetVisibility(false);
            mTargetSkillPrefab.SetVisibility(false);
            SetBtnVisibility(true);
        }
        /// <summary>
        /// 元素宝石按钮的短回调
        /// </summary>
        public void OnClickElementGem()
        {
            // Follows the same sequence as OnClickQiangHua, using the element gem module call and
            // strip builder.
            mForgeType = EForgeType.EElementGem;
            if (Canvas_TaoZhuang) Canvas_TaoZhuang.SetVisibility(false);
            if (Canvas_Right) Canvas_Right.SetVisibility(true);
            if (Canvas_FuWen) Canvas_FuWen.SetVisibility(false);
            if (mEquipSuitModule != null)
                mEquipSuitModule.OnClickElementGem();
            mCurrentSkillPrefab.SetVisibility(false);
            mPreviewSkillPrefab.SetVisibility(false);
            mTargetSkillPrefab.SetVisibility(false);
            SetBtnVisibility();
            InitElementGemTopSuitUI();
        }

        ///	<summary>
        /// 	设置当前界面的文本.
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void SetCurrentText(string text)
        {
            if (mCurrentTextBlock != null)
            {
                // Only mCurrentTextBlock is null-checked. The preview block receives the same
                // text.
                mCurrentTextBlock.text = text;
                mPreviewTextBlock.text = text;
            }            
        }
        ///	<summary>
        /// 	设置当前界面的属性文本.
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void SetCurrentAttributeText(List<string> text)
        {
            if(mCurAttVertical == null || mPreviewAttVertical == null)
                return;
            // Both boxes are cleared before the empty check, so a null or empty list leaves them
            // empty instead of keeping rows from an earlier level.
            mCurAttVertical.ClearChildren();
            mPreviewAttVertical.ClearChildren();

            if(text.IsNullOrEmpty())
                return;
            
            for (int i = 0; i < text.Count; i++)
            {
                if (string.IsNullOrEmpty(text[i]))
                    continue;

                // Each box gets its own prefab instance. The stripe index is the list position,
                // not the count of rows added, so skipped blanks still count: for ["a", "", "b"],
                // the two rows use indexes 0 and 2 and both show "Di".
                PrefabWidget prefab = PrefabWidget.LoadUI("/Game/UI/Equip/Suit_ShuXingXin", false, false);
                SetAttributeUI(prefab, i, text[i], true);
                mCurAttVertical.AddChild(prefab);

                PrefabWidget prefab2 = PrefabWidget.LoadUI("/Game/UI/Equip/Suit_ShuXingXin", false, false);
                SetAttributeUI(prefab2, i, text[i], true);
                mPreviewAttVertical.AddChild(prefab2);
                
            }
        }

        private void SetAttributeUI(PrefabWidget vPrefab, int vIndex, string vContents, bool vIsActivated)
        {
            if (vPrefab)
            {
                TMImage di = vPrefab.GetWidgetByName("Di") as TMImage;
                // "Di" shows on even indexes to stripe the rows. "lv" and "hui" are opposites
                // chosen by vIsActivated: the current and preview lists pass true, and the target
                // list passes false.
                di.SetVisibility(vIndex % 2 == 0);
                TMImage lv = vPrefab.GetWidgetByName("lv") as TMImage;
                lv.SetVisibility(vIsActivated);
                TMImage hui = vPrefab.GetWidgetByName("hui") as TMImage;
                hui.SetVisibility(!vIsActivated);
                RichTextBlock txt = vPrefab.GetWidgetByName("CurrentAttributeText") as RichTextBlock;
                txt.text = vContents;
            }
        }

        ///	<summary>
        /// 	设置当前洗炼界面的文本.
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void SetTargetText(string text)
        {
            if (mTargetTextBlock != null)
            {
                mTargetTextBlock.text = text;
            }            
        }

        ///	<summary>
        /// 	设置当前洗炼界面的属性文本.
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void SetTargetAttributeText(List<string> text)
        {
            // Builds the target list the same way as SetCurrentAttributeText, but fills only one
            // box and draws every row with the not-activated look.
            mTargetAttVertical.ClearChildren();

            if(text.IsNullOrEmpty())
                return;

            for (int i = 0; i < text.Count; i++)
            {
                if (string.IsNullOrEmpty(text[i]))
                    continue;

                PrefabWidget prefab = PrefabWidget.LoadUI("/Game/UI/Equip/Suit_ShuXingXin", false, false);
                SetAttributeUI(prefab, i, text[i], false);
                mTargetAttVertical.AddChild(prefab);
            }
        }

        ///	<summary>
        /// 	设置追加技能界面的文本.
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void SetZhuiJiaSkillInfo(ZhuiJiaBuffVO vBuffVo, bool vIsCurrent, string vStrColor, bool vIsShowLast = true)
        {
            // vIsCurrent selects the current panel, otherwise the target panel. In both cases the
            // preview panel is made visible as well.
            PrefabWidget prefab = vIsCurrent ? mCurrentSkillPrefab : mTargetSkillPrefab;
            if (prefab == null || vBuffVo == null)
            {
                prefab.SetVisibility(false);
                return;
            }
            
            prefab.SetVisibility(true);
            mPreviewSkillPrefab.SetVisibility(true);
            
            TMImage icon = prefab.GetWidgetByName("SkillIcon_Image") as TMImage;
            RichTextBlock contents = prefab.GetWidgetByName("SkillDes_Text") as RichTextBlock;
            RichTextBlock activate = prefab.GetWidgetByName("SkillActivate_Text") as RichTextBlock;
            
            icon.SetSprite(vBuffVo.PassiveSkillIcon);
            if (!vIsShowLast)
            {
                // vStrColor is used as the opening rich-text tag around the skill name and
                // attribute text, and "</>" closes it.
                contents.text = "<" + vStrColor + ">" + vBuffVo.PassiveSkillName + vBuffVo.GetAttrPassiveSkillText_Language() + "</>";
            }
            else
            {
                // With vIsShowLast, the text from GetYuGaoText_Language is appended. For the
                // current panel, when no ZhuiJiaBuffVO row exists for ZhuiJiaActivedSuitID, the
                // "ZhuiJiaYuGaoText0" string is appended instead.
                ZhuiJiaBuffVO lastBuffVo = ConfigVO<ZhuiJiaBuffVO>.Instance.GetData(EquipSuitModule.EquipSuitData.ZhuiJiaActivedSuitID);
                string yuGaoText = lastBuffVo == null && vIsCurrent ? Global.GetLang("ZhuiJiaYuGaoText0") : vBuffVo.GetYuGaoText_Language();
                contents.text = "<" + vStrColor + ">" + vBuffVo.PassiveSkillName + vBuffVo.GetAttrPassiveSkillText_Language() + "</> " + yuGaoText;
            }
            
            activate.text = "";
            if (vIsCurrent)
            {
                // The current content is copied into the preview panel. The preview copy always
                // takes vBuffVo's own appended text and has no "ZhuiJiaYuGaoText0" fallback.
                prefab = mPreviewSkillPrefab;
                
                icon = prefab.GetWidgetByName("SkillIcon_Image") as TMImage;
                contents = prefab.GetWidgetByName("SkillDes_Text") as RichTextBlock;
                activate = prefab.GetWidgetByName("SkillActivate_Text") as RichTextBlock;
                
                icon.SetSprite(vBuffVo.PassiveSkillIcon);
                if (!vIsShowLast)
                {
                    contents.text = "<" + vStrColor + ">" + vBuffVo.PassiveSkillName + vBuffVo.GetAttrPassiveSkillText_Language() + "</>";
                }
                else
                {
                    contents.text = "<" + vStrColor + ">" + vBuffVo.PassiveSkillName + vBuffVo.GetAttrPassiveSkillText_Language() + "</> " + vBuffVo.GetYuGaoText_Language();
                }
                
                activate.text = "";
            }
        }


        ///	<summary>
        /// 	设置当前界面的战斗力.
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void SetCurrentCombatPower(int vCombatPower)
        {
            // Zero or negative power shows an empty label instead of "0".
            mCurrentCombatPower.text = vCombatPower > 0 ? vCombatPower.ToString_Region() : "";           
        }

        ///	<summary>
        /// 	设置当前洗炼界面的战斗力.
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void SetTargetCombatPower(int vCombatPower)
        {
            // Uses the same rule as the current power: a non-positive value shows blank.
            mTargetCombatPower.text = vCombatPower > 0 ? vCombatPower.ToString_Region() : "";   
        }

        ///	<summary>
        /// 	显示套装信息.
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void ShowTaoZhuangInfo()
        {
            //1.每个套装组的包含的装备
            Dictionary<int, List<GoodsData>> typeGoodsData = new Dictionary<int, List<GoodsData>>();
            // sameSuitGroupIDs records groups that are already matched, so only the first equipped
            // item of each suit group lands in typeGoodsData. goodsDatas collects every equipped
            // item, because it is filled before that check, and it is passed whole to
            // GetAllSuitListActivityStr.
            List<int> sameSuitGroupIDs = new List<int>();
            List<GoodsData> goodsDatas = new List<GoodsData>();
            foreach(var data in GoodsManager.GetUsingGoodsDataList())
            {
                //根据套装ID，找出类型，并添加进去
                goodsDatas.Add(data.Value);
                // The config list is fetched again for each item. If it is null, the item is still
                // added to goodsDatas but is never grouped by type.
                List<EquipSuitConfigVO> suitVO = FlatBufferVO<EquipSuitConfigVO>.Instance.GetDataList(true);
                if(suitVO != null)
                {
                    int curSuitGroupID = data.Value.EquipSuitGroupID;
                    if(sameSuitGroupIDs.Contains(curSuitGroupID))
                    {
                        // A group ID that matches no config row is never recorded, so each later
                        // item of that group scans the config again.
                        continue;
                    }
                    for(int i = 0; i < suitVO.Count; i++)
                    {
                        if(suitVO[i].SuitGroupID == curSuitGroupID)
                        {
                            if(!typeGoodsData.ContainsKey(suitVO[i].SuitGroupType))
                                typeGoodsData[suitVO[i].SuitGroupType] = new List<GoodsData>();
                            typeGoodsData[suitVO[i].SuitGroupType].Add(data.Value);
                            sameSuitGroupIDs.Add(curSuitGroupID);
                            break;
                        }
                    }
                }
            }
            //2.每个装备组对应的类型
            List<List<GoodsData>> typeGoodsDataList = new List<List<GoodsData>>();
            // Suit group types 1, 2 and 3 map to slots 0, 1 and 2. A missing type becomes a null
            // entry, so that slot shows its empty message. For example, if only type 2 is
            // equipped, the list is [null, list, null].
            for(int i = 1; i <=3; i++)
            {
                if(typeGoodsData.ContainsKey(i))
                {
                    typeGoodsDataList.Add(typeGoodsData[i]);
                }
                else
                    typeGoodsDataList.Add(null);
            }
            //3.每个套装激活的属性
            for (int i = 0; i < typeGoodsDataList.Count; i++)
            {
                PrefabWidget item = mMainWindow.GetWidgetByName("EquipSuitItem_C_" + i) as PrefabWidget;
                //替换标题
                TextBlock curText_name = item.GetWidgetByName("Text_Title") as TextBlock;
                TextBlock curText_nums = item.GetWidgetByName("Text_Title_Info") as TextBlock;
                // Each slot is reset first: the title info is hidden, all four Desc rows are
                // hidden, and then Desc_0 is shown again so an empty slot still has one line for
                // its message.
                curText_nums.SetVisibility(false);
                if(curText_name)
                    curText_name.text = (i == 0 ? Global.GetLang("EquipSuitType1") : (i==1? Global.GetLang("EquipSuitType2") : Global.GetLang("EquipSuitType3")));
                RichTextBlock curText = item.GetWidgetByName("RichText_Desc_0") as RichTextBlock;
                if (!curText)
                    continue;
                curText.SetVisibility(true);
                for (int j = 0; j < 4; j++)
                {
                    HorizontalBox curBox = item.GetWidgetByName("Desc_" + j) as HorizontalBox;
                    if (curBox == null)
                        continue;
                    curBox.SetVisibility(false);
                }
                HorizontalBox box = item.GetWidgetByName("Desc_0") as HorizontalBox;
                if (box == null)
                    continue;
                box.SetVisibility(true);
                if(typeGoodsDataList[i] == null)
                {
                    item.GetWidgetByName("TMImage_Icon_0").SetVisibility(false);
                    curText.text = (i == 0 ? Global.GetLang("EquipSuitMessage1") : (i == 1 ? Global.GetLang("EquipSuitMessage2") : Global.GetLang("EquipSuitMessage3")));
                }
                else
                {
                    List<string> icons = null;
                    // icons runs parallel to curAttrs. Each string is a format whose placeholders
                    // {0} to {5} all receive "EquipSuitAttrActivity". Strings past the last Desc
                    // widget are skipped by the null check.
                    List<string> curAttrs = GoodsManager.GetAllSuitListActivityStr(typeGoodsDataList[i], goodsDatas, Global.Data.roleData.Occupation, out icons);
                    for (int j = 0; j < curAttrs.Count; j++)
                    {
                        HorizontalBox curT = item.GetWidgetByName("Desc_" + j) as HorizontalBox;
                        if (curT == null)
                            continue;
                        curT.SetVisibility(true);
                        TMImage image = item.GetWidgetByName("TMImage_Icon_" + j) as TMImage;
                        image.SetVisibility(true);
                        RichTextBlock curT2 = item.GetWidgetByName("RichText_Desc_" + j) as RichTextBlock;
                        // An empty entry shows the slot's fallback message and hides its icon. The
                        // sprite below is still assigned whenever icons is long enough.
                        if(string.IsNullOrEmpty(curAttrs[j]))
                        {
                            curT2.text = (i == 0 ? Global.GetLang("EquipSuitMessage1") : (i == 1 ? Global.GetLang("EquipSuitMessage2") : Global.GetLang("EquipSuitMessage3")));
                            image.SetVisibility(false);
                        }
                        else
                        {
                            string attributeStyle = "EquipSuitAttrActivity";
                            curT2.text = string.Format(curAttrs[j], attributeStyle, attributeStyle, attributeStyle, attributeStyle, attributeStyle, attributeStyle);
                            curT2.SetVisibility(true);
                        }
                        if (icons.Count> j)
                            image.SetSprite(icons[j]);
                    }
                    // If no strings are returned, the slot shows the same fallback as when nothing
                    // of that type is equipped.
                    if (curAttrs.Count == 0)
                    {
                        item.GetWidgetByName("TMImage_Icon_0").SetVisibility(false);
                        curText.text = (i == 0 ? Global.GetLang("EquipSuitMessage1") : (i == 1 ? Global.GetLang("EquipSuitMessage2") : Global.GetLang("EquipSuitMessage3")));
                    }
                }
            }
        }
        ///	<summary>
        /// 	显示图鉴信息.
        ///	</summary>
        ///	<returns>无返回值。</returns>
        public void ShowWardrobeInfo()
        {
            //1.按type划分
            List<EquipSuitConfigVO> configVO = FlatBufferVO<EquipSuitConfigVO>.Instance.GetDataList(true);
            // For each of the three slots, all four icons and texts are hidden while their boxes
            // stay visible. Only the rows that qualify are turned back on.
            for (int i = 0; i < 3; i++)
            {
                //隐藏图标及属性
                for (int j = 0; j < 4; j++)
                {
                    listSuits[i].icons[j].SetVisibility(false);
                    listSuits[i].texts[j].SetVisibility(false);
                    listSuits[i].boxes[j].SetVisibility(true);
                }
                //设置套装标题
                listSuits[i].txtName.text = WardrobeModule.GetSuitTitle(i);
                //2.确认要展示的激活结果
                int buffId = WardrobeModule.ListBuffActivated[i+1];
                // ListBuffActivated is indexed by type i+1. A non-positive buff ID marks the slot
                // unused, and the message key depends on the slot: 2, 0, or 1.
                if(buffId <= 0)
                {
                    //未展示
                    listSuits[i].txtIntro.text = "("+Global.GetLang("Wardrobe_SuitEquipUIUnuseDescribe")+")";
                    listSuits[i].txtIntro.SetVisibility(true);
                    listSuits[i].texts[0].SetVisibility(true);
                    if(i == 2)
                    {
                        listSuits[i].texts[0].text = Global.GetLang("Wardrobe_SuitEquipUIUnuseWuqiDescribe");
                    }
                    else if(i == 0)
                    {
                        listSuits[i].texts[0].text = Global.GetLang("Wardrobe_SuitEquipUIUnuseFangjuDescribe");
                    }
                    else 
                    {
                        listSuits[i].texts[0].text = Global.GetLang("Wardrobe_SuitEquipUIUnuseShipinDescribe");
                    }
                }
                else 
                {
                    WardrobeVO vo = WardrobeModule.GetVObyLevel(buffId);
                    listSuits[i].txtIntro.SetVisibility(true);
                    listSuits[i].txtIntro.text = "("+vo.Name+")";
                    //3.匹配GroupID
                    List<EquipSuitConfigVO> showList = new List<EquipSuitConfigVO>();
                    // A row qualifies if its occupation matches the role or is negative, its
                    // WardrobeIDs include buffId, and its SuitGroupType is this slot's type.
                    foreach(var vo1 in configVO)
                    {
                        if( (vo1.Occupation == Global.Data.roleData.Occupation || vo1.Occupation < 0)
                            && vo1.WardrobeIDs.Contains(buffId)
                            && vo1.SuitGroupType == (i+1))
                        {
                            showList.Add(vo1);
                        }
                    }

                    //4.同ID的进行分类
                    Dictionary<int, List<EquipSuitConfigVO>> dicData = new Dictionary<int, List<EquipSuitConfigVO>>();
                    // Rows are grouped by SuitGroupID, so each group's equipped count below is
                    // computed once for all of its thresholds.
                    foreach(var vo2 in showList)
                    {
                        if(!dicData.ContainsKey(vo2.SuitGroupID))
                        {
                            List<EquipSuitConfigVO> list = new List<EquipSuitConfigVO>();
                            dicData.Add(vo2.SuitGroupID,list);
                        }
                        dicData[vo2.SuitGroupID].Add(vo2);
                    }
                    //5.逐行列出
                    int index = 0;    
                    // index is shared across all groups of the slot. Every qualifying row, from
                    // whichever group, takes the next icon and text widget in the slot.
                    foreach (var kv in dicData)
                    {
                        //已装备的件数
                        int equipNum = 0;
                        // equipNum counts the goods in the wardrobe entry for buffId that belong
                        // to this group. For example, with equipNum 3 and rows for EquipNum 2 and
                        // 4, only the 2-piece row is shown.
                        if(WardrobeModule.DicData.ContainsKey(buffId))
                        {
                            foreach(var goodData in WardrobeModule.DicData[buffId].DicGoods.Values)
                            {
                                if(goodData != null && goodData.EquipSuitGroupID == kv.Value[0].SuitGroupID)
                                    equipNum ++;
                            }
                        }
                        foreach(var voo in kv.Value)
                        {
                            //当装备的件数大于等于设置的件数时展示
                            if(equipNum < voo.EquipNum)
                            {
                                continue;
                            }
                            //显示图标及属性
                            listSuits[i].icons[index].SetVisibility(true);
                            listSuits[i].texts[index].SetVisibility(true);

                            //图标
                            listSuits[i].icons[index].SetSprite(voo.SuitIcon);
                            //属性文字
                            if(WardrobeModule.listBuffRepeat.Contains(voo.SuitGroupID)
                                && WardrobeModule.listBuffInBag[voo.SuitGroupID] >= voo.EquipNum)
                            {
                                listSuits[i].texts[index].text = string.Format(Global.GetLang("Wardrobe_RepeatSkillSuitDescribe"),
                                voo.EquipNum,
                                voo.GetSuitGroupName_Language() + voo.SuitID,
                                string.Format(voo.GetSuitEffectDescribe_Language(), "EquipSuitNoActivity")
                                );
                            }
                            else
                            {
                                listSuits[i].texts[index].text = string.Format(Global.GetLang("Wardrobe_CollectDescribe"),
                                voo.EquipNum,
                                voo.GetSuitGroupName_Language() + voo.SuitID,
                                string.Format(voo.GetSuitEffectDescribe_Language(), "EquipSuitAttrActivity")
                                );
                            }
                            index ++;
                        }
                    }
                }
            }
        }

        public void ShowRuneSuitInfo()
        {
            // dic maps a rune suit ID to the count held. IDs missing from it are added with 0
            // below, so the later dic[vo.ID] lookups always find a key. The additions go into the
            // dictionary that GetSuitDic returned.
            Dictionary<int, int> dic = RuneHotfixInterface.GetSuitDic(Global.Data.roleData);
            
            List<RuneSuitVO> canActiveList = new List<RuneSuitVO>();// 能够激活的
            List<RuneSuitVO> cantActiveList = new List<RuneSuitVO>();// 不能激活的
            
            List<RuneSuitVO> vos = ConfigVO<RuneSuitVO>.Instance.GetDataList();
            
            foreach (RuneSuitVO vo in vos)
            {
                int haveCount;
                if (dic.TryGetValue(vo.ID, out haveCount))// 根据套装激活情况
                {
                    // A suit is active when the held count reaches its Num. With Num 4, a count of
                    // 4 is active and a count of 3 is not.
                    if (haveCount >= vo.Num)// 可以激活
                        canActiveList.Add(vo);
                    else// 不可以激活
                        cantActiveList.Add(vo);
                }
                else
                {// 不激活
                    dic.Add(vo.ID, 0);
                    cantActiveList.Add(vo);
                }
            }

            // listIndex walks the pooled rows across both loops, so active suits fill the first
            // rows and inactive suits follow them.
            int listIndex = 0;
            
            foreach (RuneSuitVO vo in canActiveList)
            {
                EquipSuitItem suit = null;
                // An existing row is reused when there is one. A new row is set up once: count
                // text visible, first box visible, first icon hidden. It is then appended to both
                // the pool and the box.
                if (listIndex < listRuneSuit.Count)
                {
                    suit = listRuneSuit[listIndex];
                }
                else
                {
                    PrefabWidget item = PrefabWidget.LoadUI("/Game/UI/Equip/EquipSuitItem2", false, false);
                    suit = new EquipSuitItem(item);
                    suit.txtShuLiang.SetVisibility(true);
                    suit.boxes[0].SetVisibility(true);
                    suit.icons[0].SetVisibility(false);
                    listRuneSuit.Add(suit);

                    VerticalBox_FuWen.AddChildToVerticalBox(item, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);
                }

                listIndex++;

                if (suit.imgSuitIcon != null)
                {
                    suit.imgSuitIcon.SetVisibility(true);
                    suit.imgSuitIcon?.SetSprite(vo.Icon);
                }

                suit.txtName.text = vo.Name;
                // Shows held over required, for example "3/4".
                suit.txtShuLiang.text = string.Format("{0}/{1}", dic[vo.ID], vo.Num);
                suit.texts[0].text = vo.Des;
            }

            foreach (RuneSuitVO vo in cantActiveList)
            {
                EquipSuitItem suit = null;
                if (listIndex < listRuneSuit.Count)
                {
                    suit = listRuneSuit[listIndex];
                }
                else
                {
                    PrefabWidget item = PrefabWidget.LoadUI("/Game/UI/Equip/EquipSuitItem2", false, false);
                    suit = new EquipSuitItem(item);
                    suit.txtShuLiang.SetVisibility(true);
                    suit.boxes[0].SetVisibility(true);
                    suit.icons[0].SetVisibility(false);
                    listRuneSuit.Add(suit);

                    VerticalBox_FuWen.AddChildToVerticalBox(item, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);
                }

                listIndex++;

                if (suit.imgSuitIcon != null)
                {
                    suit.imgSuitIcon.SetVisibility(true);
                    suit.imgSuitIcon?.SetSprite(vo.Icon);
                }

                suit.txtName.text = vo.Name;
                suit.txtShuLiang.text = string.Format("{0}/{1}", dic[vo.ID], vo.Num);
                // Inactive suits reuse the same row layout, with the description wrapped in a
                // "gray" tag.
                suit.texts[0].text = string.Format("<{0}>{1}</>", "gray", vo.Des);
            }
            
            // Surplus rows from a longer earlier list are removed from the end, so lower indexes
            // stay valid. With 5 pooled rows and 3 suits, listIndex is 3, and rows 4 and then 3
            // are removed.
            for (int i = listRuneSuit.Count-1; i >= listIndex; i--)
            {
                listRuneSuit.RemoveAt(i);
                VerticalBox_FuWen.RemoveChildAt(i);
            }
        }
        
        /// <summary>
        /// Redraws the tab named by vType, not mForgeType. For ENone, ESuit or EEpigraph the switch
        /// does nothing, but the buttons, red dots and animation are still refreshed.
        /// </summary>
        private void RefreshActivateResult(int vType)
        {
            switch ((EForgeType)vType)
            {
                case EForgeType.EQiangHua:
                    EquipSuitModule.Instance.ShowQiangHuaInfo(-1);
                    InitQiangHuaTopSuitUI();
                    break;
                case EForgeType.EZhuiJia:
                    EquipSuitModule.Instance.ShowZhuiJiaInfo(-1);
                    InitZhuiJiaTopSuitUI();
                    break;
                case EForgeType.EGem:
                    EquipSuitModule.Instance.ShowXiangQianInfo(-1);
                    InitGemTopSuitUI();
                    break;
                case EForgeType.EExcellent:
                    EquipSuitModule.Instance.ShowRefineInfo(-1);
                    InitExcellentTopSuitUI();
                    break;
                case EForgeType.EElementGem:
                    EquipSuitModule.Instance.ShowElementGemInfo(-1);
                    InitElementGemTopSuitUI();
                    break;
            }
            SetBtnVisibility();
            RefreshTabRedDot?.Invoke();
            // The animation is stopped before it is played, so "JiHuoAnim" restarts from its
            // beginning even if it is mid-play.
            mMainWindow.PrefabStopUMGAnimationByName("JiHuoAnim");
            mMainWindow.PlayUMGAnimationByName("JiHuoAnim", 0f, 1, 0, 1f, false);
        }

        public void BlueActivateBtn_Evt()
        {
            // Reads the config row for the module's ActivateId that matches the current tab.
            // ENone, ESuit, EEpigraph and EElementGem leave buffText empty, and the hint is still
            // shown.
            string buffText = string.Empty;
            switch (mForgeType)
            {
                case EForgeType.ENone:
                    break;
                case EForgeType.EQiangHua:
                    CQQiangHuaBuffVO qiangHuaBuffVO = ConfigVO<CQQiangHuaBuffVO>.Instance.GetData(EquipSuitModule.Instance.ActivateId);
                    if (qiangHuaBuffVO != null)
                    {
                        buffText = qiangHuaBuffVO.Show_Value;
                    }
                    break;
                case EForgeType.EZhuiJia:
                    ZhuiJiaBuffVO zhuiJiaBuffVO = ConfigVO<ZhuiJiaBuffVO>.Instance.GetData(EquipSuitModule.Instance.ActivateId);
                    if (zhuiJiaBuffVO != null)
                    {
                        buffText = zhuiJiaBuffVO.GetText_Language();
                    }
                    break;
                case EForgeType.EGem:
                    GemStoneAttributeVO gemStoneAttributeVO = ConfigVO<GemStoneAttributeVO>.Instance.GetData(EquipSuitModule.Instance.ActivateId);
                    if (gemStoneAttributeVO != null)
                    {
                        buffText = gemStoneAttributeVO.Text;
                    }
                    break;
                case EForgeType.EExcellent:
                    ExcellentSuitVO excellentSuitVO = ConfigVO<ExcellentSuitVO>.Instance.GetData(EquipSuitModule.Instance.ActivateId);
                    if (excellentSuitVO != null)
                    {
                        buffText = excellentSuitVO.GetDescribeText_Language();
                    }
                    break;
            }
            Super.HintMainText(string.Format(Global.GetLang("EquipSuitText2"), buffText));
        }

        public void RedActivateBtn_Evt()
        {
            // Sends the current tab and the module's ActivateId. The view changes only later, when
            // RefreshActivateResult runs.
            EquipSuitModule.Instance.SuitEffectActivate_UpMsg(mForgeType, EquipSuitModule.Instance.ActivateId);
        }

        private void InitUIDatas()
        {
            // "EquipSuitPointRange" is read as a comma-separated list. Only a list of exactly two
            // integers overrides both fields. Anything else keeps the defaults of 5 and 5.
            string rangeText = UnifiedConfig.SpecialPara.GetStringData("EquipSuitPointRange");
            List<int> listNum = UtilityFunctions.ConvertStringToIntList(rangeText, ",");
            if (null != listNum && 2 == listNum.Count)
            {
                m_LeftNum = listNum[0];
                m_RightNum = listNum[1];
            }

            m_AllFunc.Clear();
            // The enumerator is taken explicitly, so it is disposed by hand after the loop.
            Dictionary<int, BuffsUIConfigVO>.Enumerator temp = ConfigVO<BuffsUIConfigVO>.Instance.GetData().GetEnumerator();
            while (temp.MoveNext())
            {
                BuffsUIConfigVO previewVo = temp.Current.Value;
                // Rows that test false, or whose SystemOpenID is not open, get no tab at all.
                if (previewVo && SystemOpen.IsGongNengOpend((SystemOpenID) previewVo.SystemOpenID))
                {
                    ForgeSuitFunction previewUI = new ForgeSuitFunction(previewVo);
                    SetCurrentFunc += previewUI.SetCurrentFunc;
                    RefreshTabRedDot += previewUI.RefreshRedDot;
                    // A click first highlights this tab, then switches the view, which rebuilds
                    // the top strip. If ShowProgress is false, the strip that was just built is
                    // cleared and hidden again.
                    previewUI.mBtn.OnClick = () =>
                                             {
                                                 SetCurrentFunc?.Invoke(previewVo.Type);
                                                 SelectedForgeFuncUIBtnEvt((EForgeType)previewVo.Type);
                                                 if (!previewVo.ShowProgress)
                                                 {
                                                     mItemBox.ClearChildren();
                                                     m_AllBuffVoUI.Clear();
                                                     mTopCanvas.SetVisibility(false);
                                                 }
                                                 else
                                                 {
                                                     mTopCanvas.SetVisibility(true);
                                                 }
                                             };
                    m_AllFunc.Add(previewUI);
                    mFuncScroll.AddChild(previewUI.mMainWindow);
                    
                    //非按钮触发 隐藏顶部列表
                    IsShowTopItem += vType =>
                                     {
                                         if (vType != previewVo.Type) return;
                                         if (!previewVo.ShowProgress)
                                         {
                                             mItemBox.ClearChildren();
                                             m_AllBuffVoUI.Clear();
                                             mTopCanvas.SetVisibility(false);
                                         }
                                         else
                                         {
                                             mTopCanvas.SetVisibility(true);
                                         }
                                     };
                }
                
            }
            temp.Dispose();
            
            mFuncScroll.ScrollToStart();
            // Sets the initial red dot on every tab built above.
            RefreshTabRedDot?.Invoke();
        }

        private void InitQiangHuaTopSuitUI()
        {
            // Without EquipSuitData the strip keeps its current children.
            if(EquipSuitModule.EquipSuitData == null) return;
            
            mItemBox.ClearChildren();
            SetCurrentFunc?.Invoke((int)mForgeType);
            // The strip shows a window of levels around the activated one. With ForgeActivedSuitID
            // 3, a range of 5 and 5, and 20 config rows: the left bound is 3-5=-2, clamped to 1;
            // the right bound is 8. Levels 1 to 8 are shown, and level 3 is selected.
            int leftNumber = EquipSuitModule.EquipSuitData.ForgeActivedSuitID - m_LeftNum;
            leftNumber = leftNumber < 1 ? 1 : leftNumber;

            int RightNum = EquipSuitModule.EquipSuitData.ForgeActivedSuitID + m_RightNum;
            int totalNumber = ConfigVO<CQQiangHuaBuffVO>.Instance.GetDataList().Count;
            RightNum = RightNum > totalNumber ? totalNumber : RightNum;
            m_AllBuffVoUI.Clear();
            mTopCancelSelected = null;
            
            // The right clamp uses the config row count, so level IDs are treated as keys from 1
            // up to that count.
            for (int i = leftNumber; i <= RightNum; i++)
            {
                PrefabWidget prefabWidget = PrefabWidget.LoadUI("/Game/UI/Equip/QiaQiangHua_YeQianItem", false, false);
                
                CQQiangHuaBuffVO buffVo = ConfigVO<CQQiangHuaBuffVO>.Instance.GetData(i);
                BuffLevelUI previewUI = new BuffLevelUI(prefabWidget, mForgeType, i, buffVo);
                // Each level item subscribes its CancelSelected here. mTopCancelSelected is reset
                // before every rebuild of the strip, so it holds only the current items.
                mTopCancelSelected += previewUI.CancelSelected;
                previewUI.mBtn.OnClick = () =>
                                         {
                                             mTopCancelSelected?.Invoke();
                                             previewUI.ShowBuffInfoEvt();
                                         };
                
                mItemBox.AddChild(prefabWidget);
                m_AllBuffVoUI.Add(previewUI);
                // Calling mBtn.OnClick runs the handler above: it clears every frame, marks this
                // item, and has the module show this level. With ForgeActivedSuitID 0, nothing is
                // selected, because the strip starts at 1.
                if (i == EquipSuitModule.EquipSuitData.ForgeActivedSuitID)
                {
                    previewUI.mBtn.OnClick();
                    mTopScroll.ScrollWidgetIntoView(previewUI.mMainWindow);
                }
            }
        }
        
        private void InitZhuiJiaTopSuitUI()
        {
            if(EquipSuitModule.EquipSuitData == null) return;
            
            mItemBox.ClearChildren();
            SetCurrentFunc?.Invoke((int)mForgeType);
            int leftNumber = EquipSuitModule.EquipSuitData.ZhuiJiaActivedSuitID - m_LeftNum;
            leftNumber = leftNumber < 1 ? 1 : leftNumber;

            int RightNum = EquipSuitModule.EquipSuitData.ZhuiJiaActivedSuitID + m_RightNum;
            int totalNumber = ConfigVO<ZhuiJiaBuffVO>.Instance.GetDataList().Count;
            RightNum = RightNum > totalNumber ? totalNumber : RightNum;
            m_AllBuffVoUI.Clear();
            mTopCancelSelected = null;
            
            for (int i = leftNumber; i <= RightNum; i++)
            {
                PrefabWidget prefabWidget = PrefabWidget.LoadUI("/Game/UI/Equip/QiaQiangHua_YeQianItem", false, false);
                
                ZhuiJiaBuffVO buffVo = ConfigVO<ZhuiJiaBuffVO>.Instance.GetData(i);
                BuffLevelUI previewUI = new BuffLevelUI(prefabWidget, mForgeType, i, buffVo);
                mTopCancelSelected += previewUI.CancelSelected;
                previewUI.mBtn.OnClick = () =>
                                         {
                                             mTopCancelSelected?.Invoke();
                                             previewUI.ShowBuffInfoEvt();
                                         };
                
                mItemBox.AddChild(prefabWidget);
                m_AllBuffVoUI.Add(previewUI);
                // Unlike the QiangHua strip, this strip selects level 1 when nothing is activated,
                // that is, when the ID is 0.
                if (i == EquipSuitModule.EquipSuitData.ZhuiJiaActivedSuitID || (EquipSuitModule.EquipSuitData.ZhuiJiaActivedSuitID == 0 && i == 1))
                {
                    previewUI.mBtn.OnClick();
                    mTopScroll.ScrollWidgetIntoView(previewUI.mMainWindow);
                }
            }
        }
        
        private void InitGemTopSuitUI()
        {
            if(EquipSuitModule.EquipSuitData == null) return;
            
            mItemBox.ClearChildren();
            SetCurrentFunc?.Invoke((int)mForgeType);
            int leftNumber = EquipSuitModule.EquipSuitData.GemStoneActivedSuitID - m_LeftNum;
            leftNumber = leftNumber < 1 ? 1 : leftNumber;

            int RightNum = EquipSuitModule.EquipSuitData.GemStoneActivedSuitID + m_RightNum;
            int totalNumber = ConfigVO<GemStoneAttributeVO>.Instance.GetDataList().Count;
            RightNum = RightNum > totalNumber ? totalNumber : RightNum;
            m_AllBuffVoUI.Clear();
            mTopCancelSelected = null;
            
            for (int i = leftNumber; i <= RightNum; i++)
            {
                PrefabWidget prefabWidget = PrefabWidget.LoadUI("/Game/UI/Equip/QiaQiangHua_YeQianItem", false, false);
                
                GemStoneAttributeVO buffVo = ConfigVO<GemStoneAttributeVO>.Instance.GetData(i);
                BuffLevelUI previewUI = new BuffLevelUI(prefabWidget, mForgeType, i, buffVo);
                mTopCancelSelected += previewUI.CancelSelected;
                previewUI.mBtn.OnClick = () =>
                                         {
                                             mTopCancelSelected?.Invoke();
                                             previewUI.ShowBuffInfoEvt();
                                         };
                
                mItemBox.AddChild(prefabWidget);
                m_AllBuffVoUI.Add(previewUI);
                // Uses the same window rule and level 1 fallback as the ZhuiJia strip, keyed on
                // GemStoneActivedSuitID.
                if (i == EquipSuitModule.EquipSuitData.GemStoneActivedSuitID || (EquipSuitModule.EquipSuitData.GemStoneActivedSuitID == 0
                    && i == 1))
                {
                    previewUI.mBtn.OnClick();
                    mTopScroll.ScrollWidgetIntoView(previewUI.mMainWindow);
                }
            }
        }
        
        /// <summary>
        /// 初始化元素宝石图标
        /// </summary>
        private void InitElementGemTopSuitUI()
        {
            if (EquipSuitModule.EquipSuitData == null) return;

            mItemBox.ClearChildren();
            SetCurrentFunc?.Invoke((int)mForgeType);
            // Applies the same window and selection rules to ElementGemSuitID and the
            // ElementGemStoneAttributeVO rows.
            int leftNumber = EquipSuitModule.EquipSuitData.ElementGemSuitID - m_LeftNum;
            leftNumber = leftNumber < 1 ? 1 : leftNumber;

            int RightNum = EquipSuitModule.EquipSuitData.ElementGemSuitID + m_RightNum;
            int totalNumber = ConfigVO<ElementGemStoneAttributeVO>.Instance.GetDataList().Count;
            RightNum = RightNum > totalNumber ? totalNumber : RightNum;
            m_AllBuffVoUI.Clear();
            mTopCancelSelected = null;

            for (int i = leftNumber; i <= RightNum; i++)
            {
                PrefabWidget prefabWidget = PrefabWidget.LoadUI("/Game/UI/Equip/QiaQiangHua_YeQianItem", false, false);

                ElementGemStoneAttributeVO buffVo = ConfigVO<ElementGemStoneAttributeVO>.Instance.GetData(i);
                BuffLevelUI previewUI = new BuffLevelUI(prefabWidget, mForgeType, i, buffVo);
                mTopCancelSelected += previewUI.CancelSelected;
                previewUI.mBtn.OnClick = () =>
                {
                    mTopCancelSelected?.Invoke();
                    previewUI.ShowBuffInfoEvt();
                };

                mItemBox.AddChild(prefabWidget);
                m_AllBuffVoUI.Add(previewUI);
                if (i == EquipSuitModule.EquipSuitData.ElementGemSuitID || (EquipSuitModule.EquipSuitData.ElementGemSuitID == 0
                    && i == 1))
                {
                    previewUI.mBtn.OnClick();
                    mTopScroll.ScrollWidgetIntoView(previewUI.mMainWindow);
                }
            }
        }

        private void InitExcellentTopSuitUI()
        {
            if(EquipSuitModule.EquipSuitData == null) return;
            
            mItemBox.ClearChildren();
            SetCurrentFunc?.Invoke((int)mForgeType);
            // Applies the same window and selection rules to ExcellentActivedSuitID and the
            // ExcellentSuitVO rows.
            int leftNumber = EquipSuitModule.EquipSuitData.ExcellentActivedSuitID - m_LeftNum;
            leftNumber = leftNumber < 1 ? 1 : leftNumber;

            int RightNum = EquipSuitModule.EquipSuitData.ExcellentActivedSuitID + m_RightNum;
            int totalNumber = ConfigVO<ExcellentSuitVO>.Instance.GetDataList().Count;
            RightNum = RightNum > totalNumber ? totalNumber : RightNum;
            m_AllBuffVoUI.Clear();
            mTopCancelSelected = null;
            
            for (int i = leftNumber; i <= RightNum; i++)
            {
                PrefabWidget prefabWidget = PrefabWidget.LoadUI("/Game/UI/Equip/QiaQiangHua_YeQianItem", false, false);
                
                ExcellentSuitVO buffVo = ConfigVO<ExcellentSuitVO>.Instance.GetData(i);
                BuffLevelUI previewUI = new BuffLevelUI(prefabWidget, mForgeType, i, buffVo);
                mTopCancelSelected += previewUI.CancelSelected;
                previewUI.mBtn.OnClick = () =>
                                         {
                                             mTopCancelSelected?.Invoke();
                                             previewUI.ShowBuffInfoEvt();
                                         };
                
                mItemBox.AddChild(prefabWidget);
                m_AllBuffVoUI.Add(previewUI);
                if (i == EquipSuitModule.EquipSuitData.ExcellentActivedSuitID || ( EquipSuitModule.EquipSuitData.ExcellentActivedSuitID == 0
                    && i == 1))
                {
                    previewUI.mBtn.OnClick();
                    mTopScroll.ScrollWidgetIntoView(previewUI.mMainWindow);
                }
            }
        }

        /// <summary>
        /// Routes a tab type to its handler. No type routes to OnClickWardrobe, and ENone does
        /// nothing.
        /// </summary>
        private void SelectedForgeFuncUIBtnEvt(EForgeType vType)
        {
            switch (vType)
            {
                case EForgeType.ENone:
                    break;
                case EForgeType.EQiangHua:
                    OnClickQiangHua();
                    break;
                case EForgeType.EZhuiJia:
                    OnClickZhuiJia();
                    break;
                case EForgeType.EGem:
                    OnClickXiangQian();
                    break;
                case EForgeType.EExcellent:
                    OnClickRefine();
                    break;
                case EForgeType.EElementGem:
                    OnClickElementGem();
                    break;
                case EForgeType.ESuit:
                    OnClickTaoZhuang();
                    break;
                case EForgeType.EEpigraph:
                    OnClickRuneSuit();
                    break;
            }
        }

        /// <summary>
        /// A single tab widget loaded from "Suit_FenYe" for one BuffsUIConfigVO row. The
        /// constructor binds its parts, and InitUIData fills the icons and names and sets the red
        /// dot.
        /// </summary>
        public class ForgeSuitFunction
        {
            private CanvasPanel mOffCanvas;
            private CanvasPanel mOnCanvas;

            private TMImage mRedDotImage;

            private TMImage mDarkIcon;
            private TMImage mLightIcon;
            private TextBlock mDarkText;
            private TextBlock mLightText;
            
            private BuffsUIConfigVO m_ConfigVo = null;
            public PrefabWidget mMainWindow;
            public TMButton mBtn;
            
            public ForgeSuitFunction(BuffsUIConfigVO vUIVo)
            {
                m_ConfigVo = vUIVo;
                
                mMainWindow = PrefabWidget.LoadUI("/Game/UI/Equip/Suit_FenYe",false,false);
                mOffCanvas = mMainWindow.GetWidgetByName("BtnGroup_off0") as CanvasPanel;
                mOnCanvas = mMainWindow.GetWidgetByName("BtnGroup_on0") as CanvasPanel;
                mRedDotImage = mMainWindow.GetWidgetByName("HongDian_Image") as TMImage;
                mDarkIcon = mMainWindow.GetWidgetByName("LiangIcon") as TMImage;
                mLightIcon = mMainWindow.GetWidgetByName("LiangIcon_1") as TMImage;
                mDarkText = mMainWindow.GetWidgetByName("TextBlock_3") as TextBlock;
                mLightText = mMainWindow.GetWidgetByName("TextBlock_4") as TextBlock;
                mBtn = mMainWindow.GetWidgetByName("TabButton0") as TMButton;
                
                InitUIData();
            }

            private void InitUIData()
            {
                // A row that tests false leaves the icons, names and red dot at their prefab
                // defaults.
                if(!m_ConfigVo) return;
                mDarkIcon.SetSprite(m_ConfigVo.DarkIcon);
                mLightIcon.SetSprite(m_ConfigVo.LightIcon);
                mDarkText.text = m_ConfigVo.Name;
                mLightText.text = m_ConfigVo.Name;
                RefreshRedDot();
            }

            public void SetCurrentFunc(int vFuncType)
            {
                // Only the on canvas is toggled. The off canvas keeps its state.
                mOnCanvas.SetVisibility(m_ConfigVo.Type == vFuncType);
            }
            
            public void RefreshRedDot()
            {
                // The red dot follows the module's check for this tab's type.
                bool isRed = EquipSuitModule.DetectionSuitRedDot(m_ConfigVo.Type);
                mRedDotImage.SetVisibility(isRed);
            }
        }
        
        /// <summary>
        /// One level item in the top strip. It shows lit or dark lines and a lock based on
        /// activation, and uses a big or small frame chosen by the row's ImageType.
        /// </summary>
        public class BuffLevelUI
        {
            public TMImage mLightLine;
            public TMImage mDarkLine;
            public PrefabWidget mBigPrefab;
            public PrefabWidget mSmallPrefab;
            public TMTextBlock mLightText;
            public TMTextBlock mBarkText;
            public TMImage mIcon;
            public CanvasPanel mSelectedCanvas;
            public CanvasPanel mLockCanvas;
            
            public TMButton mBtn;
            
            public PrefabWidget mMainWindow;

            public EForgeType ForgeType = EForgeType.ENone;
            public int Id = 0;

            private PrefabWidget mIconPrefab;
            private EquipForgeBuffVO mBuffBaseVo;
            private bool mIsBig = false;
            private bool mIsActivated = false;
            
            public BuffLevelUI(PrefabWidget vPrefab, EForgeType vForgeType, int vId, EquipForgeBuffVO vVo)
            {
                // A null prefab returns at once and leaves every widget field null.
                if (vPrefab == null) return;
                mBuffBaseVo = vVo;
                mMainWindow = vPrefab;
                ForgeType = vForgeType;
                Id = vId;
                
                mLightLine = mMainWindow.GetWidgetByName("_TMImage_Liang") as TMImage;
                bool isActivate = IsActivate();
                mLightLine.SetVisibility(isActivate);
                mDarkLine = mMainWindow.GetWidgetByName("_TMImage_An") as TMImage;
                mDarkLine.SetVisibility(!isActivate);
                
                mBigPrefab = mMainWindow.GetWidgetByName("TaoZhuangDingBu_YeQianD") as PrefabWidget;
                // ImageType 2 selects the big frame. The chosen frame supplies the selection
                // canvas, lock, button and icon, so the OnClick the builders assign lands on the
                // visible button.
                mIsBig = mBuffBaseVo.ImageType == 2;
                mBigPrefab.SetVisibility(mIsBig);
                mSmallPrefab = mMainWindow.GetWidgetByName("TaoZhuangDingBu_YeQianX") as PrefabWidget;
                mSmallPrefab.SetVisibility(!mIsBig);
                mIconPrefab = mIsBig ? mBigPrefab : mSmallPrefab;

                mLightText = mMainWindow.GetWidgetByName("_TMTextBlock_XuanZhong_1") as TMTextBlock;
                mLightText.text = mBuffBaseVo.ImageText;
                mBarkText = mMainWindow.GetWidgetByName("_TMTextBlock_WeiXuanZhong") as TMTextBlock;
                mBarkText.text = mBuffBaseVo.ImageText;
                
                mSelectedCanvas = mIconPrefab.GetWidgetByName("_CanvasPanel_XuanZhong_1") as CanvasPanel;
                mLockCanvas = mIconPrefab.GetWidgetByName("CanvasPanel_Suo_1") as CanvasPanel;
                // The lock shows for levels that are not activated. The selection frame stays
                // hidden until ShowBuffInfoEvt runs.
                mIsActivated = IsActivate();
                mLockCanvas.SetVisibility(!mIsActivated);
                mSelectedCanvas.SetVisibility(false);

                mBtn = mIconPrefab.GetWidgetByName("_TMButton_Dian_1") as TMButton;
                
                mIcon = mIconPrefab.GetWidgetByName("Icon") as TMImage;
                mIcon.SetSprite(mBuffBaseVo.Image);
            }

            /// <summary>
            /// A level counts as activated when its Id is at most the activated ID for its type.
            /// With an activated ID of 3, levels 1 to 3 are activated and level 4 is locked. ENone,
            /// ESuit and EEpigraph always return false.
            /// </summary>
            private bool IsActivate()
            {
                bool isActivated = false;
                switch (ForgeType)
                {
                    case EForgeType.ENone:
                        break;
                    case EForgeType.EQiangHua:
                        isActivated = Id <= EquipSuitModule.EquipSuitData.ForgeActivedSuitID;
                        break;
                    case EForgeType.EZhuiJia:
                        isActivated = Id <= EquipSuitModule.EquipSuitData.ZhuiJiaActivedSuitID;
                        break;
                    case EForgeType.EGem:
                        isActivated = Id <= EquipSuitModule.EquipSuitData.GemStoneActivedSuitID;
                        break;
                    case EForgeType.EExcellent:
                        isActivated = Id <= EquipSuitModule.EquipSuitData.ExcellentActivedSuitID;
                        break;
                    case EForgeType.EElementGem:
                        isActivated = Id <= EquipSuitModule.EquipSuitData.ElementGemSuitID;
                        break;
                    case EForgeType.ESuit:
                        break;
                    case EForgeType.EEpigraph:
                        break;
                }

                return isActivated;
            }

            public void ShowBuffInfoEvt()
            {
                // Marks this item and asks the module to show this level. The builders' handler
                // invokes mTopCancelSelected before this call, so only one frame stays lit.
                mSelectedCanvas.SetVisibility(true);
                switch (ForgeType)
                {
                    case EForgeType.EQiangHua:
                        EquipSuitModule.Instance.ShowQiangHuaInfo(Id);
                        break;
                    case EForgeType.EZhuiJia:
                        EquipSuitModule.Instance.ShowZhuiJiaInfo(Id);
                        break;
                    case EForgeType.EGem:
                        EquipSuitModule.Instance.ShowXiangQianInfo(Id);
                        break;
                    case EForgeType.EExcellent:
                        EquipSuitModule.Instance.ShowRefineInfo(Id);
                        break;
                    case EForgeType.EElementGem:
                        EquipSuitModule.Instance.ShowElementGemInfo(Id);
                        break;
                }
            }
            
            public void CancelSelected()
            {
                mSelectedCanvas.SetVisibility(false);
            }
        }
    }
}

/*
 * Drives one item slot widget. The constructor finds named children of the prefab, and each setter
 * checks its widget for null, so a prefab lacking a part simply skips it. Goods reach the icon
 * through SetGoodsData, SetGoodsDataByID or SetGoodsId: null data runs Reset, and otherwise the
 * picture, quality, count and binding marker are set, after which SetCountDownInfo decides whether
 * a countdown runs. Button events go through the OnClick and OnPress delegates, read at the moment
 * of the event. Update refreshes a countdown only while bDuringCountDown is set, so its owner has
 * to call it.
 */
using System;
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Base of the item icons (QuadGoodsIcon, CircleGoodsIcon): holds the icon widget, the goods
    /// it shows and the markers every icon has. Assigning GoodsDataObject refreshes the icon.
    /// </summary>
    public class GoodsIcon
    {
        /// <summary>
        /// May be null; the constructor then finds no parts and every setter does nothing.
        /// </summary>
        public PrefabWidget mMainWidget;
        public PrefabWidget MainWidget { get { return mMainWidget; } }
        /// <summary>
        /// Used only by HotfixInit and HotfixSetEquipStarsDetail, which do nothing or return false
        /// while it is null.
        /// </summary>
        public HotfixObject HotfixObj;

        public TMButton ClickButton;
        public TMImage mQualityImage;
        public TMImage mGoodsIconImage;
        public TMImage mBackgroundImage;
        public TextBlock mGoodsCountTextBlock;
        public TMImage mZhanLiImage;
        public TMImage mBindingImage;
        public TMImage mRedTipImage;
        public TMImage mCanRefineImage;
        public TMImage mCDImage;
        public TMImage mCantUseSprite;
        public TMImage mNeedMaskImage;
        public TMImage mUnlockImageBase;
        public TextBlock UnlockTimeText;
        public TMImage mBusinessTag;
        public TMImage mFirstWinTag;
        public TMImage mTaoZhuangIcon;
        public CanvasPanel mEffectPanel;
        public TMTextBlock mQiangHuaLevelText;
        public TMTextBlock mJewelLevelText;
        public CanvasPanel mSelectBlock;
        /// <summary>
        /// This field and those below it, as well as mSelectBlock, are not looked up by the
        /// constructor. Until they are assigned, SetSelectBorder and SetAwakenLevelVisibility only
        /// change state or do nothing.
        /// </summary>
        public PrefabWidget mPrefabTZEffect;
        public CanvasPanel mCanvasPanel_Rare;
        public TMImage mUpOnlyIcon;
        public TMTextBlock TMText_Jie;
        public TMImage TMImage_JiaoBiao;
        public TMRichTextBlock m_AwakenLevel;

        public GoodsData mGoodsData;
        public GoodVO GoodVO;
        /// <summary>
        /// 0 means no goods: SetGoodsData sets it for null data, and IsGoodsEnough is false for it.
        /// </summary>
        public int GoodsId;
        public int Index;
        public object Tag;
        /// <summary>
        /// Written only by SetNeedGoodsCount and read by IsGoodsEnough.
        /// </summary>
        public int NeedGoodsCount;
        public bool ShowForgeLevel = false;
        public bool ShowZhuiJiaLevel = true;
        /// <summary>
        /// SetJewelLevel shows its text only while this is true, so set it first.
        /// </summary>
        public bool ShowJewelLevel = false;
        /// <summary>
        /// Gates the CD image; SetCDImageCircle turns it on and nothing in this class turns it off.
        /// </summary>
        public bool SupportCD = false;
        /// <summary>
        /// CheckReddot does nothing while this is false.
        /// </summary>
        public bool IsCheckBagRed = false;
        public bool showQualityEffect = true;
        public bool mIsSelected = false;
        /// <summary>
        /// Cleared by the base SetCountDownInfo; while it is true, Update calls
        /// RefreshCountDownInfo.
        /// </summary>
        public bool bDuringCountDown = false;
        public DateTime GoodEndTime;
        public DateTime TimeCountDownGoal;

        /// <summary>
        /// AddGoodsTipEvent and SetNeedMaskImageVisibility replace it rather than add to it; null
        /// means a click does nothing.
        /// </summary>
        public Action OnClick;
        public Action<bool> OnPress;
        public Action OnLongPressEvent;
        /// <summary>
        /// Read when the click happens, not when OnClick is set.
        /// </summary>
        private Action<GoodsIcon> mOnClickNeedMask;

        public bool IsSelected { get { return mIsSelected; } }

        /// <summary>
        /// The goods held count against NeedGoodsCount; with no need set, any goods are enough.
        /// </summary>
        public bool IsGoodsEnough
        {
            get { return GoodsId > 0 && GoodsManager.GetTotalGoodsCountByID(GoodsId) >= NeedGoodsCount; }
        }

        public GoodsData GoodsDataObject
        {
            get { return mGoodsData; }
            set { SetGoodsData(value); }
        }

        /// <summary>
        /// Loads the prefab at path and continues in the widget constructor.
        /// </summary>
        public GoodsIcon(string path, GoodsData goodsData)
            : this(PrefabWidget.LoadUI(path), goodsData)
        {
        }

        public GoodsIcon(PrefabWidget prefabWidget, GoodsData goodsData)
        {
            mMainWidget = prefabWidget;
            if (mMainWidget != null)
            {
                // 'as' leaves a field null when a found widget has another type, and each setter
                // then skips that part.
                ClickButton = mMainWidget.GetWidgetByName("Button") as TMButton;
                mQualityImage = mMainWidget.GetWidgetByName("Quality") as TMImage;
                mGoodsIconImage = mMainWidget.GetWidgetByName("Icon") as TMImage;
                mBackgroundImage = mMainWidget.GetWidgetByName("BG") as TMImage;
                mGoodsCountTextBlock = mMainWidget.GetWidgetByName("Count") as TextBlock;
                mZhanLiImage = mMainWidget.GetWidgetByName("ZhanLi") as TMImage;
                mBindingImage = mMainWidget.GetWidgetByName("BangDing") as TMImage;
                mRedTipImage = mMainWidget.GetWidgetByName("RedTip") as TMImage;
                mCanRefineImage = mMainWidget.GetWidgetByName("KeTiLian") as TMImage;
                mCDImage = mMainWidget.GetWidgetByName("CD") as TMImage;
                mCantUseSprite = mMainWidget.GetWidgetByName("CantUse") as TMImage;
                mNeedMaskImage = mMainWidget.GetWidgetByName("NeedMask") as TMImage;
                mUnlockImageBase = mMainWidget.GetWidgetByName("Lock") as TMImage;
                UnlockTimeText = mMainWidget.GetWidgetByName("UnlockTime") as TextBlock;
                mBusinessTag = mMainWidget.GetWidgetByName("ShangYe") as TMImage;
                mFirstWinTag = mMainWidget.GetWidgetByName("ShouSheng") as TMImage;
                mTaoZhuangIcon = mMainWidget.GetWidgetByName("TaoZhuang") as TMImage;
                mEffectPanel = mMainWidget.GetWidgetByName("Effect") as CanvasPanel;
                mQiangHuaLevelText = mMainWidget.GetWidgetByName("QiangHuaLevel") as TMTextBlock;
                mJewelLevelText = mMainWidget.GetWidgetByName("JewelLevel") as TMTextBlock;
                if (ClickButton != null)
                {
                    // The lambdas read OnClick and OnPress at event time, so they may be set or
                    // replaced after construction, and null ones are ignored.
                    ClickButton.OnClick = () => { if (OnClick != null) OnClick(); };
                    ClickButton.OnPressed = (s) => { if (OnPress != null) OnPress(s); };
                }
            }
            // Without data, Reset is not run, so the prefab keeps its own initial look.
            if (goodsData != null)
            {
                SetGoodsData(goodsData);
            }
        }

        /// <summary>
        /// Hands the icon widget to the hotfix object created by the subclass.
        /// </summary>
        public void HotfixInit(PrefabWidget widget)
        {
            if (HotfixObj != null)
            {
                HotfixManager.Instance.Invoke(HotfixObj, "Init", this, widget);
            }
        }

        public bool HotfixSetEquipStarsDetail()
        {
            // Short-circuits to false without calling into the hot-update code when there is no
            // HotfixObj; otherwise the returned object is unboxed to bool.
            return HotfixObj != null && (bool)HotfixManager.Instance.Invoke(HotfixObj, "SetEquipStarsDetail", this);
        }

        public void SetGoodsData(GoodsData goodsData)
        {
            // Stored before the null check, so GoodsDataObject and RefreshData see the cleared
            // state too.
            mGoodsData = goodsData;
            if (goodsData == null)
            {
                GoodsId = 0;
                GoodVO = null;
                Reset();
                return;
            }
            // SetGoodsId gets no count here, so the count text comes from SetGoodsCount alone.
            SetGoodsId(goodsData.GoodsID);
            SetGoodsCount(goodsData.GCount);
            // Any positive Binding shows the marker; 0 or less hides it.
            SetBindingImageVisibility(goodsData.Binding > 0 ? UIVisibility.HitTestInvisible : UIVisibility.Hidden);
            // Runs last, so a subclass override sees the new GoodsId and GoodVO.
            SetCountDownInfo(true);
        }

        public void SetGoodsDataByID(int goodsId, int count = 0, bool binding = false)
        {
            // If Parse returns null, SetGoodsData(null) resets the icon. Example: (id, 5, true)
            // shows the count 5 and the binding marker, while the default count 0 hides the count.
            GoodsData data = GoodsManager.Parse(goodsId);
            if (data != null)
            {
                data.GCount = count;
                data.Binding = binding ? 1 : 0;
            }
            SetGoodsData(data);
        }

        /// <summary>
        /// Shows the icon and quality of a goods id without goods data.
        /// </summary>
        public void SetGoodsId(int goodsId, int count = 0)
        {
            // Kept even when the id has no GoodVO, so IsGoodsEnough can still count bag goods for
            // it.
            GoodsId = goodsId;
            GoodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsId);
            // An unknown id hides the picture and clears the quality frame but leaves the count
            // text as it was.
            if (GoodVO == null)
            {
                SetGoodsIconImageVisibility(false);
                SetGoodsQuality(GoodsQuality.None);
                return;
            }
            SetGoodsIconImage(GoodVO.IconCode);
            SetGoodsQuality((GoodsQuality)GoodVO.GoodsQuality);
            // With the default count 0 the count text is left untouched, not hidden.
            if (count > 0)
            {
                SetGoodsCount(count);
            }
        }

        /// <summary>
        /// Hides the markers only; the quality frame, background, lock, unlock time, suit icon,
        /// jewel text and selection are left as they are. The last two calls reach subclass
        /// overrides.
        /// </summary>
        public virtual void Reset()
        {
            SetGoodsIconImageVisibility(false);
            SetGoodsCountTextVisibility(UIVisibility.Hidden);
            SetZhanLiImageVisibility(UIVisibility.Hidden);
            SetBindingImageVisibility(UIVisibility.Hidden);
            SetRedTipVisibility(false);
            SetCanRefineVisibility(UIVisibility.Hidden);
            SetCDImageVisibility(false);
            SetCantUseImageVisibility(UIVisibility.Hidden);
            SetNeedMaskImageVisibility(UIVisibility.Hidden);
            SetEffectVisibility(false);
            SetIsShowBusinessTag(false);
            SetIsShowFirstWinTag(false);
            SetQiangHuaLevelTextVisibility(false);
            SetAwakenLevelVisibility(false);
            SetJianDingVisibility(false);
            SetWenHaoBGVisibility(false);
        }

        public virtual void SetGoodsQuality(GoodsQuality goodsQuality)
        {
            if (mQualityImage != null)
            {
                // The sprite name comes from Super.GetGoodsQualityIconPath, also for
                // GoodsQuality.None.
                mQualityImage.spriteName = Super.GetGoodsQualityIconPath(goodsQuality);
            }
        }

        /// <summary>
        /// A count of 1 or less is not shown.
        /// </summary>
        public virtual void SetGoodsCount(int count)
        {
            // The text is set even when hidden, and the colour is not reset, so a red colour from
            // SetNeedGoodsCount stays.
            SetGoodsCountText(Global.ToString_Region(count));
            SetGoodsCountTextVisibility(count > 1 ? UIVisibility.Visible : UIVisibility.Hidden);
        }

        public void SetGoodsCountText(string text)
        {
            if (mGoodsCountTextBlock != null)
            {
                mGoodsCountTextBlock.text = text;
            }
        }

        public void SetGoodsCountTextVisibility(UIVisibility visibility)
        {
            if (mGoodsCountTextBlock != null)
            {
                mGoodsCountTextBlock.Visibility = visibility;
            }
        }

        public void SetGoodsCountColor(string color)
        {
            if (mGoodsCountTextBlock != null)
            {
                mGoodsCountTextBlock.SetColor(color);
            }
        }

        /// <summary>
        /// Shows "have/need", red while have is below need.
        /// </summary>
        public void SetNeedGoodsCount(int haveCount, int needCount, bool showHave = true)
        {
            // Only stored for IsGoodsEnough, which counts the bag itself and does not use
            // haveCount.
            NeedGoodsCount = needCount;
            // Example: have 3, need 5 gives "3/5" in red; showHave false gives just "5". Unlike
            // SetGoodsCount, the text is shown even for a need of 1.
            string countText = showHave ? Global.ToString_Region(haveCount) + "/" + Global.ToString_Region(needCount) : Global.ToString_Region(needCount);
            SetGoodsCountText(countText);
            SetGoodsCountColor(haveCount >= needCount ? "ffffff" : "ff0000");
            SetGoodsCountTextVisibility(UIVisibility.Visible);
        }

        public void SetVisibility(UIVisibility visibility)
        {
            if (mMainWidget != null)
            {
                mMainWidget.Visibility = visibility;
            }
        }

        public void Update()
        {
            if (bDuringCountDown)
            {
                RefreshCountDownInfo();
            }
        }

        public void RefreshData()
        {
            // Re-applies the same object, re-reading GoodVO and the count; with no data it resets
            // the icon.
            SetGoodsData(mGoodsData);
        }

        /// <summary>
        /// Clicking the icon shows the goods tip of the goods data, in place of any earlier OnClick.
        /// </summary>
        public void AddGoodsTipEvent(bool showButtons = true, UIViewID parentViewID = UIViewID.None, bool isCompare = false)
        {
            // mGoodsData is read at click time, so later data changes are used and a click with no
            // data does nothing. showButtons false passes GoodsOwnerTypes.None.
            OnClick = () =>
            {
                if (mGoodsData != null)
                {
                    Global.ShowTips(mGoodsData, null, showButtons ? GoodsOwnerTypes.SelfBag : GoodsOwnerTypes.None, parentViewID);
                }
            };
        }

        public void SetSelectBorder(bool isSelected)
        {
            // The flag changes even when there is no select widget.
            mIsSelected = isSelected;
            if (mSelectBlock != null)
            {
                mSelectBlock.SetVisibility(isSelected);
            }
        }

        public void SetGoodsIconImage(string path)
        {
            if (mGoodsIconImage != null)
            {
                mGoodsIconImage.SetSprite(path);
                // Also makes the picture visible again after Reset or an unknown id hid it.
                mGoodsIconImage.SetVisibility(true);
            }
        }

        public void SetGoodsIconImageVisibility(bool show)
        {
            if (mGoodsIconImage != null)
            {
                mGoodsIconImage.SetVisibility(show);
            }
        }

        public void SetBackgroundImageVisibility(bool show)
        {
            if (mBackgroundImage != null)
            {
                mBackgroundImage.SetVisibility(show);
            }
        }

        public void SetZhanLiImageVisibility(UIVisibility visibility)
        {
            if (mZhanLiImage != null)
            {
                mZhanLiImage.Visibility = visibility;
            }
        }

        public void SetBindingImageVisibility(UIVisibility visibility)
        {
            if (mBindingImage != null)
            {
                mBindingImage.Visibility = visibility;
            }
        }

        public void SetRedTipVisibility(bool show)
        {
            if (mRedTipImage != null)
            {
                mRedTipImage.SetVisibility(show);
            }
        }

        public void SetCanRefineVisibility(UIVisibility visibility)
        {
            if (mCanRefineImage != null)
            {
                mCanRefineImage.Visibility = visibility;
            }
        }

        public void SetCDImageVisibility(bool show)
        {
            if (mCDImage != null)
            {
                // Stays hidden, whatever show says, until SupportCD is true.
                mCDImage.SetVisibility(show && SupportCD);
            }
        }

        public void SetCDImageCircle(bool circle)
        {
            // Turns SupportCD on for good, then uses circle as the visibility of the CD image.
            SupportCD = true;
            SetCDImageVisibility(circle);
        }

        public void SetCantUseImageVisibility(UIVisibility visibility)
        {
            if (mCantUseSprite != null)
            {
                mCantUseSprite.Visibility = visibility;
            }
        }

        /// <summary>
        /// The mask marks a missing material; onClick, when given, runs when the icon is clicked.
        /// </summary>
        public void SetNeedMaskImageVisibility(UIVisibility visibility, Action<GoodsIcon> onClick = null)
        {
            if (mNeedMaskImage != null)
            {
                mNeedMaskImage.Visibility = visibility;
            }
            // Overwritten on each call; a null onClick leaves OnClick as it was.
            mOnClickNeedMask = onClick;
            if (onClick != null)
            {
                // The lambda passes this icon to the stored callback.
                OnClick = () => { mOnClickNeedMask(this); };
            }
        }

        public void SetUnlockImageVisibility(UIVisibility visibility)
        {
            if (mUnlockImageBase != null)
            {
                mUnlockImageBase.Visibility = visibility;
            }
        }

        public void SetUnlockTimeTextVisibility(UIVisibility visibility)
        {
            if (UnlockTimeText != null)
            {
                UnlockTimeText.Visibility = visibility;
            }
        }

        public void SetEffectVisibility(bool show)
        {
            if (mEffectPanel != null)
            {
                mEffectPanel.SetVisibility(show);
            }
        }

        public void SetIsShowBusinessTag(bool show)
        {
            if (mBusinessTag != null)
            {
                mBusinessTag.SetVisibility(show);
            }
        }

        public void SetIsShowFirstWinTag(bool show)
        {
            if (mFirstWinTag != null)
            {
                mFirstWinTag.SetVisibility(show);
            }
        }

        public void SetQiangHuaLevelTextVisibility(bool show)
        {
            if (mQiangHuaLevelText != null)
            {
                mQiangHuaLevelText.SetVisibility(show);
            }
        }

        /// <summary>
        /// An empty level hides the jewel level text.
        /// </summary>
        public void SetJewelLevel(string level)
        {
            if (mJewelLevelText != null)
            {
                mJewelLevelText.text = level;
                // The text is set even when hidden.
                mJewelLevelText.SetVisibility(ShowJewelLevel && !string.IsNullOrEmpty(level));
            }
        }

        public void SetAwakenLevelVisibility(bool show)
        {
            if (m_AwakenLevel != null)
            {
                m_AwakenLevel.SetVisibility(show);
            }
        }

        public void SetPreviewTaoZhuangIcon(int suitID)
        {
            if (mTaoZhuangIcon != null)
            {
                // Only a positive suit ID shows the icon.
                mTaoZhuangIcon.SetVisibility(suitID > 0);
            }
        }

        public void CheckReddot()
        {
            // Without IsCheckBagRed or data, the red tip is left unchanged.
            if (IsCheckBagRed && mGoodsData != null)
            {
                SetRedTipVisibility(GoodsManager.CanUseGoods(mGoodsData.GoodsID, false));
            }
        }

        /// <summary>
        /// Empty hooks for subclasses; Reset calls the two below, so their overrides also run on
        /// every reset.
        /// </summary>
        public virtual void AddZhuanShuIcon()
        {
        }

        public virtual void SetWenHaoBGVisibility(bool isShowBackBG)
        {
        }

        public virtual void SetJianDingVisibility(bool show)
        {
        }

        /// <summary>
        /// Base version has no countdown, so it clears bDuringCountDown and reports false;
        /// SetGoodsData calls it with true after every non-null assignment.
        /// </summary>
        public virtual bool SetCountDownInfo(bool show)
        {
            bDuringCountDown = false;
            return false;
        }

        /// <summary>
        /// Called from Update only while bDuringCountDown is true; empty here.
        /// </summary>
        public virtual void RefreshCountDownInfo()
        {
        }
    }
}

/*
 * Drives a square goods icon widget. It binds named child widgets of a prefab, hides every overlay
 * on reset, and then lets callers switch each overlay on or off for the bound goods data:
 * selection, discount, stars, countdown, quality frames and effects. Both binding paths look up
 * the children by name, create the hotfix object and run Reset, so every overlay starts hidden
 * before goods data is applied. Many setters read item config through FlatBufferVO<GoodVO> and
 * ConfigVO<DropColorVO>, keyed by the goods ID or the quality value. SetCountDownInfo picks a
 * countdown target and stores it in shared base fields, and RefreshCountDownInfo repaints from
 * that target on later calls.
 */
namespace AldaRix.GameLogic
{
    using Framework.Hotfix;
    using AldaRix.GameFramework;
    using Server.Data;
    using System;
    using System.Collections.Generic;
    using ZalbeRia;
    using PELLAREX;

    /// <summary>
    /// Extends GoodsIcon with extra overlays. Each widget field comes from a by-name lookup cast
    /// with "as", so it is null when the prefab has no matching child of that type. That is why
    /// most setters check their field before using it.
    /// </summary>
    public class QuadGoodsIcon : GoodsIcon
    {
        public CanvasPanel Canvas_Stars;
        public CanvasPanel Canvas_TSStars;
        public CanvasPanel CanvasPanel_JianDing;
        public CanvasPanel DiscountCanvasPanel;
        public CanvasPanel mBianKuangEffect;
        public CanvasPanel mCanvasPanel_Owner;
        public CanvasPanel mCanvasPanel_YingYu;
        public CanvasPanel mGoodEffect;
        public CanvasPanel mGoodGangMangEffect;
        public TMButton mMinus_Btn;
        public TMImage mMaskImage;
        private TMImage mRemindIcon;
        public TMImage mSelectImage;
        private TMImage mSelectedIcon_Image;
        public TextBlock mText_IconName;
        public TMImage mTMImage_BiDe;
        public TMImage mTMImage_LingYuOwner;
        public TMImage mTMImage_LingYuSuit;
        public TMImage mTMImage_LingYuType;
        public TMImage mTMImage_YongJiu;
        public CanvasPanel mPnlCountDown;
        public RichTextBlock mTxtCountDown;
        public QuadGoodsIconEffect mQuadGoodsIconEffect;
        public TMGridCanvasPanel TMGrid_Stars;
        public TMGridCanvasPanel TMGrid_TSStars;
        public TMImage mUnlockImage;
        public TMImage mWardrobeUpImage;
        public TMImage TMImage_RightBottom;
        private TMImage ZhuanShu;
        /// <summary>
        /// Y slot positions that SetEquipStars gives the power image. Index 0 (30) is used when no
        /// star row is shown, and index 1 (14) when a star row is shown.
        /// </summary>
        public static int[] RightBotPos = new int[] { 30, 14 };
        public static int[] LeftBotPos = new int[] { 0x12, 3 };
        /// <summary>
        /// Becomes non-null once QualityPath is set. While it is non-null, SetGoodsQuality and
        /// SetCircleGoodsQuality return at once, so the fixed frame sprite is kept.
        /// </summary>
        public string mDefaultQualityPath;
        /// <summary>
        /// Set through UseSelectBlock. SetSelect reads it to choose between toggling the select
        /// border and toggling the select image.
        /// </summary>
        public bool mUseSelectBlock = false;

        /// <summary>
        /// Write-only. It stores the path and applies it to the quality image at once. Assigning
        /// null re-enables the quality setters, but the sprite name stays null until one of them
        /// runs.
        /// </summary>
        public string QualityPath
        {
            set
            {
                this.mDefaultQualityPath = value;
                this.mQualityImage.spriteName = this.mDefaultQualityPath;
            }
        }

        /// <summary>
        /// Loads the default bag icon prefab and lets Init bind and reset its children. goodsData
        /// is assigned only after that step, and a null goodsData leaves the icon without goods
        /// data.
        /// </summary>
        public QuadGoodsIcon(GoodsData goodsData = null) : base("/Game/UI/BagUI/Icon", null)
        {
            this.Init();
            if (goodsData != null)
            {
                base.GoodsDataObject = goodsData;
            }
        }

        /// <summary>
        /// Same as the default constructor, but for a prefab path chosen by the caller. No goods
        /// data is assigned.
        /// </summary>
        public QuadGoodsIcon(string path) : base(path, null)
        {
            this.Init();
        }

        /// <summary>
        /// Binds from an existing prefab instance instead of loading one by path. Some children are
        /// looked up on prefabWidget and others on base.mMainWidget. When prefabWidget is null, no
        /// widget is bound, no hotfix object is created and Reset is not run.
        /// </summary>
        public QuadGoodsIcon(PrefabWidget prefabWidget, GoodsData goodsData = null) : base(prefabWidget, null)
        {
            if (prefabWidget != null)
            {
                this.mGoodGangMangEffect = prefabWidget.GetWidgetByName("T_Tishi_1") as CanvasPanel;
                this.mUnlockImage = prefabWidget.GetWidgetByName("UnlockImage") as TMImage;
                this.mSelectImage = prefabWidget.GetWidgetByName("SelectImage") as TMImage;
                this.mGoodEffect = prefabWidget.GetWidgetByName("NewGoodsEffect") as CanvasPanel;
                this.mText_IconName = prefabWidget.GetWidgetByName("Text_IconName") as TextBlock;
                base.mSelectBlock = prefabWidget.GetWidgetByName("Fang_XuanZhong") as CanvasPanel;
                this.DiscountCanvasPanel = prefabWidget.GetWidgetByName("DiscountCanvasPanel") as CanvasPanel;
                // The suit effect prefab. SetGoodsQuality toggles its children for goods that
                // belong to a suit group.
                base.mPrefabTZEffect = base.mMainWidget.GetWidgetByName("SuitEquip_EffectSquare") as PrefabWidget;
                this.mMaskImage = base.mMainWidget.GetWidgetByName("TMImage_ZheZhao") as TMImage;
                this.mWardrobeUpImage = base.mMainWidget.GetWidgetByName("YiChuImage_0") as TMImage;
                this.CanvasPanel_JianDing = base.mMainWidget.GetWidgetByName("CanvasPanel_JianDing") as CanvasPanel;
                base.mCanvasPanel_Rare = base.mMainWidget.GetWidgetByName("CanvasPanel_XiYou") as CanvasPanel;
                this.TMImage_RightBottom = base.mMainWidget.GetWidgetByName("TMImage_RightBottom") as TMImage;
                this.ZhuanShu = base.mMainWidget.GetWidgetByName("ZhuanShu") as TMImage;
                base.ShowJewelLevel = true;
                // The effect wrapper exists only when the prefab has an Equip_EffectSquare child.
                // The quality effect calls below and in SetEffectQuality go through it.
                PrefabWidget widget = prefabWidget.GetWidgetByName(("Equip_EffectSquare")) as PrefabWidget;
                if (widget != null)
                {
                    this.mQuadGoodsIconEffect = new QuadGoodsIconEffect(widget);
                }
                this.mMinus_Btn = base.mMainWidget.GetWidgetByName("JianBtn") as TMButton;
                this.mBianKuangEffect = base.mMainWidget.GetWidgetByName("T_GuangMang") as CanvasPanel;
                base.mUpOnlyIcon = base.mMainWidget.GetWidgetByName("WeiYi_YingShi") as TMImage;
                this.TMGrid_Stars = base.mMainWidget.GetWidgetByName("TMGrid_Stars") as TMGridCanvasPanel;
                this.TMGrid_TSStars = base.mMainWidget.GetWidgetByName("TMGrid_TSStars") as TMGridCanvasPanel;
                this.Canvas_Stars = base.mMainWidget.GetWidgetByName("Canvas_Stars") as CanvasPanel;
                this.Canvas_TSStars = base.mMainWidget.GetWidgetByName("Canvas_TSStars") as CanvasPanel;
                base.TMText_Jie = base.mMainWidget.GetWidgetByName("TMText_Jie") as TMTextBlock;
                this.mPnlCountDown = base.mMainWidget.GetWidgetByName("CanvasPanel_FuHua") as CanvasPanel;
                this.mTxtCountDown = base.mMainWidget.GetWidgetByName("RichTextBlock_TianShu") as RichTextBlock;
                base.TMImage_JiaoBiao = base.mMainWidget.GetWidgetByName("JiaoBiao") as TMImage;
                this.mSelectedIcon_Image = base.mMainWidget.GetWidgetByName("StartUpSelectImage") as TMImage;
                this.SetRemindIconVisibility("");
                this.mRemindIcon = base.mMainWidget.GetWidgetByName("XiYou_TiShi") as TMImage;
                this.mTMImage_BiDe = base.mMainWidget.GetWidgetByName("TMImage_BiDe") as TMImage;
                this.mCanvasPanel_YingYu = base.mMainWidget.GetWidgetByName("CanvasPanel_Wing") as CanvasPanel;
                this.mTMImage_LingYuType = base.mMainWidget.GetWidgetByName("TMImage_129") as TMImage;
                this.mTMImage_LingYuSuit = base.mMainWidget.GetWidgetByName("TMImage_wingTao") as TMImage;
                this.mTMImage_LingYuOwner = base.mMainWidget.GetWidgetByName("_TMImage_4") as TMImage;
                this.mCanvasPanel_Owner = base.mMainWidget.GetWidgetByName("CanvasPanel_149") as CanvasPanel;
                this.mTMImage_YongJiu = base.mMainWidget.GetWidgetByName("ShiZhuang_YongJiu") as TMImage;
                // Only this constructor binds the awaken level text, and it starts hidden.
                this.m_AwakenLevel = base.mMainWidget.GetWidgetByName("JueXing_Level") as TMRichTextBlock;
                this.SetAwakenLevelVisibility(false);
                // Creates the hotfix object from its full type name and hands it the main widget.
                // This happens before Reset, so the reset runs with the hotfix object already in
                // place.
                base.HotfixObj = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.GoodsIconHotfix");
                base.HotfixInit(base.mMainWidget);
                // Hides every overlay before any goods data is applied.
                this.Reset();
                if (goodsData != null)
                {
                    base.GoodsDataObject = goodsData;
                }
                // Sets the quality effect from config. Goods whose GoodVO category is 1111 get
                // GoodsQuality.None, and other goods get their configured quality cast to
                // GoodsQuality. Goods with no GoodVO entry keep the effect that Reset set.
                if (base.GoodsDataObject != null)
                {
                    GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(base.GoodsDataObject.GoodsID);
                    if (data != null)
                    {
                        if (data.Categoriy == 1111)
                        {
                            this.SetEffectQuality(GoodsQuality.None);
                        }
                        else
                        {
                            this.SetEffectQuality((GoodsQuality) data.GoodsQuality);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This override only hides the ZhuanShu image.
        /// </summary>
        public override void AddZhuanShuIcon()
        {
            this.SetZhuanShuVisiblility(false);
        }

        /// <summary>
        /// Binds the same children as the prefab constructor, but looks all of them up on
        /// mMainWidget. It does nothing when mMainWidget is null. After binding, it creates the
        /// hotfix object, runs Reset and applies the quality effect from config, the same way the
        /// prefab constructor does.
        /// </summary>
        public void Init()
        {
            if (this.mMainWidget != null)
            {
                this.mGoodGangMangEffect = this.mMainWidget.GetWidgetByName("T_Tishi_1") as CanvasPanel;
                this.mUnlockImage = this.mMainWidget.GetWidgetByName("UnlockImage") as TMImage;
                this.mSelectImage = this.mMainWidget.GetWidgetByName("SelectImage") as TMImage;
                this.mGoodEffect = this.mMainWidget.GetWidgetByName("NewGoodsEffect") as CanvasPanel;
                this.mText_IconName = this.mMainWidget.GetWidgetByName("Text_IconName") as TextBlock;
                this.mSelectBlock = this.mMainWidget.GetWidgetByName("Fang_XuanZhong") as CanvasPanel;
                this.DiscountCanvasPanel = this.mMainWidget.GetWidgetByName("DiscountCanvasPanel") as CanvasPanel;
                this.mPrefabTZEffect = this.mMainWidget.GetWidgetByName("SuitEquip_EffectSquare") as PrefabWidget;
                this.mMaskImage = this.mMainWidget.GetWidgetByName("TMImage_ZheZhao") as TMImage;
                this.mWardrobeUpImage = this.mMainWidget.GetWidgetByName("YiChuImage_0") as TMImage;
                this.CanvasPanel_JianDing = this.mMainWidget.GetWidgetByName("CanvasPanel_JianDing") as CanvasPanel;
                this.mCanvasPanel_Rare = this.mMainWidget.GetWidgetByName("CanvasPanel_XiYou") as CanvasPanel;
                this.TMImage_RightBottom = this.mMainWidget.GetWidgetByName("TMImage_RightBottom") as TMImage;
                this.ZhuanShu = this.mMainWidget.GetWidgetByName("ZhuanShu") as TMImage;
                PrefabWidget widget = this.mMainWidget.GetWidgetByName(("Equip_EffectSquare")) as PrefabWidget;
                if (widget != null)
                {
                    this.mQuadGoodsIconEffect = new QuadGoodsIconEffect(widget);
                }
                this.mBianKuangEffect = this.mMainWidget.GetWidgetByName("T_GuangMang") as CanvasPanel;
                this.mMinus_Btn = this.mMainWidget.GetWidgetByName("JianBtn") as TMButton;
                this.mUpOnlyIcon = this.mMainWidget.GetWidgetByName("WeiYi_YingShi") as TMImage;
                this.TMGrid_Stars = this.mMainWidget.GetWidgetByName("TMGrid_Stars") as TMGridCanvasPanel;
                this.TMGrid_TSStars = this.mMainWidget.GetWidgetByName("TMGrid_TSStars") as TMGridCanvasPanel;
                this.Canvas_Stars = this.mMainWidget.GetWidgetByName("Canvas_Stars") as CanvasPanel;
                this.Canvas_TSStars = this.mMainWidget.GetWidgetByName("Canvas_TSStars") as CanvasPanel;
                this.TMText_Jie = this.mMainWidget.GetWidgetByName("TMText_Jie") as TMTextBlock;
                this.mPnlCountDown = this.mMainWidget.GetWidgetByName("CanvasPanel_FuHua") as CanvasPanel;
                this.mTxtCountDown = this.mMainWidget.GetWidgetByName("RichTextBlock_TianShu") as RichTextBlock;
                this.TMImage_JiaoBiao = this.mMainWidget.GetWidgetByName("JiaoBiao") as TMImage;
                this.mSelectedIcon_Image = this.mMainWidget.GetWidgetByName("StartUpSelectImage") as TMImage;
                this.mRemindIcon = this.mMainWidget.GetWidgetByName("XiYou_TiShi") as TMImage;
                this.SetRemindIconVisibility("");
                this.mTMImage_BiDe = this.mMainWidget.GetWidgetByName("TMImage_BiDe") as TMImage;
                this.mCanvasPanel_YingYu = this.mMainWidget.GetWidgetByName("CanvasPanel_Wing") as CanvasPanel;
                this.mTMImage_LingYuType = this.mMainWidget.GetWidgetByName("TMImage_129") as TMImage;
                this.mTMImage_LingYuSuit = this.mMainWidget.GetWidgetByName("TMImage_wingTao") as TMImage;
                this.mTMImage_LingYuOwner = this.mMainWidget.GetWidgetByName("_TMImage_4") as TMImage;
                this.mCanvasPanel_Owner = this.mMainWidget.GetWidgetByName("CanvasPanel_149") as CanvasPanel;
                this.mTMImage_YongJiu = this.mMainWidget.GetWidgetByName("ShiZhuang_YongJiu") as TMImage;
                base.HotfixObj = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.GoodsIconHotfix");
                base.HotfixInit(this.mMainWidget);
                this.Reset();
                base.ShowJewelLevel = true;
                if (base.GoodsDataObject != null)
                {
                    GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(base.GoodsDataObject.GoodsID);
                    if (data != null)
                    {
                        if (data.Categoriy == 1111)
                        {
                            this.SetEffectQuality(GoodsQuality.None);
                        }
                        else
                        {
                            this.SetEffectQuality((GoodsQuality) data.GoodsQuality);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the base reset first, then hides each overlay this class adds. It also clears the
        /// rare effect children and sets the quality effect to None, so a reused icon shows nothing
        /// left over from earlier goods.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            this.SetTMImage_RightBottomVisibility(false);
            this.SetBianKuangEffect(false);
            this.SetMinusBtnVisibility(false);
            this.SetLingYuVisibility(false);
            this.SetText_IconNameVisiblility(false);
            this.SetRareEffectVisiblity(false);
            this.SetUnlockImageVisibility(UIVisibility.Hidden);
            this.SetSelectImageVisibility(UIVisibility.Hidden);
            this.SetDiscountCanvasPanelVisibility(UIVisibility.Hidden);
            this.SetSelectBorder(false);
            this.SetGoodEffect(false);
            this.SetJewelLevel("");
            if (this.mQuadGoodsIconEffect != null)
            {
                this.mQuadGoodsIconEffect.SetEffectQuality(GoodsQuality.None);
            }
            this.SetSelectedIconVisibility(false);
            this.SetZhuanShuVisiblility(false);
            if (this.Canvas_Stars != null)
            {
                this.Canvas_Stars.SetVisibility(false, false, false);
            }
            if (this.Canvas_TSStars != null)
            {
                this.Canvas_TSStars.SetVisibility(false, false, false);
            }
            this.SetGoodGangMangEffect(false);
            if (this.TMText_Jie != null)
            {
                this.TMText_Jie.SetVisibility(false, false, false);
            }
            if (this.mPnlCountDown != null)
            {
                this.mPnlCountDown.SetVisibility(false, false, false);
            }
            // With show false, the usable-date path collapses the panel. When the goods data has a
            // future Endtime, however, that branch ignores the flag and shows the countdown again.
            this.SetCountDownInfo(false);
            if (this.TMImage_JiaoBiao != null)
            {
                this.TMImage_JiaoBiao.SetVisibility(false, false, false);
            }
            // An empty path hides the remind icon.
            this.SetRemindIconVisibility("");
            if (this.mTMImage_YongJiu != null)
            {
                this.mTMImage_YongJiu.SetVisibility(false, false, false);
            }
        }

        public void SetBianKuangEffect(bool isShow)
        {
            if (this.mBianKuangEffect != null)
            {
                this.mBianKuangEffect.SetVisibility(isShow, false, false);
            }
        }

        public void SetBiDeImageVisible(bool visible)
        {
            if (this.mTMImage_BiDe != null)
            {
                this.mTMImage_BiDe.SetVisibility(visible, false, false);
            }
        }

        public void SetCanvasPanel_LingYuOwnerVisiblility(bool show)
        {
            if (this.mCanvasPanel_Owner != null)
            {
                this.mCanvasPanel_Owner.SetVisibility(show, false, false);
            }
        }

        /// <summary>
        /// Circular variant of SetGoodsQuality. It has the same early return and effect update, but
        /// it uses the IconCricleImage sprite and never touches the suit effects.
        /// </summary>
        public void SetCircleGoodsQuality(GoodsQuality goodsQuality)
        {
            if (this.mDefaultQualityPath != null)
            {
                return;
            }
            // The effect follows the quality only when showQualityEffect is on, goods data is
            // bound and the effect wrapper exists.
            if (base.showQualityEffect && (base.GoodsDataObject != null) && (this.mQuadGoodsIconEffect != null))
            {
                this.mQuadGoodsIconEffect.SetEffectQuality(goodsQuality);
            }
            // The DropColorVO row is keyed by the quality's integer value. With no row, or no
            // quality image, the frame sprite is left unchanged.
            DropColorVO data = ConfigVO<DropColorVO>.Instance.GetData((int) goodsQuality);
            if ((data != null) && (this.mQualityImage != null))
            {
                this.mQualityImage.spriteName = data.IconCricleImage;
            }
        }

        /// <summary>
        /// Chooses which countdown to show, if any, and sets bDuringCountDown. An Endtime with a
        /// year later than 1900 takes precedence, and in that case the show flag is ignored; the
        /// method returns true while that end time is still ahead. Otherwise the goal comes from
        /// the GoodVO, either a fixed CanUseAfterDate or GainTime plus NeedTimeToUse minutes. On
        /// that second path the method returns true only when the goal has already passed, and
        /// false while counting down or when nothing applies.
        /// </summary>
        public override bool SetCountDownInfo(bool show)
        {
            this.bDuringCountDown = false;
            if ((this.mGoodsData != null) && !string.IsNullOrEmpty(this.mGoodsData.Endtime))
            {
                // DateTime.Parse throws FormatException on text it cannot read. A parsed year of
                // 1900 or earlier counts as no end time, and control falls through to the
                // usable-date checks.
                base.GoodEndTime = DateTime.Parse(this.mGoodsData.Endtime);
                if (base.GoodEndTime.Year > 1900)
                {
                    if (this.mPnlCountDown == null)
                    {
                        return false;
                    }
                    this.mPnlCountDown.Visibility = UIVisibility.HitTestInvisible;
                    // Example: an end time 10 minutes ahead gives 600 seconds. FormatDHMSShort
                    // formats that value and inserts it into the SuperHongBao_3 text.
                    if (base.GoodEndTime > Global.GetCorrectDateTime())
                    {
                        this.mTxtCountDown.text = string.Format(Global.GetLang("SuperHongBao_3"), UIHelper.FormatDHMSShort(((long) (base.GoodEndTime - Global.GetCorrectDateTime()).TotalSeconds), "-"));
                        this.bDuringCountDown = true;
                        return true;
                    }
                    this.mPnlCountDown.Visibility = UIVisibility.Collapsed;
                    return false;
                }
            }
            if ((this.mPnlCountDown == null) || (base.GoodsDataObject == null))
            {
                return false;
            }
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(base.GoodsDataObject.GoodsID);
            if (data == null)
            {
                this.mPnlCountDown.Visibility = UIVisibility.Collapsed;
                return false;
            }
            // A fixed CanUseAfterDate takes priority over the gain-time rule.
            if (!string.IsNullOrEmpty(data.CanUseAfterDate))
            {
                if (!show)
                {
                    this.mPnlCountDown.Visibility = UIVisibility.Collapsed;
                    return false;
                }
                base.TimeCountDownGoal = DateTime.Parse(data.CanUseAfterDate);
            }
            else
            {
                // With show false, no GainTime, or a NeedTimeToUse of zero or less, there is
                // nothing to count down, so the panel is collapsed.
                if (!show || string.IsNullOrEmpty(base.GoodsDataObject.GainTime) || (data.NeedTimeToUse <= 0))
                {
                    this.mPnlCountDown.Visibility = UIVisibility.Collapsed;
                    return false;
                }
                // Example: GainTime 10:00 and NeedTimeToUse 90 give a goal of 11:30. At 11:00 the
                // GiftsTime text shows 1800 seconds left.
                base.TimeCountDownGoal = DateTime.Parse(this.mGoodsData.GainTime).AddMinutes(data.NeedTimeToUse);
            }
            // If the goal has already passed, the panel is collapsed and true is returned, with
            // bDuringCountDown left false.
            bool expired = TimeManager.GetCorrectDateTime() > base.TimeCountDownGoal;
            this.mPnlCountDown.Visibility = expired ? UIVisibility.Collapsed : UIVisibility.HitTestInvisible;
            if (expired)
            {
                return true;
            }
            this.mTxtCountDown.text = string.Format(Global.GetLang("GiftsTime"), UIHelper.FormatDHMSShort(((long) (base.TimeCountDownGoal - TimeManager.GetCorrectDateTime()).TotalSeconds), "-"));
            this.bDuringCountDown = true;
            return false;
        }

        public void SetDiscountCanvasPanelVisibility(UIVisibility visibility)
        {
            if (this.DiscountCanvasPanel != null)
            {
                this.DiscountCanvasPanel.Visibility = visibility;
            }
        }

        /// <summary>
        /// Forwards to the effect wrapper, which is created only when the prefab has an
        /// Equip_EffectSquare child.
        /// </summary>
        public void SetEffectQuality(GoodsQuality goodsQuality)
        {
            this.mQuadGoodsIconEffect.SetEffectQuality(goodsQuality);
        }

        /// <summary>
        /// Rebuilds the star row and returns whether a row is shown. Both grids are emptied first,
        /// so stars from earlier goods never remain. No row is built when goods data is missing,
        /// when the goods are neither equipment nor archangel equipment, or when IsNeedJianDing
        /// reports true.
        /// </summary>
        public bool SetEquipStarsDetail()
        {
            this.TMGrid_Stars.ClearChildren();
            this.TMGrid_TSStars.ClearChildren();
            // Archangel equipment qualifies even when IsEquip is false. It uses the TS grid and
            // the StarItem_4 prefab below.
            bool isArchangel = (this.GoodsDataObject != null) && GoodsManager.IsArchangelEquipments(this.GoodsDataObject.GoodsID);
            if (!((this.GoodsDataObject != null) && (GoodsManager.IsEquip(this.GoodsDataObject.GoodsID) || isArchangel)) || GoodsManager.IsNeedJianDing(this.GoodsDataObject, false, false))
            {
                return false;
            }
            TMGridCanvasPanel panel = isArchangel ? this.TMGrid_TSStars : this.TMGrid_Stars;
            if (panel == null)
            {
                return false;
            }
            if (!isArchangel)
            {
                this.Canvas_Stars.SetVisibility(true, false, false);
            }
            else
            {
                // Archangel goods with no forged stars show no row.
                if (this.GoodsDataObject.Forge_Star <= 0)
                {
                    return false;
                }
                this.Canvas_TSStars.SetVisibility(true, false, false);
            }
            if (!isArchangel)
            {
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(this.GoodsDataObject.GoodsID);
                // A JinJieType of 0 means no star row, so the canvas shown just above is hidden
                // again.
                if (data.JinJieType == 0)
                {
                    this.Canvas_Stars.SetVisibility(false, false, false);
                    return false;
                }
                // The number of slots comes from the item's NewSuitID, not from its forge level.
                int maxStarNum = EquipUpgradeVO.GetMaxStarNumBySuitId(data.NewSuitID);
                if (maxStarNum <= 0)
                {
                    this.Canvas_Stars.SetVisibility(false, false, false);
                    return false;
                }
                for (int slot = 0; slot < maxStarNum; slot++)
                {
                    PrefabWidget widget = PrefabWidget.LoadUI("/Game/UI/Advance/StarItem_3", false, false);
                    if (widget != null)
                    {
                        TMImage image = widget.GetWidgetByName("Tu") as TMImage;
                        if (image != null)
                        {
                            // Example: maxStarNum 5 and Forge_Star 3 show the Tu image in slots 0
                            // to 2 and hide it in slots 3 and 4.
                            image.SetVisibility(slot < this.GoodsDataObject.Forge_Star, false, false);
                        }
                    }
                    // The widget is added even when it has no Tu image, so the grid holds one
                    // child per slot for ShowStarAnimation to index.
                    panel.AddChildToReposition(widget, true);
                }
            }
            else
            {
                // Adds one lit star per forged star, so the row length equals the forge level.
                for (int slot = 0; slot < this.GoodsDataObject.Forge_Star; slot++)
                {
                    PrefabWidget widget = PrefabWidget.LoadUI("/Game/UI/Advance/StarItem_4", false, false);
                    if (widget != null)
                    {
                        TMImage image = widget.GetWidgetByName("Tu") as TMImage;
                        if (image != null)
                        {
                            image.SetVisibility(true, false, false);
                        }
                    }
                    panel.AddChildToReposition(widget, true);
                }
            }
            return true;
        }

        /// <summary>
        /// Lets the hotfix handle the stars first, and a true result skips the rest. Otherwise both
        /// star canvases are hidden and the row is rebuilt. The power image then moves to
        /// RightBotPos[1] (14) when stars are shown, or RightBotPos[0] (30) when they are not, and
        /// keeps its x position.
        /// </summary>
        public void SetEquipStars()
        {
            if (this.HotfixSetEquipStarsDetail())
            {
                return;
            }
            this.Canvas_Stars.SetVisibility(false, false, false);
            this.Canvas_TSStars.SetVisibility(false, false, false);
            int index = this.SetEquipStarsDetail() ? 1 : 0;
            if (this.mZhanLiImage != null)
            {
                this.mZhanLiImage.slotPosition = new Vector2(this.mZhanLiImage.slotPosition.x, RightBotPos[index]);
            }
        }

        /// <summary>
        /// Writes the count text from GCount but shows it only when the item's GridNum is above 1.
        /// For example, GridNum 1 hides the text even for a count of 3. When there is no GoodVO
        /// entry, the visibility is left unchanged.
        /// </summary>
        public void SetFubenGoodsCount()
        {
            if (base.GoodsDataObject == null)
            {
                return;
            }
            if (this.mGoodsCountTextBlock != null)
            {
                this.mGoodsCountTextBlock.text = Global.ToString_Region(base.GoodsDataObject.GCount);
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(base.GoodsDataObject.GoodsID);
                if (data != null)
                {
                    this.mGoodsCountTextBlock.Visibility = (data.GridNum > 1) ? UIVisibility.Visible : UIVisibility.Hidden;
                }
            }
        }

        public void SetGoodEffect(bool show)
        {
            if (this.mGoodEffect != null)
            {
                this.mGoodEffect.SetVisibility(show, false, false);
            }
        }

        public void SetGoodGangMangEffect(bool show)
        {
            if (null != this.mGoodGangMangEffect)
            {
                this.mGoodGangMangEffect.SetVisibility(show, false, false);
            }
        }

        public void SetGoodsQualityVis(bool inIsVis)
        {
            if (this.mQuadGoodsIconEffect != null)
            {
                this.mQuadGoodsIconEffect.SetVisible(inIsVis);
            }
        }

        /// <summary>
        /// Square-frame counterpart of SetCircleGoodsQuality. The whole method is skipped once
        /// QualityPath has fixed a frame.
        /// </summary>
        public override void SetGoodsQuality(GoodsQuality goodsQuality)
        {
            if (this.mDefaultQualityPath != null)
            {
                return;
            }
            if (base.showQualityEffect && (base.GoodsDataObject != null) && (this.mQuadGoodsIconEffect != null))
            {
                this.mQuadGoodsIconEffect.SetEffectQuality(goodsQuality);
            }
            DropColorVO data = ConfigVO<DropColorVO>.Instance.GetData((int) goodsQuality);
            if ((data != null) && (this.mQualityImage != null))
            {
                this.mQualityImage.spriteName = data.IconSquareImage;
            }
            // For goods in a suit group, each DropColorVO row may name a child of the suit effect
            // prefab. Only the child whose row key equals the quality is shown; for example,
            // quality 4 shows row 4's child and hides the others. Rows with an empty name are
            // skipped.
            if ((base.mGoodsData != null) && (base.mGoodsData.EquipSuitGroupID > 0))
            {
                Dictionary<int, DropColorVO> dictionary = ConfigVO<DropColorVO>.Instance.GetData();
                foreach (KeyValuePair<int, DropColorVO> pair in dictionary)
                {
                    if (!string.IsNullOrEmpty(pair.Value.SuitEquip_EffectCricle))
                    {
                        CanvasPanel panel = this.mPrefabTZEffect.GetWidgetByName(pair.Value.SuitEquip_EffectCricle) as CanvasPanel;
                        if (panel != null)
                        {
                            panel.SetVisibility(pair.Key == (int) goodsQuality, false, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The mask is shown only when needed and only while the can't-use sprite is hidden, so the
        /// two never appear together. The JianDing panel is cleared on every call, so it holds at
        /// most one Icon_JianDing instance.
        /// </summary>
        public override void SetJianDingVisibility(bool NeedJianDing)
        {
            UIVisibility maskVisibility = NeedJianDing ? UIVisibility.HitTestInvisible : UIVisibility.Collapsed;
            if (this.mMaskImage != null)
            {
                this.mMaskImage.Visibility = this.mCantUseSprite.isVisibility ? UIVisibility.Collapsed : maskVisibility;
            }
            if (this.CanvasPanel_JianDing != null)
            {
                this.CanvasPanel_JianDing.ClearChildren();
                if (NeedJianDing)
                {
                    PrefabWidget widget = PrefabWidget.LoadUI("/Game/UI/BagUI/Icon_JianDing", false, false);
                    this.CanvasPanel_JianDing.AddChild(widget);
                    // This branch reads GoodsDataObject and its GoodVO, so it expects goods data
                    // that has a config row. The DropColorVO row for the item's quality may name
                    // an animation, which is played once.
                    GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(base.GoodsDataObject.GoodsID);
                    DropColorVO dropColor = ConfigVO<DropColorVO>.Instance.GetData(data.GoodsQuality);
                    if ((dropColor != null) && !string.IsNullOrEmpty(dropColor.JianDianAnim))
                    {
                        widget.PlayUMGAnimationByName(dropColor.JianDianAnim, 0f, 1, 0, 1f, false);
                    }
                }
            }
        }

        /// <summary>
        /// Passes matchSize false and isTexture true. The type and suit images below pass matchSize
        /// true and isTexture false.
        /// </summary>
        public void SetLingYuOwnerImage(string path)
        {
            if (this.mTMImage_LingYuOwner != null)
            {
                this.mTMImage_LingYuOwner.SetSprite(path, false, true, 1f);
            }
        }

        public void SetLingYuTypeImage(string path)
        {
            if (this.mTMImage_LingYuType != null)
            {
                this.mTMImage_LingYuType.SetSprite(path, true, false, 1f);
            }
        }

        public void SetLingYuTypeImageVisibility(bool show)
        {
            if (this.mTMImage_LingYuType != null)
            {
                this.mTMImage_LingYuType.SetVisibility(show, false, false);
            }
        }

        public void SetLingYuTypeSuitImage(string path)
        {
            if (this.mTMImage_LingYuSuit != null)
            {
                this.mTMImage_LingYuSuit.SetSprite(path, true, false, 1f);
            }
        }

        public void SetLingYuTypeSuitImageVisibility(bool show)
        {
            if (this.mTMImage_LingYuSuit != null)
            {
                this.mTMImage_LingYuSuit.SetVisibility(show, false, false);
            }
        }

        public void SetLingYuVisibility(bool show)
        {
            if (this.mCanvasPanel_YingYu != null)
            {
                this.mCanvasPanel_YingYu.SetVisibility(show, false, false);
            }
        }

        public void SetMaskImagePath(string path, bool matchSize = true, bool isTexture = false)
        {
            if (this.mMaskImage != null)
            {
                this.mMaskImage.SetSprite(path, matchSize, isTexture, 1f);
            }
        }

        public void SetMaskImageVisiblility(bool visibility)
        {
            if (this.mMaskImage != null)
            {
                this.mMaskImage.SetVisibility(visibility, false, false);
            }
        }

        public void SetMinusBtnVisibility(bool vShow)
        {
            if (this.mMinus_Btn != null)
            {
                this.mMinus_Btn.SetVisibility(vShow, false, true);
            }
        }

        /// <summary>
        /// Takes the goods ID from the goods data when present, and from GoodsId otherwise.
        /// IsJinMangShi goods use the T_Tishi_1 effect and other goods use the NewGoodsEffect
        /// panel; each call changes only one of the two.
        /// </summary>
        public void SetNewGoodEffectVisiblility(bool show)
        {
            int goodsId = 0;
            if (base.GoodsDataObject != null)
            {
                goodsId = base.GoodsDataObject.GoodsID;
            }
            else
            {
                goodsId = base.GoodsId;
            }
            if (GoodsManager.IsJinMangShi(goodsId))
            {
                this.SetGoodGangMangEffect(show);
            }
            else
            {
                this.SetGoodEffect(show);
            }
        }

        /// <summary>
        /// Either shows the item title in the quality colour from GoodsManager or collapses the
        /// name text. Both branches use mText_IconName directly, and the show branch also reads
        /// GoodsDataObject and its GoodVO, so all of them must already be set.
        /// </summary>
        public void SetQualityTextName(bool IsShow = true)
        {
            if (IsShow)
            {
                this.mText_IconName.Visibility = UIVisibility.HitTestInvisible;
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(base.GoodsDataObject.GoodsID);
                string qualityColor = GoodsManager.GetGoodsColor(base.GoodsDataObject.GoodsID);
                this.mText_IconName.text = data.Title_Language;
                this.mText_IconName.SetColor(qualityColor);
            }
            else
            {
                this.mText_IconName.Visibility = UIVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Showing loads a new Icon_XiYou instance and adds it to the rare panel. Hiding clears all
        /// children of that panel, which is how Reset removes the rare effect.
        /// </summary>
        public void SetRareEffectVisiblity(bool show)
        {
            if (this.mCanvasPanel_Rare == null)
            {
                return;
            }
            this.mCanvasPanel_Rare.SetVisibility(show, false, false);
            if (show)
            {
                PrefabWidget widget = PrefabWidget.LoadUI("/Game/UI/BagUI/Icon_XiYou.Icon_XiYou", false, false);
                this.mCanvasPanel_Rare.AddChild(widget);
            }
            else
            {
                this.mCanvasPanel_Rare.ClearChildren();
            }
        }

        /// <summary>
        /// A null or empty path hides the icon. The sprite is set with the same path in either
        /// case.
        /// </summary>
        public void SetRemindIconVisibility(string strPath)
        {
            if (this.mRemindIcon != null)
            {
                this.mRemindIcon.SetVisibility(!string.IsNullOrEmpty(strPath), false, false);
                this.mRemindIcon.SetSprite(strPath, true, false, 1f);
            }
        }

        /// <summary>
        /// Looks the image up again if it was not bound, then shows it with the new sprite. This
        /// needs mMainWidget and a TMImage_RightBottom child to exist.
        /// </summary>
        public void SetRightBottomSprite(string path, bool matchSize = true, bool isTexture = false)
        {
            if (this.TMImage_RightBottom == null)
            {
                this.TMImage_RightBottom = this.mMainWidget.GetWidgetByName("TMImage_RightBottom") as TMImage;
            }
            this.TMImage_RightBottom.SetVisibility(true, false, false);
            this.TMImage_RightBottom.SetSprite(path, matchSize, isTexture, 1f);
        }

        /// <summary>
        /// Takes effect on the next SetSelect call and does not change what is currently shown.
        /// </summary>
        public void UseSelectBlock(bool use)
        {
            this.mUseSelectBlock = use;
        }

        /// <summary>
        /// Stores the state, then shows it either with the select border, after
        /// UseSelectBlock(true), or with the select image. The select image is set to
        /// SelfHitTestInvisible when selected and Hidden when not.
        /// </summary>
        public void SetSelect(bool isSelected)
        {
            this.mIsSelected = isSelected;
            if (this.mUseSelectBlock)
            {
                this.SetSelectBorder(isSelected);
            }
            else
            {
                if (this.mIsSelected)
                {
                    this.SetSelectImageVisibility(UIVisibility.SelfHitTestInvisible);
                }
                else
                {
                    this.SetSelectImageVisibility(UIVisibility.Hidden);
                }
            }
        }

        public void SetSelectedIconVisibility(bool vShow)
        {
            if (this.mSelectedIcon_Image != null)
            {
                this.mSelectedIcon_Image.SetVisibility(vShow, false, false);
            }
        }

        public void SetSelectImagePath(string path, bool matchSize = true, bool isTexture = false)
        {
            if (this.mSelectImage != null)
            {
                this.mSelectImage.SetSprite(path, matchSize, isTexture, 1f);
            }
        }

        public void SetSelectImageSize(Vector2 size)
        {
            if (this.mSelectImage != null)
            {
                this.mSelectImage.slotSize = size;
            }
        }

        public void SetSelectImageVisibility(UIVisibility visibility)
        {
            if (this.mSelectImage != null)
            {
                this.mSelectImage.Visibility = visibility;
            }
        }

        public void SetStarPanelVisiblility(bool show)
        {
            if (this.Canvas_Stars != null)
            {
                this.Canvas_Stars.SetVisibility(show, false, false);
            }
        }

        public void SetTextJieVisiblility(bool show)
        {
            if (this.TMText_Jie != null)
            {
                this.TMText_Jie.SetVisibility(show, false, false);
            }
        }

        /// <summary>
        /// Uses the given text, or the goods name from GoodsManager when the text is empty. The
        /// empty case needs GoodsDataObject to be set, and both branches need mText_IconName.
        /// </summary>
        public void SetTextName(bool IsShow, string text = "")
        {
            if (IsShow)
            {
                this.mText_IconName.Visibility = UIVisibility.HitTestInvisible;
                if (string.IsNullOrEmpty(text))
                {
                    GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(base.GoodsDataObject.GoodsID);
                    this.mText_IconName.text = GoodsManager.GetGoodsNameByGoodsData(base.GoodsDataObject);
                }
                else
                {
                    this.mText_IconName.text = text;
                }
            }
            else
            {
                this.mText_IconName.Visibility = UIVisibility.Collapsed;
            }
        }

        public void SetText_IconNameVisiblility(bool visibility)
        {
            if (this.mText_IconName != null)
            {
                this.mText_IconName.SetVisibility(visibility, false, false);
            }
        }

        public void SetTMImage_RightBottomVisibility(bool show)
        {
            if (this.TMImage_RightBottom != null)
            {
                this.TMImage_RightBottom.SetVisibility(show, false, false);
            }
        }

        public void SetWardrobeUpVisibility(UIVisibility visibility)
        {
            if (this.mWardrobeUpImage != null)
            {
                this.mWardrobeUpImage.Visibility = visibility;
            }
        }

        /// <summary>
        /// Applies the same mask rule to the same panel as SetJianDingVisibility, but loads the
        /// ZYHL_WeiHuoDe prefab and plays no animation. The two methods share CanvasPanel_JianDing,
        /// so whichever runs last decides its content.
        /// </summary>
        public override void SetWenHaoBGVisibility(bool isShowBackBG)
        {
            UIVisibility maskVisibility = isShowBackBG ? UIVisibility.HitTestInvisible : UIVisibility.Collapsed;
            if (this.mMaskImage != null)
            {
                this.mMaskImage.Visibility = this.mCantUseSprite.isVisibility ? UIVisibility.Collapsed : maskVisibility;
            }
            if (this.CanvasPanel_JianDing != null)
            {
                this.CanvasPanel_JianDing.ClearChildren();
                if (isShowBackBG)
                {
                    PrefabWidget widget = PrefabWidget.LoadUI("/Game/UI/UIEffect/ZYHL_WeiHuoDe", false, false);
                    this.CanvasPanel_JianDing.AddChild(widget);
                }
            }
        }

        /// <summary>
        /// Plays the star-up animation on the highest forged star, using the row that
        /// SetEquipStarsDetail built. For example, Forge_Star 3 uses child index 2. Nothing happens
        /// when the goods have no forged stars, are not equipment, or IsNeedJianDing reports true,
        /// or when the grid holds fewer children than Forge_Star.
        /// </summary>
        public void ShowStarAnimation()
        {
            if (!((this.GoodsDataObject != null) && (this.GoodsDataObject.Forge_Star > 0)) || !GoodsManager.IsEquip(this.GoodsDataObject.GoodsID))
            {
                return;
            }
            if (GoodsManager.IsNeedJianDing(this.GoodsDataObject, false, false))
            {
                return;
            }
            TMGridCanvasPanel panel = GoodsManager.IsArchangelEquipments(this.GoodsDataObject.GoodsID) ? this.TMGrid_TSStars : this.TMGrid_Stars;
            if (panel == null)
            {
                return;
            }
            int starCount = panel.GetChildCount();
            if ((starCount > 0) && (starCount >= this.GoodsDataObject.Forge_Star))
            {
                int index = ((this.GoodsDataObject.Forge_Star - 1) < 0) ? 0 : (this.GoodsDataObject.Forge_Star - 1);
                PrefabWidget widget = panel.GetChildAt(index) as PrefabWidget;
                if (widget == null)
                {
                    return;
                }
                PrefabWidget starUpEffect = widget.GetWidgetByName("Common_ShengXing") as PrefabWidget;
                if (starUpEffect != null)
                {
                    starUpEffect.SetVisibility(true, false, false);
                    starUpEffect.PlayUMGAnimationByName("SXAnimation", 0f, 1, 0, 1f, false);
                }
            }
        }

        public void SetYongJiuIconVisibility(bool isShow)
        {
            if (this.mTMImage_YongJiu != null)
            {
                this.mTMImage_YongJiu.SetVisibility(isShow, false, false);
            }
        }

        public void SetZhuanShuVisiblility(bool show)
        {
            if (this.ZhuanShu != null)
            {
                this.ZhuanShu.SetVisibility(show, false, false);
            }
        }

        /// <summary>
        /// Repaints the countdown that SetCountDownInfo chose, without choosing again. On the
        /// Endtime path it collapses the panel and clears bDuringCountDown once that time is
        /// reached; otherwise it updates the remaining-time text.
        /// </summary>
        public override void RefreshCountDownInfo()
        {
            if ((this.mGoodsData != null) && !string.IsNullOrEmpty(this.mGoodsData.Endtime))
            {
                base.GoodEndTime = DateTime.Parse(this.mGoodsData.Endtime);
                if (base.GoodEndTime.Year > 1900)
                {
                    if (base.GoodEndTime <= Global.GetCorrectDateTime())
                    {
                        this.mPnlCountDown.Visibility = UIVisibility.Collapsed;
                        this.bDuringCountDown = false;
                    }
                    else
                    {
                        this.mTxtCountDown.text = string.Format(Global.GetLang("SuperHongBao_3"), UIHelper.FormatDHMSShort(((long) (base.GoodEndTime - Global.GetCorrectDateTime()).TotalSeconds), "-"));
                    }
                    return;
                }
            }
            // TimeCountDownGoal is the value last stored by SetCountDownInfo, so that method must
            // run first for the current goods data. On expiry this path also calls CheckReddot.
            if (TimeManager.GetCorrectDateTime() > base.TimeCountDownGoal)
            {
                this.mPnlCountDown.Visibility = UIVisibility.Collapsed;
                this.bDuringCountDown = false;
                this.CheckReddot();
            }
            else
            {
                this.mTxtCountDown.text = string.Format(Global.GetLang("GiftsTime"), UIHelper.FormatDHMSShort(((long) (base.TimeCountDownGoal - TimeManager.GetCorrectDateTime()).TotalSeconds), "-"));
            }
        }
    }
}

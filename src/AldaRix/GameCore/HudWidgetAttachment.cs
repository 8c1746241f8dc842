/*
 * Builds and drives the floating head display above a role sprite: it loads the ActorHoverWidget
 * template into a TMWidgetComponent, looks up its child widgets by name, and then shows or hides
 * the name, alliance, legion, title, HP and shield bars, chat bubble and various map-specific
 * tags. There are two construction paths. The full constructor attaches to an existing game object
 * and binds a sprite at once. The parameterless one creates its own game object and only resolves
 * widgets; Initialize then binds a sprite, Reset clears per-role state, and Destroy releases the
 * component and object. Most display decisions are re-derived on each call from the current map's
 * UI class, the bound sprite's CurRoleData and the local leader, so callers refresh by calling the
 * matching method again. Static scale and distance bounds are shared by all instances and read
 * from config on first use. Static hooks let other code react to Initialize, Reset and Destroy.
 */
using PELLAREX;
using AldaRix.GameLogic;
using Server.Data;
using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// Each instance owns the widget references it looked up by name; many methods assume those
    /// lookups succeeded and dereference them without a null check.
    /// </summary>
    public class HudWidgetAttachment
    {
        /// <summary>
        /// The four scale and distance bounds use -1 to mean "not loaded yet"; the full constructor
        /// and Initialize read them from config only while they are negative, so every instance
        /// shares the first values loaded.
        /// </summary>
        public static float MAX_SCALE = -1f;
        public static float MIN_SCALE = -1f;
        public static float MAX_DIS = -1f;
        public static float MIN_DIS = -1f;
        /// <summary>
        /// Index 0 is the fill used for the leader, the default and after Reset; UpdateBarColor
        /// picks index 1 for opponents and index 2 for teammates.
        /// </summary>
        public static string[] HPColorPath = { 
            "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_zhujuexuetiao2_png", 
            "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhujieMian_xiaoguai2_png",
            "/Game/UI/Atlas/MainUI/MainUI3/Frames/JingLingMain_Xue_png" };

        /// <summary>
        /// Set only by the parameterless constructor, from the static counter, so the first such
        /// instance gets 1 and names its object "RoleInfo1"; instances from the full constructor
        /// keep 0.
        /// </summary>
        public uint InstanceId;
        public static uint InstanceCount = 0;
        /// <summary>
        /// Millisecond timestamp set by SetChatContent to now plus ShowTime seconds, and cleared to
        /// 0 by HiddenChatContent.
        /// </summary>
        public long HiddenChatTime = 0;
        /// <summary>
        /// Chat bubble lifetime in seconds; with the default 5, SetChatContent sets HiddenChatTime
        /// to now + 5000 ms.
        /// </summary>
        public int ShowTime = 5;
        public CanvasPanel Canvas_Root;
        public RoleSpriteBase currentSprite;
        /// <summary>
        /// The full constructor's parameter of the same name shadows this field, so only the
        /// parameterless constructor assigns it; Destroy destroys whatever is stored here.
        /// </summary>
        public ZalbeRia.GameObject gameObject;
        public TMTextBlock mNameText;
        public TMTextBlock mZMNameText;          // 战盟
        public TMTextBlock mZMTitleText1;       // 战盟标题
        public TMTextBlock mZMTitleText2;       // 战盟标题
        public TMTextBlock mZMTitleText3;       // 战盟标题
        public TMTextBlock mSuDiFlag;            // 宿敌unity代码控制

        public TMTextBlock mZWNameText;          // 职级
        public TMImage mZMCampTag;
        public HorizontalBox mZMInfoBox;
        public TMImage mJunTuanTag;
        public TMImage mJunTuanTag2;
        public Widget Canvas_JunTuan2;
        public TMImage mMoWangZhuangTai_Image;
        public TMImage mMoWangZhuangTai_Image_1;
        public RichTextBlock m_TaiLaShiLianJunXian;

        public ProgressBar CharacterHP;        // 人物血条，由ui完成
        public ProgressBar ProgressBarShield;        // 人物盾条
        public ProgressBar ProgressBarLine;          // 每1/4绘制一个大网格
        /// <summary>
        /// The last values passed to SetPercent; mcurrentShield is compared against the new shield
        /// amount there to decide when to call the shield animations.
        /// </summary>
        public double mmaxLifeV = 0;
        public double mcurrentLifeV = 0;
        public int mcurrentShield = 0;

        public TitleItemIcon mTitleIconView;        // 称号
        public TMImage DaoJiShi;            //血条里的倒计时的背景
        public TouXian_Head mTouXianIconView;        // 偷袭头像
        public PrefabWidget TouXianIcon;
        public PrefabWidget Chat_Bubble;
        public TMRichTextBlock contentText;
        public CanvasPanel CanvasPanel_GenSui;
        public TMImage TMImage_Icon;
        public TMImage XiangJi;
        public LegionCarryHead mLegionCarryHead;        //军团护送头上的显示图标
        public PrefabWidget mZB_Head;  //组队头像
        public CanvasPanel mPnlShield; // 盾条板子
        public ProgressBar mBarShield; // 盾条
        public TMImage mImgShield; // 盾
        public RichTextBlock mRichBattleSide;   // 3v3显示阵营

        /// <summary>
        /// Final height is mDefaultHeight (205 plus a pinch or default offset) +
        /// mActionRootHeightOffset + any transform or mount offset; UpdateWidgetLocalHeight writes
        /// the sum into mCurrentHeight and the component's local Z.
        /// </summary>
        public float mDefaultHeight = 0;
        public float mActionRootHeightOffset = 0;
        public float mCurrentHeight = 0;
        /// <summary>
        /// ShowName returns early when asked for the state stored here, so callers reset it to
        /// false, with the name text hidden, before calling ShowName.
        /// </summary>
        public bool mCurShowName = false;
        /// <summary>
        /// Records the visibility chosen by the last SetProgressBarVisiblty, after map overrides;
        /// ForseProgressBarVisiblty does nothing while it is false.
        /// </summary>
        public bool mAllowHPBar = false;
        /// <summary>
        /// Gates UpdateZMNameColor; it is kept in step with whether the alliance name is non-empty.
        /// </summary>
        public bool mIsShowZhanMengInfo = true;
        /// <summary>
        /// Last value applied by SetVisiblty, which skips the call when the requested value
        /// matches.
        /// </summary>
        public bool mVisiblty = true;
        /// <summary>
        /// True while the HP fill shows the opponent colour; Initialize checks it to put the
        /// default fill back on a reused instance.
        /// </summary>
        public bool mIsRedHPBar = false;

        public ZalbeRia.TMWidgetComponent mWidgetComponent;
        public ZalbeRia.TMWidgetComponent WidgetComponent
        {
            get { return mWidgetComponent; }
        }

        /// <summary>
        /// Binds directly to a sprite that may be null. Steps that need a sprite are skipped when
        /// it is null, except that SetZBhead and UpdateJunTuanTag still run.
        /// </summary>
        public HudWidgetAttachment(ZalbeRia.GameObject gameObject, RoleSpriteBase sprite, string titleName,
            string zmName, string zmJobName, float percent, float pinchOffsetHeight, bool showName = true)
        {
            // Reuses a widget component already on the object, so attaching twice does not stack a
            // second component.
            mWidgetComponent = gameObject.GetComponent<ZalbeRia.TMWidgetComponent>();
            if (!mWidgetComponent)
                mWidgetComponent = gameObject.AddComponent<ZalbeRia.TMWidgetComponent>();

            currentSprite = sprite;
            // The template has to be loaded before any FindWidgetByName call below can resolve a
            // child widget.
            mWidgetComponent.LoadTemplate("UI/CommonUI/ActorHoverWidget.ActorHoverWidget");
            mDefaultHeight = 205 + pinchOffsetHeight;
            mCurrentHeight = mDefaultHeight + mActionRootHeightOffset;
            mWidgetComponent.localPosition = new ZalbeRia.Vector3(0, 0, mCurrentHeight);
            // Only non-leader sprites get fake projection; the local leader's head display is left
            // without it.
            if (sprite != null && sprite.SpriteType != GSpriteTypes.Leader)
                mWidgetComponent.SetFakeProjectionEnabled(true);

            Canvas_Root = mWidgetComponent.FindWidgetByName("Canvas_Root") as CanvasPanel;
            Chat_Bubble = mWidgetComponent.FindWidgetByName("Chat_Bubble") as PrefabWidget;
            Chat_Bubble.Visibility = PELLAREX.UIVisibility.Collapsed;
            contentText = Chat_Bubble.GetWidgetByName("_Text_Msg") as PELLAREX.TMRichTextBlock;
            CanvasPanel_GenSui = mWidgetComponent.FindWidgetByName("CanvasPanel_GenSui") as CanvasPanel;

            mNameText = mWidgetComponent.FindWidgetByName("CharacterName") as TMTextBlock;
            mZMNameText = mWidgetComponent.FindWidgetByName("TMTextBlock_ZhanMeng") as TMTextBlock;
            mZWNameText = mWidgetComponent.FindWidgetByName("TMTextBlock_Job") as TMTextBlock;
            mZMTitleText1 = mWidgetComponent.FindWidgetByName("TMTextBlock_1") as TMTextBlock;
            mZMTitleText2 = mWidgetComponent.FindWidgetByName("TMTextBlock_3") as TMTextBlock;
            mZMTitleText3 = mWidgetComponent.FindWidgetByName("TMTextBlock_5") as TMTextBlock;
            mSuDiFlag = mWidgetComponent.FindWidgetByName("SuDiFlag") as TMTextBlock;
            mZMCampTag = mWidgetComponent.FindWidgetByName("GongFangImage") as TMImage;
            // Both the camp tag and the demon-king legion tag start hidden and are shown only when
            // later data calls for them.
            RefreshZMCampTag(false, false);
            mMoWangZhuangTai_Image = mWidgetComponent.FindWidgetByName("MoWangZhuangTai_Image") as TMImage;
            mMoWangZhuangTai_Image_1 = mWidgetComponent.FindWidgetByName("MoWangZhuangTai_Image_1") as TMImage;
            RefreshMoWangJunTuanTag(false);

            Canvas_JunTuan2 = mWidgetComponent.FindWidgetByName("JunTuan2");
            mJunTuanTag = mWidgetComponent.FindWidgetByName("GongFangImage_JunTuan") as TMImage;
            mJunTuanTag2 = mWidgetComponent.FindWidgetByName("GongFangImage_JunTuan2") as TMImage;
            mZMInfoBox = mWidgetComponent.FindWidgetByName("HorizontalBox_ZhanMeng") as HorizontalBox;
            TMImage_Icon = mWidgetComponent.FindWidgetByName("TMImage_Icon") as TMImage;
            TMImage_Icon.SetVisibility(false);
            DaoJiShi = mWidgetComponent.FindWidgetByName("DaoJiShi") as TMImage;
            DaoJiShi.SetVisibility(false);
            XiangJi = mWidgetComponent.FindWidgetByName("XiangJi") as TMImage;
            m_TaiLaShiLianJunXian = mWidgetComponent.FindWidgetByName("RichTextBlock_TaiLa") as RichTextBlock;
            mZB_Head = mWidgetComponent.FindWidgetByName("ZB_Head") as PrefabWidget;
            m_TaiLaShiLianJunXian.SetVisibility(false);

            PrefabWidget mZYZD_Head = mWidgetComponent.FindWidgetByName("ZYZD_Tou") as PrefabWidget;
            mLegionCarryHead = new LegionCarryHead(mZYZD_Head);
            mLegionCarryHead.m_root.SetVisibility(false);
            // The name text is filled first, then hidden with mCurShowName cleared, so
            // ShowName(showName) below always applies its change; ShowName(false) returns early
            // and leaves the text hidden.
            RefreshName(titleName);
            if (sprite != null)
                RefreshSuDiFlag(sprite.RoleID);
            mNameText.SetVisibility(false);
            mCurShowName = false;
            ShowName(showName);
            // An empty or null alliance name hides the alliance box, and the name and job
            // refreshes are skipped.
            mIsShowZhanMengInfo = !string.IsNullOrEmpty(zmName);
            ShowZhanMengInfo(mIsShowZhanMengInfo);
            if (mIsShowZhanMengInfo)
            {
                RefreshZMName(zmName);
                RefreshZMJobName(zmJobName);
            }
            if (currentSprite != null && currentSprite.CurRoleData != null)
            {
                SetTransferIcon(currentSprite.CurRoleData.SchoolID);
                SetTaiLaShiLianJunXianLevel(currentSprite.CurRoleData.TaiTanShiLianScore, currentSprite.CurRoleData.BattleWhichSide);
                RefreshMoWangJunTuanTag(JunTuanHotfixGameInterface.IsNeedShowMoWangJunTuanTag(currentSprite.CurRoleData.LegionID));
            }
            // The HP bar colour is set through the component by widget name, before the
            // CharacterHP field itself is looked up.
            mWidgetComponent.SetProgressBarColor("CharacterHP", 1f, 1f, 0f);
            mWidgetComponent.SetWidgetVisibility("CharacterHitName", false);

            // SetPercent returns at once while CharacterHP is null, so these bar lookups must stay
            // above the SetPercent call below.
            CharacterHP = mWidgetComponent.FindWidgetByName("CharacterHP") as ProgressBar;
            mIsRedHPBar = false;
            ProgressBarShield = mWidgetComponent.FindWidgetByName("ProgressBarShield") as ProgressBar;
            ProgressBarLine = mWidgetComponent.FindWidgetByName("ProgressBarLine") as ProgressBar;

            mPnlShield = mWidgetComponent.FindWidgetByName("CanvasPanel_244") as CanvasPanel;
            mBarShield = mWidgetComponent.FindWidgetByName("CharacterShield") as ProgressBar;
            mImgShield = mWidgetComponent.FindWidgetByName("TouXiang_Icon") as TMImage;
            mRichBattleSide = mWidgetComponent.FindWidgetByName("RichTextBlock_ZhanMeng") as RichTextBlock;

            PrefabWidget mTitleIcon = mWidgetComponent.FindWidgetByName("TitleItem_Icon") as PrefabWidget;
            mTitleIconView = new TitleItemIcon(mTitleIcon);
            mTitleIconView.SetShow(false);
            TouXianIcon = mWidgetComponent.FindWidgetByName("TouXian_Head") as PrefabWidget;
            mTouXianIconView = new TouXian_Head(TouXianIcon, null);
            TouXianIcon.SetVisibility(false);
            // percent is a fraction of full health: 0.5 becomes SetPercent(100, 50, 0), a
            // half-filled bar with no shield.
            SetPercent(100, percent * 100, 0);

            // The sprite's own flag decides the initial bar state; a null sprite gets hidden bars,
            // subject to SetProgressBarVisiblty's map overrides.
            if (currentSprite != null && currentSprite.mHeadInfoProgressBarVisiblty)
                SetProgressBarVisiblty(true);
            else
                SetProgressBarVisiblty(false);

            ShowTeamFollowFightFlag(GameFramework.GameInstance.LocalData.IsFollowTeamRoleIng);

            // Loaded only while the static is still negative, so later constructions reuse the
            // first config values.
            if (MAX_SCALE < 0)
            {
                MAX_SCALE = UnifiedConfig.SpecialPara.GetFloatData("CW_MAX_SCALE");
            }

            if (MIN_SCALE < 0)
            {
                MIN_SCALE = UnifiedConfig.SpecialPara.GetFloatData("CW_MIN_SCALE");
            }

            if (MAX_DIS < 0)
            {
                MAX_DIS = UnifiedConfig.SpecialPara.GetFloatData("CW_MAX_DIS");
            }

            if (MIN_DIS < 0)
            {
                MIN_DIS = UnifiedConfig.SpecialPara.GetFloatData("CW_MIN_DIS");
            }

            // SetZBhead reads CurRoleData.fashion2DData whenever a sprite is bound, and
            // UpdateJunTuanTag reads mZMInfoBox visibility, which ShowZhanMengInfo has set above.
            SetZBhead();
            UpdateJunTuanTag();
        }

        /// <summary>
        /// Creates a detached instance with its own game object and resolved widgets, but binds no
        /// sprite; Initialize must run before any method that dereferences currentSprite.
        /// </summary>
        public HudWidgetAttachment()
        {
            InstanceCount++;
            InstanceId = InstanceCount;
            gameObject = new ZalbeRia.GameObject("RoleInfo" + InstanceId, true);
            mWidgetComponent = gameObject.AddComponent<ZalbeRia.TMWidgetComponent>();
            // The position is reset to the origin before the template loads; the height from
            // mDefaultHeight is applied at the end of the constructor.
            mWidgetComponent.localPosition = ZalbeRia.Vector3.zero;
            mWidgetComponent.LoadTemplate("UI/CommonUI/ActorHoverWidget.ActorHoverWidget");
            Chat_Bubble = mWidgetComponent.FindWidgetByName("Chat_Bubble") as PrefabWidget;
            Chat_Bubble.Visibility = PELLAREX.UIVisibility.Collapsed;

            Canvas_Root = mWidgetComponent.FindWidgetByName("Canvas_Root") as CanvasPanel;
            contentText = Chat_Bubble.GetWidgetByName("_Text_Msg") as PELLAREX.TMRichTextBlock;
            CanvasPanel_GenSui = mWidgetComponent.FindWidgetByName("CanvasPanel_GenSui") as CanvasPanel;

            mNameText = mWidgetComponent.FindWidgetByName("CharacterName") as TMTextBlock;
            mZMNameText = mWidgetComponent.FindWidgetByName("TMTextBlock_ZhanMeng") as TMTextBlock;
            mZWNameText = mWidgetComponent.FindWidgetByName("TMTextBlock_Job") as TMTextBlock;
            mZMTitleText1 = mWidgetComponent.FindWidgetByName("TMTextBlock_1") as TMTextBlock;
            mZMTitleText2 = mWidgetComponent.FindWidgetByName("TMTextBlock_3") as TMTextBlock;
            mZMTitleText3 = mWidgetComponent.FindWidgetByName("TMTextBlock_5") as TMTextBlock;
            mSuDiFlag = mWidgetComponent.FindWidgetByName("SuDiFlag") as TMTextBlock;
            mZMCampTag = mWidgetComponent.FindWidgetByName("GongFangImage") as TMImage;
            RefreshZMCampTag(false, false);
            mMoWangZhuangTai_Image = mWidgetComponent.FindWidgetByName("MoWangZhuangTai_Image") as TMImage;
            mMoWangZhuangTai_Image_1 = mWidgetComponent.FindWidgetByName("MoWangZhuangTai_Image_1") as TMImage;
            RefreshMoWangJunTuanTag(false);

            Canvas_JunTuan2 = mWidgetComponent.FindWidgetByName("JunTuan2");
            mJunTuanTag = mWidgetComponent.FindWidgetByName("GongFangImage_JunTuan") as TMImage;
            mJunTuanTag2 = mWidgetComponent.FindWidgetByName("GongFangImage_JunTuan2") as TMImage;
            mZMInfoBox = mWidgetComponent.FindWidgetByName("HorizontalBox_ZhanMeng") as HorizontalBox;
            m_TaiLaShiLianJunXian = mWidgetComponent.FindWidgetByName("RichTextBlock_TaiLa") as RichTextBlock;

            CharacterHP = mWidgetComponent.FindWidgetByName("CharacterHP") as ProgressBar;
            mIsRedHPBar = false;
            ProgressBarShield = mWidgetComponent.FindWidgetByName("ProgressBarShield") as ProgressBar;
            ProgressBarLine = mWidgetComponent.FindWidgetByName("ProgressBarLine") as ProgressBar;

            mPnlShield = mWidgetComponent.FindWidgetByName("CanvasPanel_244") as CanvasPanel;
            mBarShield = mWidgetComponent.FindWidgetByName("CharacterShield") as ProgressBar;
            mImgShield = mWidgetComponent.FindWidgetByName("TouXiang_Icon") as TMImage;
            mRichBattleSide = mWidgetComponent.FindWidgetByName("RichTextBlock_ZhanMeng") as RichTextBlock;

            DaoJiShi = mWidgetComponent.FindWidgetByName("DaoJiShi") as TMImage;
            DaoJiShi.SetVisibility(false);
            TMImage_Icon = mWidgetComponent.FindWidgetByName("TMImage_Icon") as TMImage;
            TMImage_Icon.SetVisibility(false);
            XiangJi = mWidgetComponent.FindWidgetByName("XiangJi") as TMImage;

            PrefabWidget mTitleIcon = mWidgetComponent.FindWidgetByName("TitleItem_Icon") as PrefabWidget;
            mTitleIconView = new TitleItemIcon(mTitleIcon);
            TouXianIcon = mWidgetComponent.FindWidgetByName("TouXian_Head") as PrefabWidget;
            mZB_Head = mWidgetComponent.FindWidgetByName("ZB_Head") as PrefabWidget;
            mTouXianIconView = new TouXian_Head(TouXianIcon, null);
            PrefabWidget mZYZD_Head = mWidgetComponent.FindWidgetByName("ZYZD_Tou") as PrefabWidget;
            mLegionCarryHead = new LegionCarryHead(mZYZD_Head);
            mLegionCarryHead.m_root.SetVisibility(false);

            // Starts at the base 205 with no pinch offset; SetDefaultHeightOffset can add one
            // later.
            mDefaultHeight = 205;
            mCurrentHeight = mDefaultHeight + mActionRootHeightOffset;
            mWidgetComponent.localPosition = new ZalbeRia.Vector3(0, 0, mCurrentHeight);
        }

        /// <summary>
        /// Static, so one handler sees every instance; it is invoked as the last step of
        /// Initialize, after all widgets reflect the new sprite.
        /// </summary>
        public static System.Action<HudWidgetAttachment> OnInitialize = null;


        /// <summary>
        /// Rebinds an instance, typically one from the parameterless constructor, to a sprite and
        /// resets every widget it touches. sprite must not be null: IsShowRoot, RefreshSuDiFlag and
        /// ShowPhoto dereference it.
        /// </summary>
        public void Initialize(RoleSpriteBase sprite, string titleName, string zmName, string zmJobName, float percent, bool showName)
        {
            currentSprite = sprite;
            // A sprite in ghost state gets its whole head display root hidden.
            Canvas_Root.SetVisibility(IsShowRoot());
            if (sprite != null && sprite.SpriteType != GSpriteTypes.Leader)
                mWidgetComponent.SetFakeProjectionEnabled(true);

            // Clears any chat bubble and trial rank text left over from a previous binding.
            Chat_Bubble.Visibility = PELLAREX.UIVisibility.Collapsed;
            m_TaiLaShiLianJunXian.SetVisibility(false);
            RefreshName(titleName);
            RefreshSuDiFlag(sprite.RoleID);
            mNameText.SetVisibility(false);
            mCurShowName = false;
            ShowName(showName);
            mIsShowZhanMengInfo = !string.IsNullOrEmpty(zmName);
            ShowZhanMengInfo(mIsShowZhanMengInfo);
            if (mIsShowZhanMengInfo)
            {
                RefreshZMName(zmName);
                RefreshZMJobName(zmJobName);
            }
            if (currentSprite != null && currentSprite.CurRoleData != null)
            {
                SetTransferIcon(currentSprite.CurRoleData.SchoolID);
                SetTaiLaShiLianJunXianLevel(currentSprite.CurRoleData.TaiTanShiLianScore, currentSprite.CurRoleData.BattleWhichSide);
                // 攻守
                SetLLCZZMCamp(currentSprite.CurRoleData.BattleWhichSide == 1);
                // Side 1 is treated as the attacking camp for the camp tag; Set3V3Info and
                // SetTaiLaShiLianJunXianLevel read the same side value.
                Set3V3Info(currentSprite.CurRoleData.BattleWhichSide);
                RefreshMoWangJunTuanTag(JunTuanHotfixGameInterface.IsNeedShowMoWangJunTuanTag(currentSprite.CurRoleData.LegionID));
            }

            // A reused instance may still show the opponent fill from its last sprite; it is put
            // back to index 0 here, and UpdateBarColor recolours it later.
            if (mIsRedHPBar)
            {
                CharacterHP.SetFillImage(HPColorPath[0]);
            }
            mIsRedHPBar = false;
            mWidgetComponent.SetWidgetVisibility("CharacterHitName", false);

            mTitleIconView.SetShow(false);
            TMImage_Icon.SetVisibility(false);
            TouXianIcon.SetVisibility(false);
            // The shield argument is left at its default of 0, so a previously shielded instance
            // drops its shield display.
            SetPercent(100, percent * 100d);

            if (currentSprite != null && currentSprite.mHeadInfoProgressBarVisiblty)
                SetProgressBarVisiblty(true);
            else
                SetProgressBarVisiblty(false);

            ShowTeamFollowFightFlag(GameFramework.GameInstance.LocalData.IsFollowTeamRoleIng);

            if (MAX_SCALE < 0)
            {
                MAX_SCALE = UnifiedConfig.SpecialPara.GetFloatData("CW_MAX_SCALE");
            }

            if (MIN_SCALE < 0)
            {
                MIN_SCALE = UnifiedConfig.SpecialPara.GetFloatData("CW_MIN_SCALE");
            }

            if (MAX_DIS < 0)
            {
                MAX_DIS = UnifiedConfig.SpecialPara.GetFloatData("CW_MAX_DIS");
            }

            if (MIN_DIS < 0)
            {
                MIN_DIS = UnifiedConfig.SpecialPara.GetFloatData("CW_MIN_DIS");
            }

            // The camera icon appears only for a non-leader whose role data has TakePhotoState 1.
            ShowPhoto(currentSprite.CurRoleData != null && currentSprite.CurRoleData.TakePhotoState == 1 && currentSprite.SpriteType != GSpriteTypes.Leader);

            SetZBhead();
            UpdateJunTuanTag();
            OnInitialize?.Invoke(this);
        }

        /// <summary>
        /// Invoked at the end of Reset, after the flags are cleared and the HP fill is restored.
        /// </summary>
        public static System.Action<HudWidgetAttachment> OnReset = null;

        /// <summary>
        /// Clears per-role flags and cached bar values without releasing widgets, so the instance
        /// can be bound again by Initialize. The widget position is left unchanged even though
        /// mCurrentHeight becomes 0; the next height update rewrites it.
        /// </summary>
        public void Reset()
        {
            mCurShowName = false;
            mAllowHPBar = false;
            mIsShowZhanMengInfo = true;
            mVisiblty = true;
            mmaxLifeV = 0;
            mcurrentLifeV = 0;
            mcurrentShield = 0;
            mDefaultHeight = 205;
            mActionRootHeightOffset = 0;
            // mDefaultHeight returns to 205 while mCurrentHeight drops to 0; the two are
            // recombined only when UpdateWidgetLocalHeight or a constructor runs.
            mCurrentHeight = 0;
            mIsRedHPBar = false;

            mSuDiFlag.SetVisibility(false); //重置宿敌标识

            // Uses the engine object's boolean test, so a missing or destroyed bar skips the fill
            // reset.
            if (CharacterHP)
                CharacterHP.SetFillImage(HPColorPath[0]);
            OnReset?.Invoke(this);

        }

        /// <summary>
        /// Invoked before anything is destroyed, so handlers can still reach the component and game
        /// object.
        /// </summary>
        public static System.Action<HudWidgetAttachment> OnDestroy = null;

        /// <summary>
        /// Each reference is destroyed and then set to null, so a second Destroy call finds nothing
        /// left and does nothing.
        /// </summary>
        public void Destroy()
        {
            OnDestroy?.Invoke(this);

            if (mWidgetComponent)
            {
                mWidgetComponent.Destroy();
                mWidgetComponent = null;
            }

            if (gameObject)
            {
                gameObject.Destroy();
                gameObject = null;
            }
        }

        /// <summary>
        /// Requires a bound sprite; the root is hidden while that sprite is in ghost state.
        /// </summary>
        public bool IsShowRoot()
        {
            return !currentSprite.IsInGhostState;
        }

        public void SetDefaultHeightOffset(float defaultHeightOffset)
        {
            // The 205 base is re-added on each call, so offsets replace rather than accumulate: an
            // offset of 20 gives a default height of 225.
            mDefaultHeight = 205 + defaultHeightOffset;
            UpdateWidgetLocalHeight();
        }

        public void SetRootHeightOffset(float rootHeightOffset)
        {
            mActionRootHeightOffset = rootHeightOffset;
            UpdateWidgetLocalHeight();
        }

        /// <summary>
        /// BOSS  刷新倒计时 
        /// </summary>
        /// <param name="m_RefreshTime"></param>
        public void SetBossTitleTime(long m_RefreshTime)
        {
            // A negative time leaves the countdown text and its background untouched.
            if (m_RefreshTime >= 0 && m_TaiLaShiLianJunXian != null)
            {
                m_TaiLaShiLianJunXian.SetVisibility(true);
                string m_Time;
                string tryTime = UIHelper.FormatSecs2(m_RefreshTime, "00:00:00");
                // At exactly 0 the text is hidden and the time set to -1, so the short-time format
                // below is chosen with "00:00:00". The background image is still made visible.
                if (m_RefreshTime > 0)
                {
                    m_Time = tryTime;
                }
                else
                {
                    m_Time = "00:00:00";
                    m_TaiLaShiLianJunXian.SetVisibility(false);
                    m_RefreshTime = -1;
                }
                // Times under 60 seconds, for example 45, use WorldBoss_Text112; 60 or more, for
                // example 3600, use WorldBoss_Text113.
                if (m_RefreshTime < 60)
                {
                    m_TaiLaShiLianJunXian.text = string.Format(GameFramework.Global.GetLang("WorldBoss_Text112"), m_Time);
                }
                else
                {
                    m_TaiLaShiLianJunXian.text = string.Format(GameFramework.Global.GetLang("WorldBoss_Text113"), m_Time);
                }
                DaoJiShi.SetVisibility(true);
            }
        }


        /// <summary>
        /// Recomputes the widget height from the stored offsets plus a per-form offset; it does
        /// nothing without a bound sprite.
        /// </summary>
        public void UpdateWidgetLocalHeight()
        {
            if (currentSprite == null)
                return;

            int lifekeyOffset = 0;
            // A transform takes priority over a mount, so only one config offset is ever added.
            // Each uses Namedistance on the ground and NameFlydistance in the air. A missing
            // config row adds 0.
            if (currentSprite.BianShenID > 0)
            {
                BianShenVO vo = ConfigVO<BianShenVO>.Instance.GetData(currentSprite.BianShenID);
                if (vo != null)
                {
                    if (currentSprite.RoleAction.IsOnGround)
                        lifekeyOffset += vo.Namedistance;
                    else
                        lifekeyOffset += vo.NameFlydistance;
                }
            }
            else if (currentSprite.HorseID > 0)
            {
                RideRegisterVO rvo = ConfigVO<RideRegisterVO>.Instance.GetData(currentSprite.HorseID);
                if (rvo != null)
                {
                    if (currentSprite.RoleAction.IsOnGround)
                        lifekeyOffset += rvo.Namedistance;
                    else
                        lifekeyOffset += rvo.NameFlydistance;
                }
            }

            // For example, default 205, action offset 10 and a grounded mount with Namedistance 30
            // give 245.
            mCurrentHeight = mDefaultHeight + mActionRootHeightOffset + lifekeyOffset;
            if (mWidgetComponent)
                mWidgetComponent.localPosition = new ZalbeRia.Vector3(0, 0, mCurrentHeight);
        }

        /// <summary>
        /// 刷新角色名字
        /// </summary>
        public void RefreshName(string titleName)
        {
            // The name text is updated even while hidden, so a later ShowName(true) shows the
            // current name.
            if (mNameText != null)
            {
                mNameText.text = titleName;
            }
        }

        /// <summary>
        /// 刷新是否显示宿敌标识
        /// </summary>
        public void RefreshSuDiFlag(long roleId)
        {
            if (mSuDiFlag != null)
            {
                //宿敌标识目前仅在阵情景地图显示
                if (MapGameModeUtil.GetMapSceneUIClass() !=  MapGameMode.FogSites && FriendHotfixGameInterface.GetIsInFriendEnemyList(roleId))
                {
                    mSuDiFlag.SetVisibility(true);
                    mSuDiFlag.text = GameFramework.Global.GetLang("SuDiChou");
                }
                else
                {
                    mSuDiFlag.SetVisibility(false);
                }
            }
        }
        /// <summary>
        /// 刷新战盟名
        /// </summary>
        public void RefreshZMName(string zmName)
        {
            // Recomputes the alliance-box visibility from the name itself, independent of
            // mIsShowZhanMengInfo's earlier value.
            bool show = !string.IsNullOrEmpty(zmName);
            mIsShowZhanMengInfo = show;
            ShowZhanMengInfo(show);
            if (mZMNameText != null)
            {
                mZMNameText.text = zmName;
                // The job text and second title are re-shown on every call, which undoes the
                // hiding from a previous team-name override below.
                mZWNameText.SetVisibility(true);
                mZMTitleText2.SetVisibility(true);

                MapGameMode UIMapClassID = MapGameModeUtil.GetMapSceneUIClass();
                // In these two map modes a non-empty team name from the Battle5V5 module replaces
                // the alliance name, forces the box visible and hides the job and second title.
                // This path dereferences currentSprite and CurRoleData.
                if (UIMapClassID == MapGameMode.Preserved99 || UIMapClassID == MapGameMode.Preserved100)
                {
                    string name = HotfixGameInterface.InvokeModuleMethod("Battle5V5Module", "GetTeamNameBySide", new object[] { currentSprite.CurRoleData.BattleWhichSide, currentSprite.RoleID }) as string;
                    if (string.IsNullOrEmpty(name) == false)
                    {
                        ShowZhanMengInfo(true);
                        mZMNameText.text = name;
                        mZWNameText.SetVisibility(false);
                        mZMTitleText2.SetVisibility(false);
                    }
                }
            }
            // Colour is applied after the text so it reflects the final mIsShowZhanMengInfo value.
            UpdateZMNameColor();
        }

        /// <summary>
        /// 刷新战盟职位名
        /// </summary>
        public void RefreshZMJobName(string jobName)
        {
            if (mZWNameText != null)
                mZWNameText.text = jobName;
        }

        public void RefreshZMCampTag(bool isVisible, bool iaAttack = false)
        {
            // The sprite is only swapped while visible; iaAttack chooses between the attack and
            // defence markers.
            if (mZMCampTag != null)
            {
                mZMCampTag.SetVisibility(isVisible);
                if (isVisible)
                {
                    if (iaAttack)
                    {
                        mZMCampTag.SetSprite("/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen1/Frames/LL_GongJiBiaoZhi_png");
                    }
                    else
                    {
                        mZMCampTag.SetSprite("/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen1/Frames/LL_FangShouBiaoZhi_png");
                    }
                }
            }
        }

        /// <summary>
        /// The second image reuses the path chosen for the first, so both always show the same
        /// marker.
        /// </summary>
        public void RefreshMoWangJunTuanTag(bool isMoWang)
        {
            string path = null;
            if (mMoWangZhuangTai_Image != null)
            {
                mMoWangZhuangTai_Image.SetVisibility(isMoWang);
                if (isMoWang)
                {
                    path = isMoWang ? "/Game/UI/Atlas/0_20/ZhanQu/Frames/ZQMWSJ_jiaobiao_mowang_png" : "/Game/UI/Atlas/0_20/ZhanQu/Frames/ZQMWSJ_jiaobiao_tiaozhanzhe_png";
                    mMoWangZhuangTai_Image.SetSprite(path);
                }
            }

            if (mMoWangZhuangTai_Image_1 != null)
            {
                mMoWangZhuangTai_Image_1.SetVisibility(isMoWang);
                if (isMoWang)
                {
                    mMoWangZhuangTai_Image_1.SetSprite(path);
                }
            }
        }
        public void ShowZhanMengInfo(bool show)
        {
            if (mZMInfoBox != null)
            {
                // On map 5101 the alliance box is always hidden, whatever show asks for.
                if (currentSprite != null && currentSprite.CurRoleData != null && currentSprite.CurRoleData.MapCode == 5101)
                    show = false;
                mZMInfoBox.SetVisibility(show);
                // The legion canvas takes the alliance box's place: it appears only while the box
                // is hidden and IsHasJunTuanTag holds.
                Canvas_JunTuan2.SetVisibility(!show && IsHasJunTuanTag());
            }
        }

        public void ShowName(bool show)
        {
            // Repeating the current state is ignored, which also skips the colour refresh below.
            if (show == mCurShowName)
                return;
            mCurShowName = show;
            if (mNameText != null)
            {
                mNameText.Visibility = show ? PELLAREX.UIVisibility.HitTestInvisible : PELLAREX.UIVisibility.Hidden;
                // The colour is re-read from the sprite's state on every show or hide change.
                mNameText.SetColor(NameColor.GetRoleName(currentSprite)); // 状态
            }
        }
        //nameColor 状态颜色
        public void UpdateNameColor()
        {
            // Refreshes the HP fill as well as the name colour, since both depend on the sprite's
            // relation to the leader.
            UpdateBarColor();
            if (mNameText != null)
                mNameText.SetColor(NameColor.GetRoleName(currentSprite));
        }
        /// <summary>
        /// 更新战盟名颜色
        /// </summary>
        public void UpdateZMNameColor()
        {
            // Starts from the alliance colour. In map modes between RedName and GVGBegin (relying
            // on the enum order) during the under-city safe time, any role other than the local
            // player that shares neither alliance nor copy team gets the red-name colour. In other
            // modes the local player and alliance mates get MeAllianceColor. All five alliance
            // texts get the same colour.
            if (mZMNameText != null && mIsShowZhanMengInfo)
            {
                string nameColor = GeneralNameColorRule.AllianceColor;
                MapGameMode UIMapClassID = MapGameModeUtil.GetMapSceneUIClass();
                if (UIMapClassID >= MapGameMode.RedName && UIMapClassID <= MapGameMode.GVGBegin && UnderCityModule.IsInSafeTime)
                {
                    if (currentSprite != null && currentSprite.RoleID != GameFramework.Global.Data.roleData.RoleID 
                        && !GameData.LeaderDataHelper.IsSameZhanMeng(currentSprite.RoleID)
                        && TeamHotfixGameInterface.IsPlayerInCopyTeam(currentSprite.RoleID) == false)
                        nameColor = GeneralNameColorRule.RedNameColor;
                }
                else
                {
                    if (currentSprite != null && 
                        (currentSprite.RoleID == GameFramework.Global.Data.roleData.RoleID || GameData.LeaderDataHelper.IsSameZhanMeng(currentSprite.RoleID)))
                    {
                        nameColor = GeneralNameColorRule.MeAllianceColor;
                    }
                }
                mZMNameText.SetColor(nameColor);
                mZMTitleText1.SetColor(nameColor);
                mZMTitleText2.SetColor(nameColor);
                mZMTitleText3.SetColor(nameColor);
                mZWNameText.SetColor(nameColor);
            }
        }

        public void SetVisiblty(bool IsVisiblty)
        {
            // Repeated calls with the same value do nothing; when showing, the game object's
            // forbid-hidden flag is cleared first so the visibility change is not blocked.
            if (mWidgetComponent != null && mVisiblty != IsVisiblty)
            {
                if (IsVisiblty)
                {
                    mWidgetComponent.gameObject.SetForbidHidden(false);
                }

                mWidgetComponent.SetWidgetVisibility(null, IsVisiblty);
                mVisiblty = IsVisiblty;
            }
        }

        public void SetProgressBarVisiblty(bool IsVisiblty)
        {
            // On the YZDD map the bars are forced off; the ShuiJingHuanJing check runs after it,
            // so that mode forces them on even then.
            if (GameFramework.Global.Data.roleData.MapCode == UnifiedConfig.SpecialPara.GetIntData("YZDD_MapCode"))
            {
                IsVisiblty = false;
            }

            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ShuiJingHuanJing)
            {
                IsVisiblty = true;
            }

            mAllowHPBar = IsVisiblty;
            if (mWidgetComponent != null)
            {
                // Bars are updated when hiding, when the player's role settings are unavailable,
                // or when the HP-bar setting is on. When the setting is off, a request to show
                // leaves the bars as they were, although mAllowHPBar is still set.
                if (!(IsVisiblty && GameFramework.Global.Data.roleData != null && GameFramework.Global.Data.roleData.sysSettingData != null)
                    || GameFramework.Global.Data.roleData.sysSettingData.IsShowHPBar)
                {
                    ProgressBarShield.Visibility = IsVisiblty ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;
                    CharacterHP.Visibility = IsVisiblty ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;
                    ProgressBarLine.Visibility = IsVisiblty ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;
                    bool hasShield = false;

                    // 是否有盾
                    if (currentSprite != null && currentSprite.CurRoleData != null
                        && currentSprite.CurRoleData.ShengDunHotFixBytes != null && currentSprite.CurRoleData.ShengDunHotFixBytes.Length > 0)
                    {
                        // The sprite's shield bytes are turned into ints by the hotfix shield
                        // module; a second entry above 0 counts as having a shield, and anything
                        // shorter or null counts as none.
                        int[] arr = (int[])HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.ShieldModule", "ByteArrayToIntArray", new object[] { currentSprite.CurRoleData.ShengDunHotFixBytes });
                        if (arr != null)
                        {
                            if (arr.Length >= 2)
                            {
                                if (arr[1] > 0)
                                {
                                    hasShield = true;
                                }
                            }
                        }
                    }

                    mPnlShield.SetVisibility(IsVisiblty && hasShield);
                }

                // The fill colour is refreshed even when the visibility branch above is skipped.
                UpdateBarColor();
            }
        }

        /// <summary>
        /// Applies the same bar and shield-panel visibility as SetProgressBarVisiblty, but only
        /// while mAllowHPBar is true, and it skips the map overrides and the HP-bar setting.
        /// </summary>
        public void ForseProgressBarVisiblty(bool IsVisiblty)
        {
            if (!mAllowHPBar)
                return;
            ProgressBarShield.Visibility = IsVisiblty ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;
            CharacterHP.Visibility = IsVisiblty ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;
            ProgressBarLine.Visibility = IsVisiblty ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;

            bool hasShield = false;
            // 是否有盾
            if (currentSprite != null && currentSprite.CurRoleData != null
                && currentSprite.CurRoleData.ShengDunHotFixBytes != null && currentSprite.CurRoleData.ShengDunHotFixBytes.Length > 0)
            {
                int[] arr = (int[])HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.ShieldModule", "ByteArrayToIntArray", new object[] { currentSprite.CurRoleData.ShengDunHotFixBytes });
                if (arr != null)
                {
                    if (arr.Length >= 2)
                    {
                        if (arr[1] > 0)
                        {
                            hasShield = true;
                        }
                    }
                }
            }

            mPnlShield.SetVisibility(IsVisiblty && hasShield);
        }


        public void SetTransferIcon(int schoolupId)
        {
            if (mWidgetComponent != null)
            {
                // An empty path from the school table hides the transfer icon rather than setting
                // an empty image.
                string path = SchoolupVO.GetHeadIconName(schoolupId);
                if (string.IsNullOrEmpty(path))
                {
                    SetIsShowTransferIcon(false);
                }
                else
                {
                    SetIsShowTransferIcon(true);
                    mWidgetComponent.SetImage("TransferIcon", path);
                }
            }
        }

        public void SetIsShowTransferIcon(bool show)
        {
            if (mWidgetComponent != null)
                mWidgetComponent.SetWidgetVisibility("TransferIcon", show);
        }

        public void SetTaiLaShiLianJunXianLevel(int sorce, int BattleWhichSide)
        {
            // Outside the TaiLaShiLian map nothing changes, so text left from before stays as it
            // was.
            if (MapGameModeUtil.GetMapSceneUIClass() != MapGameMode.TaiLaShiLian) return;  //只在泰拉地图显示
            if (mWidgetComponent != null && m_TaiLaShiLianJunXian != null)
            {

                MilitaryRankVO vo = MilitaryRankVO.GetVOBySorce(sorce);
                // A score with no matching rank hides the text.
                m_TaiLaShiLianJunXian.SetVisibility(vo != null);

                if (vo != null)
                {
                    // Only side 1 counts as red; any other value, including 0, is shown in blue.
                    bool isRed = BattleWhichSide == 1;
                    string campColor = isRed ? "red" : "blue";

                    // Ranks with a positive Jie use the STR_101340 format with colour, Jie, camp
                    // name and rank name; others use the bare rich-text form, for example side 2
                    // gives "<blue>" + name + "</>".
                    if (vo.Jie > 0)
                    {
                        string campName = isRed ? GameFramework.Global.GetLang("RedCampName") : GameFramework.Global.GetLang("BlueCampName");
                        m_TaiLaShiLianJunXian.text = string.Format(GameFramework.Global.GetLang("STR_101340"), campColor, vo.Jie, campName, vo.Name);
                    }
                    else
                    {
                        m_TaiLaShiLianJunXian.text = $"<{campColor}>{vo.Name}</>";
                    }
                }
            }
        }

        public void SetLLCZZMCamp(bool isAttack)
        {
            MapGameMode UIMapClassID = MapGameModeUtil.GetMapSceneUIClass();
            // Outside the LuoLanChengZhan map the camp tag is always hidden.
            if (UIMapClassID == MapGameMode.LuoLanChengZhan)
            {
                RefreshZMCampTag(true, isAttack);
            }
            else
            {
                RefreshZMCampTag(false);
            }
        }

        public void Set3V3Info(int BattleWhichSide)
        {
            MapGameMode UIMapClassID = MapGameModeUtil.GetMapSceneUIClass();
            if (UIMapClassID == MapGameMode.BattleField3v3)
            {
                Refresh3V3Tag(true, BattleWhichSide);
            }
            else
            {
                Refresh3V3Tag(false);
            }
        }

        /// <summary>
        /// Hidden unless asked to show and the side is positive; side 1 uses Arena_Text31 and any
        /// other positive side uses Arena_Text32.
        /// </summary>
        public void Refresh3V3Tag(bool isVisible, int BattleWhichSide = 0)
        {
            if (!mRichBattleSide)
                return;
            bool show = isVisible && BattleWhichSide > 0;
            mRichBattleSide.SetVisibility(show);
            if (show)
            {
                mRichBattleSide.text = BattleWhichSide == 1 ? GameFramework.Global.GetLang("Arena_Text31") : GameFramework.Global.GetLang("Arena_Text32");
            }
        }

        // 更新人物血条
        public void SetPercent(double maxLifeV, double currentLifeV, int currentShield = 0, bool IsLeader = false)
        {
            if (!this.CharacterHP)
                return;
            // Only the leader gets this call, when its shield goes from positive to zero or below;
            // the check further down can also fire for the leader in the same call.
            if (IsLeader)
            {
                if (currentShield <= 0 && mcurrentShield > 0)
                {
                    if (mWidgetComponent)
                    {
                        mWidgetComponent.CallFunctionByName("PlayShiled"); //播放盾的动画
                    }
                }
            }
            // The bar's full length is whichever is larger, max life or life plus shield, and the
            // shield fill is stacked after the life fill. With max 1000, life 800 and shield 400:
            // full 1200, life 0.667, shield fill 1.0.
            double fullH = currentLifeV + currentShield;
            fullH = maxLifeV >= fullH ? maxLifeV : fullH;
            double lifebarPecent = currentLifeV / fullH;
            double shieldPercent = currentShield / fullH + lifebarPecent;

            // 血条分割
            double totalWidth = 104;    // 目前CharacterLine.SlotSize.X固定为104，如果修改了开始血条分割会有问题
            // Dividers mark quarters of max life. In the same example each quarter is 250,
            // full/quarter = 4.8, so line is 4, the divider width is 104/4.8 ≈ 21.67, the line
            // bar's slot width is 21.67 × 11 ≈ 238, and its value is 0.4.
            double everyLine = maxLifeV / 4;
            double linecount = fullH / everyLine;
            int line = (int)(fullH / everyLine);
            // When full is an exact multiple of a quarter (1000 of 1000 gives 4.0), line drops to
            // 3 and the value to 0.3, so one fewer divider is drawn.
            if (line == linecount)
            {
                line--;
            }

            float WidthV = (float)(totalWidth / (fullH / everyLine));
            float linePercent = 0.1f * line;
            float MulLines = 11;

            if (this.CharacterHP)
            {
                this.CharacterHP.SetValue((float)lifebarPecent);
            }
            if (this.ProgressBarShield)
            {
                this.ProgressBarShield.SetValue((float)shieldPercent);
            }
            if (this.ProgressBarLine)
            {
                this.ProgressBarLine.slotSize = new Vector2(WidthV * MulLines, this.ProgressBarLine.slotSize.y);
                this.ProgressBarLine.SetValue(linePercent);
            }

            // Fires only when the new shield is exactly 0 after a positive previous value, for any
            // sprite.
            if (currentShield == 0 && mcurrentShield > 0)
            {
                if (mWidgetComponent)
                {
                    mWidgetComponent.CallFunctionByName("Shield"); //播放盾的动画
                }
            }

            // Stored last, so the shield comparisons above always compare against the previous
            // call's values.
            mmaxLifeV = maxLifeV;
            mcurrentLifeV = currentLifeV;
            mcurrentShield = currentShield;
        }

        /// <summary>
        /// 头顶显示称号图标
        /// </summary>
        public void ShowTitleUI(bool bShow, int titleID)
        {
            if (bShow)
            {
                // A hotfix check per role can veto the title; then the icon is hidden whatever
                // titleID is.
                if (currentSprite != null && !(bool)Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameCore.HotfixHudWidgetAttachment", "CanShowTitle", new object[] { currentSprite.RoleID }))
                {
                    mTitleIconView.SetShow(false);
                    return;
                }

                // An unknown title ID leaves the icon in its current state rather than hiding it.
                TitleRegisterVO vo = ConfigVO<TitleRegisterVO>.Instance.GetData(titleID);
                if (vo != null)
                {
                    mTitleIconView.Refresh(vo);
                    mTitleIconView.SetShow(true);
                }
            }
            else
            {
                mTitleIconView.SetShow(false);
            }

        }

        /// <summary>
        /// 设置骨宿染色状态
        /// </summary>
        /// <param name="show"></param>
        public void SetIsShow_TMImage_GuiSu(bool show)
        {
            if (mWidgetComponent != null)
                mWidgetComponent.SetWidgetVisibility("_TMImage_GuiSu", show, true);
        }

        /// <summary>
        /// 设置原住民染色状态
        /// </summary>
        /// <param name="show"></param>
        public void SetIsShow_TMImage_YuanZhu(bool show)
        {
            if (mWidgetComponent != null)
                mWidgetComponent.SetWidgetVisibility("_TMImage_GuiSu_1", show, true);
        }

        /// <summary>
        /// The title icon is shown only with a positive TitleID while LegionCarryState is 0 or
        /// below, so an active escort state hides it.
        /// </summary>
        public void InitShowByRoleData(RoleData roleData)
        {
            if (roleData != null)
            {
                SetTransferIcon(roleData.SchoolID);
            }
            

            if (roleData != null && roleData.TitleID > 0 && roleData.LegionCarryState <= 0)
            {
                ShowTitleUI(true,roleData.TitleID);
            }
            else
            {
                ShowTitleUI(false, 0);
            }
        }

        public void UpdateBarColor()
        {
            //如果玩法模式重写框体颜色 直接返回
            if (GameModeBehaviour.OverrideSetLifeBarColor(this, CharacterHP, HPColorPath))
                return;

            if (currentSprite == null)
                return;

            // The local leader always gets the default fill.
            if (currentSprite.SpriteType == GSpriteTypes.Leader)
            {
                if (mWidgetComponent != null)
                {
                    CharacterHP.SetFillImage(HPColorPath[0]);
                    mIsRedHPBar = false;
                }
            }
            else
            {
                bool isInTeam = TeamHotfixGameInterface.IsPlayerInCopyTeam(currentSprite.RoleID);
                // The general opposition check is the default; the two modes below replace it with
                // a side or legion comparison.
                bool isOpposition = GameFramework.Global.IsOpposition(GameFramework.GameInstance.Game.GameScene.Leader, currentSprite, false);
                MapGameMode UIMapClassID = MapGameModeUtil.GetMapSceneUIClass();

                //阵营战玩法模式
                if (GameModeBehaviour.IsGroupBattleMap())
                {
                    // Only a positive side on the target replaces the result: opponents are then
                    // the roles on a different side from the leader.
                    if (currentSprite.CurRoleData.BattleWhichSide > 0)
                    {
                        LeaderSprite leader = GameFramework.GameInstance.Game.GameScene.Leader;
                        if (leader != null)
                        {
                            isOpposition = leader.BattleWhichSide != currentSprite.CurRoleData.BattleWhichSide;
                        }
                    }
                }
                else if (UIMapClassID == MapGameMode.ZQLuoLanChengZhanNew)   // 新军团
                {
                    LeaderSprite leader = GameFramework.GameInstance.Game.GameScene.Leader;
                    if (leader != null)
                    {
                        // In this mode opposition means belonging to a different legion from the
                        // leader.
                        isOpposition = (currentSprite.CurRoleData.LegionData.LegionID != leader.CurRoleData.LegionData.LegionID);
                    }
                }

                if (mWidgetComponent != null)
                {
                    // Opposition wins over team membership: a teammate on the other side still
                    // gets index 1; a teammate on the same side gets 2, and everyone else gets 0.
                    CharacterHP.SetFillImage(HPColorPath[isOpposition ? 1 : (isInTeam ? 2 : 0)]);
                    mIsRedHPBar = isOpposition;
                }

            }
        }

        /// <summary>
        /// 刷新头顶偷袭图标
        /// </summary>
        public void RefreshTouXianName(int TouXianID)
        {
            // An unknown ID leaves the icon as it was; hiding is done by SetTouXianVisibility.
            FightTitleVO titleVO = ConfigVO<FightTitleVO>.Instance.GetData(TouXianID);
            if (titleVO != null)
            {
                TouXianIcon.SetVisibility(true);
                mTouXianIconView.Refresh(titleVO);
            }
        }

        public void SetTouXianVisibility(bool visible)
        {
            if (TouXianIcon != null)
            {
                TouXianIcon.SetVisibility(visible);
            }
        }

        public void SetChatContent(string content)
        {
            // With ShowTime 5 the deadline is the current millisecond clock plus 5000.
            HiddenChatTime = ZalbeRia.Time.milliseconds + ShowTime * 1000;
            Chat_Bubble.Visibility = PELLAREX.UIVisibility.HitTestInvisible;
            contentText.Visibility = PELLAREX.UIVisibility.HitTestInvisible;
            contentText.text = content;
        }

        public void HiddenChatContent()
        {
            // Resetting the deadline to 0 and emptying the text leaves no stale message in the
            // bubble if it is shown again.
            HiddenChatTime = 0;
            Chat_Bubble.Visibility = PELLAREX.UIVisibility.Collapsed;
            contentText.text = "";
        }

        public void ShowTeamFollowFightFlag(bool show)
        {
            if (!CanvasPanel_GenSui)
                return;
            // A non-leader sprite never shows the follow flag; the flag follows show only for the
            // leader or when no sprite is bound.
            if (currentSprite != null && currentSprite.SpriteType != GSpriteTypes.Leader)
            {
                CanvasPanel_GenSui.SetVisibility(false);
            }
            else
                CanvasPanel_GenSui.SetVisibility(show);
        }

        public void ShowmTitleIconViewScale()
        {
            // Defaults to MAX_SCALE when the leader or either position is missing.
            float s = MAX_SCALE;
            LeaderSprite leader = GameFramework.GameInstance.Game.GameScene.Leader;
            if (leader != null && leader.RootTrans != null && currentSprite != null && currentSprite.RootTrans != null)
            {
                float dist = ZalbeRia.Vector3.Distance(leader.RootTrans.position, currentSprite.RootTrans.position);
                if (dist > MAX_DIS)
                {
                    s = MIN_SCALE;
                }
                else if (dist < MIN_DIS)
                {
                    s = MAX_SCALE;
                }
                else
                {
                    // Linear between the bounds: with MIN_DIS 10, MAX_DIS 30, MAX_SCALE 1 and
                    // MIN_SCALE 0.5, a distance of 20 gives 0.5 × (-0.5) + 1 = 0.75, so scale
                    // shrinks as distance grows.
                    s = (dist - MIN_DIS) / (MAX_DIS - MIN_DIS) * (MIN_SCALE - MAX_SCALE) + MAX_SCALE;
                }
            }
            mTitleIconView.SetScale(s);
        }

        public void ShowHeadIcon(string path,bool matchSize = true,bool isTexture = false,float scale = 0)
        {
            TMImage_Icon.SetVisibility(true);
            TMImage_Icon.SetSprite(path,matchSize,isTexture,1);
            // A scale of 0 or below leaves the icon's current scale untouched.
            if (scale > 0f)
                TMImage_Icon.scale = new ZalbeRia.Vector2(scale,scale);
        }

        public void ShowPhoto(bool ShowPhoto)
        {
            if (XiangJi != null)
            {
                XiangJi.SetVisibility(ShowPhoto);
            }
        }

        public void SetZBhead()
        {
            // With a bound sprite the ZB_Head view is built from its fashion symbol and sex, which
            // requires CurRoleData.fashion2DData; mZB_Head is used without a null check here.
            if (currentSprite != null)
            {
                mZB_Head.SetVisibility(true);
                ZB_Head zB_Head = new ZB_Head(mZB_Head, currentSprite.CurRoleData.fashion2DData.Symbol, currentSprite.CurRoleData.RoleSex);
            }
            else
            {
                mZB_Head.SetVisibility(false);
            }

            // On FogSites maps the head is hidden after it was set up above.
            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites)
            {
                SetZBheadVisible(false);
            }

        }

        public void SetZBheadVisible(bool visible)
        {
            if (mZB_Head != null)
            {
                mZB_Head.SetVisibility(visible);
            }
        }

        public void UpdateJunTuanTag()
        {
            // Both tag images are hidden when the tag does not apply; Canvas_JunTuan2 is left for
            // ShowZhanMengInfo to manage.
            if(!IsHasJunTuanTag())
            {
                mJunTuanTag.SetVisibility(false);
                mJunTuanTag2.SetVisibility(false);
            }
            else
            {
                string path = JunTuanHotfixGameInterface.GetJunTuanTagImagePath(currentSprite.CurRoleData.LegionData.LegionID);
                mJunTuanTag.SetVisibility(true);
                mJunTuanTag.SetSprite(path, false);
                mJunTuanTag2.SetVisibility(true);
                mJunTuanTag2.SetSprite(path, false);
                // The legion canvas is shown only while the alliance box is hidden, matching the
                // rule in ShowZhanMengInfo.
                Canvas_JunTuan2.SetVisibility(!mZMInfoBox.isVisibility);
            }
        }
        //  是否需要须要显示军团名字 本函数与玩法相关 在需要显示的玩法模式 覆盖GameModeBehaviour.NeedShowJunTuanTag()接口
        public bool isNeedShowJunTuanTag()
        {
            // On a war zone map the tag always applies; elsewhere it needs both the mode's
            // NeedShowJunTuanTag and a cross-server map.
            if (currentSprite.IsZhanQuMap)
                return true;   // 在战区显示

            if (GameModeBehaviour.NeedShowJunTuanTag())   // 玩法模式特殊要求显示 如泰拉开启开启跨服
                if (GameFramework.Global.IsKuaFuMap())
                    return true;

            return false;
        }

        public bool IsHasJunTuanTag()
        {
            // Besides the map rule, the sprite needs legion data.
            if (currentSprite == null)
                return false;
            else
                return isNeedShowJunTuanTag() && currentSprite.CurRoleData.LegionData != null && currentSprite.CurRoleData.LegionData.LegionID > 1;   // LegionID=1 未加入军团
        }

        public void SetLegionCarryInfo(int state, int quality, bool anim)
        {
            // A state of 0 or below hides the escort head; a positive state shows it and refreshes
            // it with quality and the animation flag.
            if (state <= 0)
            {
                mLegionCarryHead.m_root.SetVisibility(false);
            }
            else
            {
                mLegionCarryHead.m_root.SetVisibility(true);
                mLegionCarryHead.Refresh(state, quality, anim);
            }
        }
    }
}

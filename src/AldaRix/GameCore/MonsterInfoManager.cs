/*
 * Manages the floating head displays (name, owner text, life bar, selection markers, countdowns)
 * drawn above monsters, pets and similar sprites. Each shown sprite gets one MonsterInfoObj, kept
 * in mActiveHeadInfos by role ID. Objects are taken from a small pool and go back to it on
 * removal. Two shared counters limit how much is on screen: VisibleLifeBar caps life bars overall,
 * and VisibleMonsterNames caps names per monster config ID. Show, update and release calls must
 * raise and lower these counters in pairs. Update must be called every frame; it hides expired
 * displays and recycles those whose sprite is gone. Monster types listed in HotFixTagList are
 * passed to MonsterInfoHotfixInterface and skip the local logic, and a second pool handles the
 * anger tip prefab.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Data;
using PELLAREX;
using ZalbeRia;


namespace AldaRix.GameCore
{
    /// <summary>
    /// 怪物头顶信息管理类
    /// </summary>
    public class MonsterInfoManager
    {
        /// <summary>
        /// Most pooled head infos kept after removal by RemoveMonsterInfo and Update; extra ones
        /// are destroyed. Clear uses a different limit.
        /// </summary>
        public static int MonsterInfoPoolSize = 4;
        /// <summary>
        /// Upper bound on VisibleLifeBar. At this count, a new life bar is shown only for a forced
        /// type or when a priority 0 or 1 call takes one over.
        /// </summary>
        private static readonly int MaxMonsterLifeBarCount = 12;
        /// <summary>
        /// Most visible names allowed per monster config ID (ExtensionID), checked by
        /// ShowMonsterName against VisibleMonsterNames.
        /// </summary>
        private static readonly int MaxMonsterNameCount = 12;

        /// <summary>
        /// Global switches read when a widget is made visible. ShowMonsterHeadInfoExceptPet and
        /// ShowPetHeadInfo change them and also apply them to the active entries.
        /// </summary>
        public static bool IsShowMonsterHeadInfo = true;
        public static bool IsShowPetHeadInfo = true;
        /// <summary>
        /// Fill image paths indexed by UpdateMasterBarColor: index 0 when the pet's bar is not red,
        /// index 1 when it is.
        /// </summary>
        public static string[] mPetHPColorPath = { "/Game/UI/Atlas/MainUI/MainUI3/Frames/JingLingMain_Xue_png", "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhujieMian_xiaoguai2_png" };//绿色、红色 怪物小怪和灵兽的HP配色

        /// <summary>
        /// Monster type values, cast to int, whose head info calls are all sent to
        /// MonsterInfoHotfixInterface instead of this class.
        /// </summary>
        public static List<int> HotFixTagList = new List<int>();

        /// <summary>
        /// One pooled head display: the instanced prefab, cached references to its named widgets,
        /// and the timing and priority state that Update and the show methods read.
        /// </summary>
        public class MonsterInfoObj
        {
            public long roleID;
            public int monsterID;
            /// <summary>
            /// Millisecond timestamp in Time.milliseconds units; once it is reached, Update
            /// recycles the entry unless its sprite is the manual or auto target. int.MaxValue
            /// means it never expires.
            /// </summary>
            public int hideTime;
            public MonsterSprite sprite;
            public GameObject obj;
            public TMWidgetComponent widgetComponent;
            public Widget Widget_Normal, Widget_MuBei;
            public TMTextBlock nameLabel;
            //归属者名称
            public TMTextBlock belongingLabel;

            public ProgressBar lifeBar;

            public ProgressBar lifeBarJinLing;

            public TMImage circleProcessBar;
            public CanvasPanel circleProcessBarPanel;
            //自动目标
            public PrefabWidget leftAutoSelection;
            public PrefabWidget rightAutoSelection;
            // 手动目标
            public PrefabWidget leftManualSelection;
            public PrefabWidget rightManualSelection;

            /// <summary>
            /// Set to 1 on creation and release; not read in this class.
            /// </summary>
            public float lifePercentage;

            /// <summary>
            /// Mirrors the last value passed to SetIsVisibleBasicWidget. It stops UpdateMonsterLife
            /// from re-showing a bar that was hidden on purpose, and InitNameLabel uses it for the
            /// name's visibility.
            /// </summary>
            public bool basicWidgetIsVisible = true;

            /// <summary>
            /// Timestamp for hiding just the life bar; Update clears it when reached.
            /// ShowPetLifeBar keeps the bar up while the current time is before it.
            /// </summary>
            public int hideLifeBarTime      = 0;
            /// <summary>
            /// Timestamp after which Update calls SetIsVisibleBasicWidget(false) once and resets it
            /// to 0; only the LLBaoLei path in UpdateMonsterLife sets it.
            /// </summary>
            public int hideBasicWidgetTime  = 0;
            /// <summary>
            /// Display priority: lower numbers mean higher priority (0 manual selection, 1
            /// elevated, 2 default). Priority 1 doubles the hide delay to 8000 ms. ReleaseHeadInfo
            /// leaves this value alone, so a pooled entry keeps its last priority.
            /// </summary>
            public int showPriority         = 2;

            public TMImage imageTag         = null;
            public TMRichTextBlock mTMRichTextBlock_Relife = null;
            public TMImage mCityFightGuiShu = null;
            public PrefabWidget mGoldenArmy     = null;
            public TMImage mArmyGroupLeft = null;
            public TMImage mArmyGroupRight = null;
            public TMTextBlock TMText_Desc = null;
            public RichTextBlock RichText_TimeOut = null;
            public TMTextBlock TMText_MuBeiName = null;

            /// <summary>
            /// Caches which pet fill image is on the life bar, so UpdateMasterBarColor swaps it
            /// only when the red state changes.
            /// </summary>
            public bool mIsPetRedHPBar  = false;
            private static int infoCount = 0;
            /// <summary>
            /// Instantiates the head info prefab, resolves each widget by its prefab name, hides
            /// every optional part, and shows only the normal canvas. The two army group images are
            /// looked up inside the mGoldenArmy prefab widget, not the root component.
            /// </summary>
            public static MonsterInfoObj GetNew()
            {
                MonsterInfoObj obj          = new MonsterInfoObj();
                obj.obj                     = GameObject.InstantiatePrefab("/Game/Prefabs/MonsterInfoActor.MonsterInfoActor_C");
                infoCount++;
                obj.widgetComponent         = obj.obj.GetComponent<TMWidgetComponent>();
                obj.Widget_Normal           = obj.widgetComponent.FindWidgetByName("Canvas_Nornal");
                obj.Widget_MuBei            = obj.widgetComponent.FindWidgetByName("Canvas_MuBei");

                obj.nameLabel               = obj.widgetComponent.FindWidgetByName("_TMText_Name") as TMTextBlock;
                obj.imageTag                = obj.widgetComponent.FindWidgetByName("ZhuangTai") as TMImage;
                obj.mTMRichTextBlock_Relife = obj.widgetComponent.FindWidgetByName("TMRichTextBlock_Relife") as TMRichTextBlock;
                obj.mCityFightGuiShu        = obj.widgetComponent.FindWidgetByName("CityFightGuiShu") as TMImage;
                obj.lifeBar                 = obj.widgetComponent.FindWidgetByName("HP") as ProgressBar;
                obj.lifeBarJinLing          = obj.widgetComponent.FindWidgetByName("HP_JL") as ProgressBar;
                obj.belongingLabel          = obj.widgetComponent.FindWidgetByName("Belonging") as TMTextBlock;
                obj.circleProcessBar        = obj.widgetComponent.FindWidgetByName("CircleProcessBar") as TMImage;
                obj.circleProcessBarPanel   = obj.widgetComponent.FindWidgetByName("CircleProcessBarPanel") as CanvasPanel;
                //自动目标
                obj.leftAutoSelection       = obj.widgetComponent.FindWidgetByName("AutoSelection_left") as PrefabWidget;
                obj.rightAutoSelection      = obj.widgetComponent.FindWidgetByName("AutoSelection_right") as PrefabWidget;
                // 手动目标
                obj.leftManualSelection     = obj.widgetComponent.FindWidgetByName("ManualSelection_left") as PrefabWidget;
                obj.rightManualSelection    = obj.widgetComponent.FindWidgetByName("ManualSelection_right") as PrefabWidget;
                obj.mGoldenArmy             = obj.widgetComponent.FindWidgetByName("JiaoHuZhanShi") as PrefabWidget;
                obj.mArmyGroupLeft          = obj.mGoldenArmy.GetWidgetByName("ArmyGroupLeft") as TMImage;
                obj.mArmyGroupRight         = obj.mGoldenArmy.GetWidgetByName("ArmyGroupRight") as TMImage;
                obj.TMText_Desc             = obj.widgetComponent.FindWidgetByName("TMText_Desc") as TMTextBlock;
                obj.RichText_TimeOut        = obj.widgetComponent.FindWidgetByName("RichTextBlock_TimeOut") as RichTextBlock;//沐钵倒计时特效
                obj.TMText_MuBeiName        = obj.widgetComponent.FindWidgetByName("MuBeiName") as TMTextBlock;//墓碑名字

                // A new object starts with nothing shown; the show methods turn on each part and
                // count it in the shared counters.
                obj.leftAutoSelection.Visibility        = UIVisibility.Hidden;
                obj.rightAutoSelection.Visibility       = UIVisibility.Hidden;
                obj.leftManualSelection.Visibility      = UIVisibility.Hidden;
                obj.rightManualSelection.Visibility     = UIVisibility.Hidden;
                obj.lifeBar.Visibility                  = UIVisibility.Hidden;
                obj.lifeBarJinLing.Visibility           = UIVisibility.Hidden;
                obj.nameLabel.Visibility                = UIVisibility.Hidden;
                obj.imageTag.Visibility                 = UIVisibility.Hidden;
                obj.mTMRichTextBlock_Relife.Visibility  = UIVisibility.Hidden;
                obj.mCityFightGuiShu.Visibility         = UIVisibility.Hidden;
                obj.circleProcessBarPanel.Visibility    = UIVisibility.Hidden;
                obj.belongingLabel.Visibility           = UIVisibility.Hidden;

                obj.lifePercentage = 1f;
                obj.Widget_Normal.SetVisibility(true);
                obj.Widget_MuBei.SetVisibility(false);
                return obj;
            }

            /// <summary>
            /// Prepares a pooled object for reuse after ReleaseHeadInfo. It reactivates the actor
            /// and widget, restores the default red fill and white tint on the life bar, resets the
            /// pet bar fill and flag, and goes back to the normal canvas.
            /// </summary>
            public void Reset()
            {
                obj             .SetActive(true);
                widgetComponent .SetVisible(true);
                lifeBar         .SetColor("FFFFFFFF");
                lifeBar         .SetFillImage(UnifiedConfig.SpecialPara.GetStringData("RedBlood"));
                lifeBar         .SetVisibility(false);
                Widget_Normal   .SetVisibility(true);
                Widget_MuBei    .SetVisibility(false);

                lifeBarJinLing        .SetVisibility(false);
                lifeBarJinLing        .SetFillImage(mPetHPColorPath[0]);
                mIsPetRedHPBar    = false;
                TMText_Desc.SetVisibility(false);
            }
        }

        /// <summary>
        /// Active head infos keyed by sprite RoleID; a role ID has at most one entry, which
        /// ShowMonsterInfo adds and RemoveMonsterInfo, Update or Clear removes.
        /// </summary>
        public static Dictionary<long, MonsterInfoObj> mActiveHeadInfos = new Dictionary<long, MonsterInfoObj>();
        /// <summary>
        /// Recycled head infos, used as a stack from the end by GetMonsterHeadInfo.
        /// </summary>
        private static List<MonsterInfoObj> mHeadInfoPool               = new List<MonsterInfoObj>(16);
        /// <summary>
        /// Scratch list for Update and Clear. Entries can't be removed from mActiveHeadInfos while
        /// it is being enumerated, so they are gathered here first and removed afterwards.
        /// </summary>
        private static List<MonsterInfoObj> mTempRemoveList             = new List<MonsterInfoObj>(16);

        /// <summary>
        /// Count of visible name labels per monster config ID (not role ID). ShowMonsterName adds a
        /// key with 0, callers increment after showing, and ReleaseHeadInfo or RemoveAnMonsterName
        /// decrement and drop the key at 1.
        /// </summary>
        public static Dictionary<long, int> VisibleMonsterNames = new Dictionary<long, int>();
        
        /// <summary>
        /// Number of life bars counted as on screen across all entries, bounded by
        /// MaxMonsterLifeBarCount; LLCZ types count even while their bar is hidden.
        /// </summary>
        public static int VisibleLifeBar = 0;

        /// <summary>
        /// Fill image paths loaded from config on first use in UpdateMasterBarColor and reused
        /// after that.
        /// </summary>
        private static string RedBlood = "", GreenBlood = "";
        /// <summary>
        /// 显示怪物的头顶信息
        /// </summary>
        public static void ShowMonsterInfo(MonsterSprite sprite, int ShowPriority = 2)
        {
            
            // Nothing is shown for dead sprites, sprites without a 3D object, or configs with
            // negative ShowBlood; bosses and JunTuanGoddess get no head info here either.
            if (sprite == null || null == sprite.The3DGameObject 
            || sprite.VLife <= 0 || sprite.monsterVo.ShowBlood < 0) return;

            // 乾坤殿与洛神殿的 Statue 是 boss 类型的，这里处理一下
            if (sprite.IsBossType || sprite.MonsterType == MonsterTypes.JunTuanGoddess) return;

            // Types in HotFixTagList are drawn entirely by MonsterInfoHotfixInterface, so no local
            // entry is created for them.
            if (HotFixTagList.Contains((int)sprite.MonsterType))
            {
                MonsterInfoHotfixInterface.HotfixShowMonsterInfo(sprite, ShowPriority);
                return;
            }
            // During a camp attack, an LLShiXiang that GetMonsterIsCanXiuFuMonster reports for its
            // ExtensionID gets no head info.
            if (sprite.MonsterType == MonsterTypes.LLShiXiang)
            {
                if (Global.IsCampAttack() && LuoLanChengZhanGameInterface.GetMonsterIsCanXiuFuMonster(sprite.ExtensionID))
                {
                    return;
                }
            }
            // The global monster toggle is copied onto the sprite here, even for pets; the
            // visibility calls below read it back.
            sprite.IsShowHeadInfo = IsShowMonsterHeadInfo;
            MonsterInfoObj headInfo;
            // An existing entry only has its bar value refreshed; pets also get their name label
            // rebuilt and their life bar hidden.
            if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out headInfo))
            {
                ShowValue(headInfo, sprite);
                if (sprite.MonsterType == MonsterTypes.Pet)
                {
                    InitNameLabel(headInfo, sprite);
                    headInfo.lifeBar.SetVisibility(false, false, false);
                }
            } 
            else
            {
                // A new entry comes from the pool or a fresh prefab and is registered at once, so
                // the helper calls below can find it by role ID.
                MonsterInfoObj info     = GetMonsterHeadInfo();
                mActiveHeadInfos.Add(sprite.RoleID, info);
                info.roleID             = sprite.RoleID;
                info.sprite             = sprite;
                info.monsterID          = sprite.ExtensionID;
                info.basicWidgetIsVisible = true;
                // Role ID of the monster whose life bar was taken over, if any; it is passed to
                // RemoveAnMonsterName so the same monster also gives up its name.
                long roleId             = 0;
                //lifeBar
                bool isShowHP = IsShowLifeBarType(sprite);
                // At the cap, a priority 0 or 1 call takes a bar from the entry chosen by
                // RemoveAnMonsterLifeBar. The decrement here and the increment below leave the
                // count at the cap.
                if (!isShowHP && VisibleLifeBar == MaxMonsterLifeBarCount) {
                    if (ShowPriority <= 1) {
                        isShowHP         = true;
                        VisibleLifeBar--;
                        roleId           = RemoveAnMonsterLifeBar();
                    }

                }


                // LLCZ types get a bar and a count even when the type check said no;
                // ReleaseHeadInfo matches this by decrementing for them even if the bar is hidden
                // by then.
                if (isShowHP || IsForceShowTypeLLCZ(sprite.MonsterType)) {
                    VisibleLifeBar++;
                    info.lifeBar.SetVisibility(true);
                } else {
                    info.lifeBar.SetVisibility(false);
                }
                
                // ShowMonsterName may add a 0 entry to VisibleMonsterNames as a side effect. For
                // example, with 12 names already shown for this monster ID it returns false, and a
                // priority 1 call frees one slot and checks again.
                bool isShowName = ShowMonsterName(sprite, info.monsterID);
                //NameText
                if (!isShowName) {
                    // RemoveAnMonsterName lowers this monster ID's count by one whether or not it
                    // found a label to hide, so the retry after it sees one fewer.
                    if (ShowPriority <= 1) {
                        RemoveAnMonsterName(sprite.ExtensionID, roleId);
                        isShowName       = ShowMonsterName(sprite, info.monsterID);
                    }
                }

                if (isShowName || sprite.MonsterType == MonsterTypes.MoDong || IsForceShowTypeLLCZ(sprite.MonsterType) || sprite.MonsterType == MonsterTypes.Escort) {
                    // The count starts from 0 when ShowMonsterName has not added the key. The
                    // MoDong, siege and Escort paths can reach this line with isShowName false.
                    int nameCount;
                    VisibleMonsterNames.TryGetValue(info.monsterID, out nameCount);
                    VisibleMonsterNames[info.monsterID] = nameCount + 1;
                    InitNameLabel(info, sprite);
                }

                // Configs with positive ShowBlood never expire by time. Otherwise the delay
                // depends on the entry's stored priority, read before it is updated below: at time
                // 50000 with stored priority 2, hideTime becomes 54000.
                if (sprite.monsterVo.ShowBlood > 0) {
                    info.hideTime   = int.MaxValue;
                } else {
                    // Mathf.MaxInt keeps the later deadline, so a shorter delay never shortens a
                    // display already scheduled to last longer.
                    int _time         = info.showPriority == 1 ? 8000 : 4000;
                    info.hideTime   = Mathf.MaxInt(info.hideTime, Time.milliseconds + _time);
                }
                // The higher the priority, the longer the time to show.
                if (ShowPriority == 2 && info.showPriority == 1) {

                } else {
                    // Reached unless a default priority call (2) meets an entry already at
                    // priority 1; in that case the entry keeps its longer display priority.
                    info.showPriority = ShowPriority;
                }

                // For LLCZ types the basic widget is hidden now and its timer cleared;
                // UpdateMonsterLife shows it again when the conditions for the camp attack or city
                // mode are met.
                if (IsForceShowTypeLLCZ(sprite.MonsterType)) {
                    info.hideBasicWidgetTime = 0;
                    SetIsVisibleBasicWidget(sprite.RoleID, false);
                }
				// The display follows the sprite by being parented to its root transform, raised
				// by BodyHeight; UpdateYOffset repeats the offset when the height changes.
				info.obj.cachedTransform.AttachTo(sprite.RootTrans);
                info.obj.cachedTransform.localPosition = new Vector3(0, 0, sprite.BodyHeight);

                // Writes the current life ratio before the widget becomes visible, so a reused bar
                // doesn't show its old value.
                ShowValue(info, sprite);
                // The widget is visible only when the matching global toggle, the sprite's own
                // flag and the scene-wide name visibility are all on.
                if (sprite.MonsterType == MonsterTypes.Pet)
                    info.widgetComponent.SetVisible(IsShowPetHeadInfo && sprite.IsShowHeadInfo && GameInstance.Game.GameScene.IsAllNameVisible);
                else info.widgetComponent.SetVisible(IsShowMonsterHeadInfo && sprite.IsShowHeadInfo && GameInstance.Game.GameScene.IsAllNameVisible);
            }
        }

        /// <summary>
        /// 删除一个怪物的头顶信息显示
        /// </summary>
        /// <param name="sprite"></param>
        public static void RemoveMonsterInfo(MonsterSprite sprite) 
        {
            // Removal for hotfix types is left entirely to MonsterInfoHotfixInterface.
            if(sprite!=null && HotFixTagList.Contains((int)sprite.MonsterType))
            {
                MonsterInfoHotfixInterface.HotfixRemoveMonsterInfo(sprite);
                return;
            }
            MonsterInfoObj headInfo;
            // ReleaseHeadInfo runs on both paths so the visible bar and name are taken off the
            // shared counters before the object is pooled or destroyed.
            if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out headInfo)) 
			{
                mActiveHeadInfos.Remove(sprite.RoleID);
                // The pool keeps at most MonsterInfoPoolSize objects. Any extra ones are released
                // and then destroyed.
                if (mHeadInfoPool.Count >= MonsterInfoPoolSize)
                {
                    ReleaseHeadInfo(headInfo);
                    headInfo.obj.Destroy();
                    return;
                }
                ReleaseHeadInfo(headInfo);
                mHeadInfoPool.Add(headInfo);
            }
        }

        /// <summary>
        /// 刷新玩家(或NPC，怪物)显示的名称.主要是在改名时调用
        /// </summary>
        /// <param name="sprite"></param>
        public static void RefreshNameLabel(MonsterSprite sprite) 
        {
            // Only ConstellationMonster and GoldenArmyCS are handled; their name visibility
            // follows ConstellationHotfixGameInterface.WhetherShowObject. Other types are left
            // unchanged.
            if (sprite != null && HotFixTagList.Contains((int)sprite.MonsterType))
            {
                MonsterInfoHotfixInterface.HotfixRefreshNameLabel(sprite);
                return;
            }
            MonsterInfoObj headInfo;
            if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out headInfo))
            {
                if (sprite.MonsterType == MonsterTypes.ConstellationMonster || sprite.MonsterType == MonsterTypes.GoldenArmyCS)
                {
                    bool isVisible = ConstellationHotfixGameInterface.WhetherShowObject();

                    headInfo.nameLabel.SetVisibility(isVisible);
                }
            }
        }

        /// <summary>
        /// 设置对象头顶Tag是否显示
        /// </summary>
        public static void SetIsVisibleTag(MonsterSprite sprite, string tagSpriteName)
        {
            if (sprite != null && HotFixTagList.Contains((int)sprite.MonsterType))
            {
                MonsterInfoHotfixInterface.HotfixSetIsVisibleTag(sprite, tagSpriteName);
                return;
            }
            MonsterInfoObj headInfo;
            if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out headInfo))
            {
                // A null or empty sprite name hides the tag; any other value shows it with that
                // sprite.
                bool isVisible = !string.IsNullOrEmpty(tagSpriteName);
                headInfo.imageTag.SetVisibility(isVisible);

                if (isVisible)
                {
                    headInfo.imageTag.SetSprite(tagSpriteName);
                }
            }
        }

        /// <summary>
        /// 更新对象重生倒计时
        /// </summary>
        public static void UpdateRelifeTime(MonsterSprite sprite, string timeStr)
        {
            // Skips null sprites, then works by role ID so callers with only an ID can use the
            // overload below.
            if (sprite == null)
                return;

            UpdateRelifeTime(sprite.RoleID, timeStr);
        }

        /// <summary>
        /// 更新对象重生倒计时
        /// </summary>
        public static void UpdateRelifeTime(long RoleID, string timeStr)
        {
            MonsterInfoObj headInfo;
            if (mActiveHeadInfos.TryGetValue(RoleID, out headInfo))
            {
                // An empty or null string hides the countdown; otherwise the text is set as given.
                bool isVisible = !string.IsNullOrEmpty(timeStr);
                headInfo.mTMRichTextBlock_Relife.SetVisibility(isVisible);
                if (isVisible)
                {
                    headInfo.mTMRichTextBlock_Relife.text = timeStr;
                }

                // The basic widget (name, bar, markers) is hidden the first time a countdown
                // arrives while it is visible; later calls skip this because the flag is already
                // false.
                if (headInfo.basicWidgetIsVisible)
                {
                    SetIsVisibleBasicWidget(RoleID, false);
                }
            }
            
            // Called whether or not a local entry exists, so hotfix-managed displays get the same
            // update.
            MonsterInfoHotfixInterface.HotfixUpdateRelifeTime(RoleID, timeStr);
        }

        /// <summary>
        /// 更新连续夺旗战 血牙图片
        /// </summary>
        /// <param name="RoleID"></param>
        /// <param name="BelongLegionName"></param>
        public static void UpdateCityFightBelongLegionImageName(long RoleID, string BelongLegionName)
        {
            MonsterInfoObj headInfo;
            if (mActiveHeadInfos.TryGetValue(RoleID, out headInfo))
            {
                // Same pattern as the countdown: an empty legion image name hides the image,
                // anything else is set as its sprite.
                bool isVisible = !string.IsNullOrEmpty(BelongLegionName);
                headInfo.mCityFightGuiShu.SetVisibility(isVisible);
                if (isVisible)
                {
                    headInfo.mCityFightGuiShu.SetSprite(BelongLegionName);
                }
            }

            // Called whether or not a local entry exists.
            MonsterInfoHotfixInterface.HotfixUpdateCityFightBelongLegionName(RoleID, BelongLegionName);
        }

        /// <summary>
        /// 设置对应怪物UI基础组建是否显示
        /// </summary>
        /// <param name="sprite"></param>
        /// <param name="isVisible"></param>
        public static void SetIsVisibleBasicWidget(MonsterSprite sprite, bool isVisible)
        {
            SetIsVisibleBasicWidget(sprite.RoleID, isVisible);
        }

        /// <summary>
        /// Shows or hides the name, life bar and auto-target markers together and records the state
        /// in basicWidgetIsVisible. The life bar is toggled here without changing VisibleLifeBar.
        /// </summary>
        public static void SetIsVisibleBasicWidget(long spriteRoleId, bool isVisible)
        {
            MonsterInfoObj headInfo;
            if (mActiveHeadInfos.TryGetValue(spriteRoleId, out headInfo))
            {
                 headInfo.basicWidgetIsVisible   = isVisible;

                headInfo.nameLabel.SetVisibility(isVisible);
                headInfo.lifeBar.SetVisibility(isVisible);
                // 自动目标
                headInfo.leftAutoSelection.SetVisibility(isVisible);
                headInfo.rightAutoSelection.SetVisibility(isVisible);
                // 选中目标
                if (!isVisible)
                {
                    // Manual-selection markers are only ever hidden here; showing them again is
                    // left to SetSelection.
                    headInfo.leftManualSelection.SetVisibility(isVisible);
                    headInfo.rightManualSelection.SetVisibility(isVisible);
                }
            }
            // Called whether or not a local entry exists.
            MonsterInfoHotfixInterface.HotfixSetIsVisibleBasicWidget(spriteRoleId, isVisible);
        }

        /// <summary>
        /// 刷新怪物的血量
        /// </summary>
        public static void UpdateMonsterLife(MonsterSprite sprite, bool forceShow, int ShowPriority = 2)
        {
            // Same rules as ShowMonsterInfo for dead sprites and negative ShowBlood, with the
            // business UI hide switch added; none of these creates or updates an entry.
            if (sprite == null || sprite.VLife <= 0 || sprite.monsterVo.ShowBlood < 0 || BussinessOpView.HideUI)
                return;

            if (HotFixTagList.Contains((int)sprite.MonsterType))
            {
                MonsterInfoHotfixInterface.HotfixUpdateMonsterLife(sprite, forceShow, ShowPriority);
                return;
            }
            MonsterInfoObj info;
            // With no entry, a bar update only creates the display when forced; unforced updates
            // for monsters without a head info are dropped.
            if (!mActiveHeadInfos.TryGetValue(sprite.RoleID, out info))
            {
                // Creation goes through ShowMonsterInfo, which sets the counters and timers
                // itself, so nothing else is done in this branch.
                if (forceShow) ShowMonsterInfo(sprite, ShowPriority);
            }
            else if (IsForceShowTypeLLCZ(sprite.MonsterType))
            {
                // In the ZQLuoLanChengZhanNew map mode the LLCZ displays appear only for monsters
                // that ZQCityMonsterIsCanAttack allows; this overrides the hide applied at
                // creation.
                if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ZQLuoLanChengZhanNew)
                {
                    if (LuoLanChengZhanGameInterface.ZQCityMonsterIsCanAttack(sprite))
                    {
                        SetIsVisibleBasicWidget(sprite.RoleID, true);
                        ShowValue(info, sprite);
                    }
                }
                else
                {
                    // In other modes an LLShiXiang that GetMonsterIsCanXiuFuMonster reports stays
                    // hidden, and the other LLCZ types appear only while IsCampAttack is true.
                    if (sprite.MonsterType == MonsterTypes.LLShiXiang)
                    {
                        if (LuoLanChengZhanGameInterface.GetMonsterIsCanXiuFuMonster(sprite.ExtensionID))
                        {
                            return;
                        }
                    }
                    if (Global.IsCampAttack())
                    {
                        SetIsVisibleBasicWidget(sprite.RoleID, true);
                        ShowValue(info, sprite);
                    }
                }
            }
            else
            {
                // Role ID of the monster whose bar was taken over, passed later to
                // RemoveAnMonsterName so that monster also gives up its name.
                long roleId		= 0;
                bool isShow 	= info.lifeBar.isVisibility;
                // Only a forced update can turn on a hidden bar; an unforced one just refreshes
                // whatever is already visible.
                if (!isShow & forceShow)
                {
                    bool isShowType = IsShowLifeBarType(sprite);
                    // A basic widget hidden on purpose (countdown, LLBaoLei timer, LLCZ) keeps its
                    // bar hidden even when the type would allow one.
                    if(isShowType && !info.basicWidgetIsVisible)
                    {
                        isShowType  = false;
                    }
                    // Same cap handling as ShowMonsterInfo: at 12 counted bars, only a priority 0
                    // or 1 call takes a bar from another entry.
                    if (!isShowType && VisibleLifeBar == MaxMonsterLifeBarCount)
                    {
                        if (ShowPriority <= 1) {
                            isShowType       = true;
                            VisibleLifeBar--;
                            roleId           = RemoveAnMonsterLifeBar();
                        }

                    }
                    if (isShowType)
                    {
                        // Pets are not added to VisibleLifeBar here, so showing a pet bar never
                        // uses up a slot.
                        if (sprite.MonsterType != MonsterTypes.Pet) 
                        {
                            VisibleLifeBar++;
                        }
                        info.lifeBar.SetVisibility(true);
                        isShow = true;
                    }
                }

                if (isShow)
                {
                    info.widgetComponent.SetVisible(true);
                }

                // Environment types (trees, minerals, grass) use the circular bar, which is turned
                // on here the first time without counting.
                bool isBar 			= info.circleProcessBarPanel.isVisibility;
                
                if (!isBar)
                {
                    if (IsForceHideTypeEnvironment(sprite.MonsterType))
                    {
                        info.circleProcessBarPanel.SetVisibility(true);
                    }
                }

                // Time is extended only when something is showing, so a bar hidden by the cap or
                // by the basic widget flag doesn't keep the entry alive.
                if (isShow || isBar)
                {
                    ShowValue(info, sprite);
                    if (sprite.monsterVo.ShowBlood > 0)
                    {
                        info.hideTime = int.MaxValue;
                    }
                    else
                    {
                        // Uses the stored priority before this call's priority is applied: an
                        // entry already at priority 1 gets 8000 ms, any other 4000 ms.
                        int _time 			= info.showPriority == 1 ? 8000 : 4000;
                        info.hideTime 		= Mathf.MaxInt(info.hideTime, Time.milliseconds + _time);
                    }
                    // The higher the priority, the longer the time to show.
                    if (ShowPriority == 2 && info.showPriority == 1)
                    {

                    } else
                    {
                        // Skipped only when a default priority call meets an entry already at
                        // priority 1.
                        info.showPriority   = ShowPriority;
                    }
                    //这里设置箱子是否显示UI
                    if (sprite.MonsterType == MonsterTypes.LLBaoLei)
                    {
                        // LLBaoLei boxes show their name and bar for 3000 ms after each update;
                        // Update then hides the basic widget through hideBasicWidgetTime.
                        info.hideBasicWidgetTime = Time.milliseconds + 3000;
                    }
                }
                
                // If the name is hidden, the name cap is checked again; unlike ShowMonsterInfo,
                // only MoDong bypasses it here.
                bool isNameShow = info.nameLabel.isVisibility;
                if (!isNameShow)
                {
                    bool canShowName = ShowMonsterName(sprite, info.monsterID);
                    //NameText
                    if (!canShowName) {
                        if (ShowPriority <= 1) {
                            RemoveAnMonsterName(sprite.ExtensionID, roleId);
                            canShowName       = ShowMonsterName(sprite, info.monsterID);
                        }
                    }

                    // Count from 0 when ShowMonsterName did not add the key, for example for
                    // MoDong at the cap path.
                    if (canShowName || sprite.MonsterType == MonsterTypes.MoDong)
                    {
                        int nameCount;
                        VisibleMonsterNames.TryGetValue(info.monsterID, out nameCount);
                        VisibleMonsterNames[info.monsterID] = nameCount + 1;
                        InitNameLabel(info, sprite);
                    }
                }
            }
        }

        /// <summary>
        /// 刷新怪物的YOffset属性
        /// </summary>
        public static void UpdateYOffset(GSprite sprite)
        {
            MonsterInfoObj headInfo;
            if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out headInfo)) 
            {
                // Moves an existing display to the sprite's current BodyHeight; works for any
                // GSprite with an entry.
                headInfo.obj.cachedTransform.localPosition = new Vector3(0, 0, sprite.BodyHeight);
            }
            
            // Unlike most methods here, local handling runs first and the hotfix call is added
            // afterwards for monster types in the list.
            MonsterSprite monster = sprite as MonsterSprite;
            if (monster != null && HotFixTagList.Contains((int)monster.MonsterType))
            {
                MonsterInfoHotfixInterface.HotfixUpdateYOffset(sprite);
            }
        }

        /// <summary>
        /// 刷新怪物姓名颜色
        /// </summary>
        /// <param name="sprite"></param>
        public static void UpdateNameColor(MonsterSprite sprite)
        {
            if (sprite != null && HotFixTagList.Contains((int)sprite.MonsterType))
            {
                MonsterInfoHotfixInterface.HotfixUpdateNameColor(sprite);
                return;
            }
            MonsterInfoObj headInfo;
            if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out headInfo))
            {
                // The label is checked as an engine object before its colour is set from
                // NameColor.
                if (headInfo.nameLabel)
                    headInfo.nameLabel.SetColor(NameColor.GetNPCMonsterName(sprite));
            }
        }

        /// <summary>
        /// 设置怪物被选择状态
        /// 选择状态有两种：自动选择、手动选择
        /// 自动选择用来提示玩家你是设置显示哪个对象，选中的对象由程序自动选择。而手动选择是让玩家指示你选择哪个对象，只有在auto自动选择对手动选择的对象加特效是显示人物血条
        /// </summary>
        public static void SetSelection(long roleID, bool show, int ShowPriority)
        {
            // Priority 0 means the player picked the target by hand and drives the manual markers;
            // any other priority drives the auto-target markers.
            bool isManualSelection = ShowPriority == 0 ;

            MonsterInfoObj headInfo;
            // This lookup only decides whether to forward the call to MonsterInfoHotfixInterface.
            MonsterSprite sprite = ObjectsManager.FindSprite(roleID) as MonsterSprite;
            if (sprite != null && HotFixTagList.Contains((int)sprite.MonsterType))
            {
                MonsterInfoHotfixInterface.HotfixSetSelection(roleID, show, ShowPriority);
                return;
            }
            // After this line, sprite is non-null only when this call creates the entry, so the
            // sprite flag and HideSelection checks below apply only to new entries.
            sprite = null;
            // Selecting a monster without a head info creates one at the selection priority, then
            // reads it back. ShowMonsterInfo may still refuse, for example for bosses, leaving
            // headInfo null.
            if (!mActiveHeadInfos.TryGetValue(roleID, out headInfo) && show)
            {
                sprite = ObjectsManager.FindSprite(roleID) as MonsterSprite;
                ShowMonsterInfo(sprite, ShowPriority);
                mActiveHeadInfos.TryGetValue(roleID, out headInfo);
            } else
            {
                // An existing entry selected at priority 0 or 1 gets a forced life update, which
                // can take a bar or name slot from another entry.
                if( ShowPriority <= 1 && headInfo != null )
                    UpdateMonsterLife(ObjectsManager.FindSprite(roleID) as MonsterSprite, true, ShowPriority);
            }


            // Without a head info only boss sprites (which never get one) are still passed to
            // SelectedInfoManager; a deselect with no entry has sprite null here and does nothing.
            if (headInfo == null) 
            {
                if (sprite != null && sprite.IsBossType)
                    SelectedInfoManager.SetSelection(roleID, show);
                return;
            }

            // Selection state is passed on before the markers change, so SelectedInfoManager and
            // the markers stay in step.
            SelectedInfoManager.SetSelection(roleID, show);

            // Only set when the entry was created above; see the reset of sprite after the hotfix
            // check.
            if (sprite != null )
                sprite.IsShowHeadInfo = show;

            if (isManualSelection)
            {
                
                // The Focus animation plays on both markers each time a selection is shown; hiding
                // just turns both off.
                if ( show ) {
                    //in case these sprite has been hide
                    if (sprite == null || !sprite.IsHideFlagSet(MonsterHideFlags.HideSelection)) {
                        // Not reached when a sprite newly created above has the HideSelection
                        // flag.
                        headInfo.leftManualSelection.SetVisibility(true);
                        headInfo.leftManualSelection.PlayUMGAnimationByName("Focus");
                        headInfo.rightManualSelection.SetVisibility(true);
                        headInfo.rightManualSelection.PlayUMGAnimationByName("Focus");
                    }
                } else {
                    headInfo.leftManualSelection.SetVisibility(false);
                    headInfo.rightManualSelection.SetVisibility(false);
                }

            }else{
                if ( show ) {
                    //in case these sprite has been hide
                    if (sprite == null || !sprite.IsHideFlagSet(MonsterHideFlags.HideSelection)) {
                        headInfo.leftAutoSelection.SetVisibility(true);
                        headInfo.leftAutoSelection.PlayUMGAnimationByName("Focus");
                        headInfo.rightAutoSelection.SetVisibility(true);
                        headInfo.rightAutoSelection.PlayUMGAnimationByName("Focus");
                    }
                } else {
                    headInfo.leftAutoSelection.SetVisibility(false);
                    headInfo.rightAutoSelection.SetVisibility(false);
                }

            }

        }

        /// <summary>
        /// Runs once per frame. It expires entries past hideTime (but keeps the current manual and
        /// auto targets), applies the life bar and basic widget timers, and recycles entries whose
        /// sprite is gone, dead or destroyed. Removal happens after the loop.
        /// </summary>
        public static void Update()
        {
            // The loop only collects entries into mTempRemoveList, because removing from the
            // dictionary during foreach would break the enumeration.
            foreach (var pair in mActiveHeadInfos) {
                MonsterInfoObj info = pair.Value;
                // With hideTime int.MaxValue (positive ShowBlood) this is never true, so such
                // entries go only when their sprite is gone or dead.
                if (Time.milliseconds >= info.hideTime) {
                    //for manual selection
                    if ( GameInstance.Game.GameScene != null && info.sprite == GameInstance.Game.GameScene.ManualSelectedSprite)
                    {
                    	continue;
                    }
                    //for auto selection
                    if ( GameInstance.Game.GameScene != null && info.sprite == GameInstance.Game.GameScene.AutoTargetSprite)
                    {
                    	continue;
                    }
                    // An expired entry is queued once and the rest of the loop is skipped, so the
                    // sprite check below can't queue it a second time.
                    mTempRemoveList.Add(info);
                    continue;
                }

                // A life bar timer is cleared once it fires, but the bar is hidden only when the
                // sprite has a master that is not guarding; with no master the bar stays.
                if (info.hideLifeBarTime > 0 && Time.milliseconds >= info.hideLifeBarTime)
                {
                    info.hideLifeBarTime = 0;
                    // MasterSprite is read without a null check on info.sprite; entries here
                    // always come from ShowMonsterInfo, which sets sprite.
                    if (info.sprite.MasterSprite != null && !info.sprite.MasterSprite.IsGuarding)
                    {
                        info.lifeBar.SetVisibility(false);
                    }
                }

                // Fires once: the timestamp is reset to 0 before the widget is hidden, so the next
                // frame skips it.
                if (info.hideBasicWidgetTime > 0 && Time.milliseconds >= info.hideBasicWidgetTime)
                {
                    info.hideBasicWidgetTime = 0;
                    SetIsVisibleBasicWidget(info.roleID, false);
                }

                // Looked up by the dictionary key (role ID) each frame, so a sprite removed from
                // ObjectsManager without RemoveMonsterInfo is still recycled.
                GSprite sprite          = ObjectsManager.FindSprite(pair.Key);
                if (sprite == null || sprite.IsDestroyed || sprite.VLife <= 0) {
                    mTempRemoveList.Add(info);
                }
            }

            // len is the number of free pool slots at the start, for example 4 - 3 = 1: the first
            // removed entry is pooled and the rest are destroyed.
            if (mTempRemoveList.Count > 0)
            {
                int len                 = MonsterInfoPoolSize - mHeadInfoPool.Count;
                for (int i = 0; i < mTempRemoveList.Count; i++) 
                {
                    MonsterInfoObj info = mTempRemoveList[i];
                    if (info == null)
                        continue;
                    // Removal by roleID, which ShowMonsterInfo set to the same value as the key.
                    mActiveHeadInfos.Remove(info.roleID);
                    if(len <= 0)
                    {
                        // Destroyed infos are released first, so their visible bars and names
                        // are subtracted from VisibleLifeBar and VisibleMonsterNames.
                        ReleaseHeadInfo(info);
                        info.obj.Destroy();
                    }
                    else
                    {
                        ReleaseHeadInfo(info);
                        mHeadInfoPool.Add(info);
                        len--;
                    }
                }
                mTempRemoveList.Clear();
            }

            MonsterInfoHotfixInterface.HotfixUpdate();
        }

        /// <summary>
        /// Takes the last pooled entry, dropping any whose engine object has already been destroyed
        /// (obj tests false), and resets it; a new prefab is made only when the pool runs out.
        /// </summary>
        public static MonsterInfoObj GetMonsterHeadInfo()
        {
            while (mHeadInfoPool.Count > 0)
            {
                MonsterInfoObj info         = mHeadInfoPool[mHeadInfoPool.Count - 1];
                mHeadInfoPool.RemoveAt(mHeadInfoPool.Count - 1);

                if (info.obj)
                {
                    info.Reset();
                    return info;
                }
            }
            return MonsterInfoObj.GetNew();
        }

        /// <summary>
        /// Fills the name and owner labels and chooses text and bar colours by monster type.
        /// Callers increment VisibleMonsterNames before calling, because the name is made visible
        /// here (unless the basic widget is hidden).
        /// </summary>
        public static void InitNameLabel(MonsterInfoObj headInfo, MonsterSprite sprite)
        {
            //Name
            headInfo.nameLabel.SetVisibility(headInfo.basicWidgetIsVisible);
            // The server name is passed through the multi-language formatter before display.
            headInfo.nameLabel.text     = MultiLangModule.FormatServerInfoMsg(sprite.VSName);
            // An owner name in MData shows the belonging label; its colour depends on whether the
            // owner is the local player.
            if (!string.IsNullOrEmpty(sprite.MData.RoleName))
            {
                headInfo.belongingLabel.SetVisibility(true);
                headInfo.belongingLabel.text        = sprite.MData.RoleName;
                headInfo.belongingLabel.SetColor(sprite.MData.MasterRoleID == Global.Data.roleData.RoleID ? "00FF00" : "DDBB71");
                if (sprite.MonsterType == MonsterTypes.Pet)
                {
                    // Pet owner text is "name;owner". With exactly two parts, the pet name gets a
                    // level suffix in brackets and the owner goes in angle brackets; other shapes
                    // keep the plain text set above.
                    string[] petMsg             = sprite.MData.RoleName.Split(';');
                    Debug.Log("MonsterInfoManager InitNameLabel " + sprite.MData.RoleName);
                    if(petMsg.Length == 2)
                    {
                        headInfo.nameLabel.SetColor("FFFFFF");
                        headInfo.nameLabel.text         = MultiLangModule.FormatServerInfoMsg(petMsg[0]) + "[" + PetInterface.GetPetLevelText(sprite.MData.Level, 0) + "]";
                        headInfo.belongingLabel.text    = "<" + MultiLangModule.FormatServerInfoMsg(petMsg[1]) + ">";
                        headInfo.belongingLabel.SetColor("BDC9FF");
                    }

                    // In the FogSites map mode the owner text is cleared, but the belonging label
                    // stays visible.
                    if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites)
                    {
                        //迷雾地域隐藏玩家名字
                        headInfo.belongingLabel.text   = "";
                    }
                }
            }
            // Pets and DSPetMonster take their bar colour from the master's relation to the player
            // and their name colour from NameColor.
            if (sprite.MonsterType == MonsterTypes.DSPetMonster || sprite.MonsterType == MonsterTypes.Pet)
            {
                UpdateMasterBarColor(sprite);
                headInfo.nameLabel.SetColor(NameColor.GetNPCMonsterName(sprite));
            }else if (sprite.MonsterType == MonsterTypes.Pet)
            { 
                headInfo.nameLabel.SetColor("FFFFFF");
            }
            else if (sprite.MonsterType == MonsterTypes.Escort)
            {
                // Escort names use a localized format with the owner name; the blue or red colour
                // and fill depend on whether the escort's legion matches the player's, as in
                // RefreshEscortNameColor.
                if(!string.IsNullOrEmpty(sprite.MData.RoleName)) headInfo.nameLabel.text = string.Format(Global.GetLang("Escort_10"), sprite.MData.RoleName);
                // isBlue compares legion IDs directly, so two legion IDs of 0 also count as
                // matching.
                bool isBlue = sprite.MData.LegionID == Global.Data.roleData.LegionID;
                headInfo.nameLabel.SetColor(isBlue ? "6BC587FF" : "DB3B3BFF");
                headInfo.lifeBar  .SetColor("FFFFFFFF");
                headInfo.lifeBar  .SetFillImage(!isBlue ? UnifiedConfig.SpecialPara.GetStringData("RedBlood") : UnifiedConfig.SpecialPara.GetStringData("GreenBlood"));
                headInfo.belongingLabel.text    = "[" + EscortInterface.GetLegionName(sprite.MData.LegionID) + "]";
                headInfo.belongingLabel.SetColor(isBlue ? "6BC587FF" : "DB3B3BFF");
            }else
            if (!string.IsNullOrEmpty(sprite.MData.SummonAscription) && sprite.MonsterType == MonsterTypes.MoDong)
            {
                headInfo.nameLabel.SetColor("DDBB71");
                headInfo.lifeBar  .SetColor("DDBB71");
            }else
            {
                // ShowBlood 3 marks an allied monster: config alliance name colour and green fill.
                if (sprite.monsterVo != null && sprite.monsterVo.ShowBlood == 3)
                {
                    headInfo.nameLabel.SetColor(UnifiedConfig.SpecialPara.GetStringData("AllianceNameColor"));
                    headInfo.lifeBar  .SetFillImage(UnifiedConfig.SpecialPara.GetStringData("GreenBlood"));
                } else if (sprite.monsterVo != null && IsForceShowTypeLLCZ(sprite.MonsterType))
                {
                    // LLCZ structures show a red fill during a camp attack and green otherwise.
                    headInfo.nameLabel.SetColor(NameColor.GetNPCMonsterName(sprite));
                    headInfo.lifeBar.SetColor("FFFFFFFF");
                    headInfo.lifeBar.SetFillImage(Global.IsCampAttack() ? UnifiedConfig.SpecialPara.GetStringData("RedBlood") : UnifiedConfig.SpecialPara.GetStringData("GreenBlood"));
                } else if (sprite.MonsterType == MonsterTypes.MachineMonster && sprite.MData.MasterRoleID > 0)
                {                
                    // Machine monsters with a master are coloured like pets, by the master's
                    // relation to the player.
                    UpdateMasterBarColor(sprite);
                    headInfo.nameLabel.SetColor(NameColor.GetNPCMonsterName(sprite));
                }
                else{
                    headInfo.nameLabel.SetColor(NameColor.GetNPCMonsterName(sprite));
                    headInfo.lifeBar  .SetColor(NameColor.GetNPCMonsterName(sprite));
                }

                // For monsters in this last group that carry an under-city score, the description
                // shows the score; the text is hidden again in Reset and ReleaseHeadInfo.
                int underCityScore = DXCPointConfigVO.GetUnderCityMonster(sprite.monsterVo.ID);
                if (underCityScore > 0)
                {
                    headInfo.TMText_Desc.SetVisibility(true);
                    headInfo.TMText_Desc.text = string.Format(Global.GetLang("UnderCityScore"), Global.ToString_Region(underCityScore));
                }
            }
        }

        /// <summary>
        /// Returns an entry to a blank state and takes its bar and name off the shared counters. It
        /// must run before pooling or destroying, or the counters stay too high and new bars and
        /// names get refused.
        /// </summary>
        public static void ReleaseHeadInfo(MonsterInfoObj headInfo)
        {
            // The monster config is looked up by monsterID because the sprite may be gone; it
            // decides whether the LLCZ counting rules apply.
            MonsterVO vo = FlatBufferVO<MonsterVO>.Instance.GetData(headInfo.monsterID);
            // A visible bar is always counted; hiding it here keeps later checks on isVisibility
            // from counting it twice.
            if (headInfo.lifeBar.isVisibility)
            {
                headInfo.lifeBar.Visibility  = UIVisibility.Hidden;
                VisibleLifeBar--;
            }
            else if (vo != null && IsForceShowTypeLLCZ((MonsterTypes)vo.MonsterType))
            {
                // LLCZ entries were counted when shown even if SetIsVisibleBasicWidget hid the bar
                // later, so they are decremented here anyway.
                VisibleLifeBar--;
            }

            headInfo.circleProcessBarPanel.Visibility       = UIVisibility.Hidden;

            // Same count and drop rule as RemoveAnMonsterName: a count of 1 or less removes the
            // key, a higher count is lowered by one.
            if (headInfo.nameLabel.isVisibility)
            {
                headInfo.nameLabel.Visibility           = UIVisibility.Hidden;

                if (VisibleMonsterNames.ContainsKey(headInfo.monsterID))
                {
                    int names = VisibleMonsterNames[headInfo.monsterID];
                    if (names > 1)
                        VisibleMonsterNames[headInfo.monsterID] = names - 1;
                    else
                        VisibleMonsterNames.Remove(headInfo.monsterID);
                }
            }
            else if (vo != null && IsForceShowTypeLLCZ((MonsterTypes)vo.MonsterType))
            {
                // LLCZ names were counted at creation even if hidden since, so their count is
                // lowered as well.
                if (VisibleMonsterNames.ContainsKey(headInfo.monsterID))
                {
                    int names = VisibleMonsterNames[headInfo.monsterID];
                    if (names > 1)
                        VisibleMonsterNames[headInfo.monsterID] = names - 1;
                    else
                        VisibleMonsterNames.Remove(headInfo.monsterID);
                }
            }

            headInfo.belongingLabel.Visibility      = UIVisibility.Hidden;

            headInfo.leftAutoSelection.Visibility   = UIVisibility.Hidden;
            headInfo.rightAutoSelection.Visibility  = UIVisibility.Hidden;
            headInfo.leftManualSelection.Visibility = UIVisibility.Hidden;
            headInfo.rightManualSelection.Visibility= UIVisibility.Hidden;

            // Bar values are reset to full so a reused object doesn't show the last monster's
            // health.
            headInfo.lifePercentage 	= 1;
            headInfo.lifeBar            .value                  = 1;
            headInfo.lifeBarJinLing     .value                  = 1;
            headInfo.lifeBar            .Visibility             = UIVisibility.Hidden;          
            headInfo.lifeBarJinLing     .Visibility             = UIVisibility.Hidden;

            headInfo.TMText_Desc        .SetVisibility(false);

            headInfo.leftAutoSelection  .Visibility             = UIVisibility.Hidden;
            headInfo.rightAutoSelection .Visibility             = UIVisibility.Hidden;
            headInfo.leftManualSelection .Visibility            = UIVisibility.Hidden;
            headInfo.rightManualSelection.Visibility            = UIVisibility.Hidden;

            headInfo.imageTag           .Visibility             = UIVisibility.Hidden;
            headInfo.mTMRichTextBlock_Relife.Visibility         = UIVisibility.Hidden;
            headInfo.mCityFightGuiShu.Visibility                = UIVisibility.Hidden;
			headInfo.mGoldenArmy.Visibility                     = UIVisibility.Hidden;
            // Timers are zeroed so Update doesn't act on a pooled entry's old deadlines once it is
            // reused.
            headInfo.basicWidgetIsVisible                       = true;
            headInfo.hideBasicWidgetTime                        = 0;
            headInfo.hideLifeBarTime                            = 0;
            headInfo.hideTime                                   = 0;
            headInfo.Widget_Normal      .SetVisibility(true);
            headInfo.Widget_MuBei       .SetVisibility(false);
            // Detaching from the old sprite's transform keeps a pooled object from following that
            // sprite; ShowMonsterInfo attaches it again.
            headInfo.obj.cachedTransform?.Detach();
        }
  
        /// <summary>
        /// 是否显示生命条
        /// </summary>
        public static bool IsShowLifeBarType(MonsterSprite sprite)
        {
            // Decides whether a new bar may be counted. CaiJiByTime, pets, ShowBlood 2 and
            // environment types never get one. MoDong gets one only if its config has at least two
            // Flags, whatever the cap.
            if (sprite.MonsterType == MonsterTypes.CaiJiByTime)
                return false;
            if (sprite.MonsterType == MonsterTypes.Pet)
                return false;
            if (sprite.monsterVo != null  && sprite.monsterVo.ShowBlood == 2)
                return false;
            if (sprite.MonsterType == MonsterTypes.MoDong)
            {
                return sprite.monsterVo != null && sprite.monsterVo.Flags != null && sprite.monsterVo.Flags.Length >= 2;
            }
            if (IsForceHideTypeEnvironment(sprite.MonsterType))
                return false;
            
            // Below the cap, or for any sprite with a master, the answer is yes; at the cap the
            // per-type rule in MonsterTypeBehaviour decides.
            if ( VisibleLifeBar < MaxMonsterLifeBarCount || sprite.MData.MasterRoleID > 0 )
                return true;
            
            bool isForce =  MonsterTypeBehaviour.IsForceShowLifeBar((int)sprite.MonsterType);
            return isForce ;
        }

        /// <summary>
        /// 更新血量
        /// </summary>
        public static void ShowValue(MonsterInfoObj headInfo, MonsterSprite sprite)
        {
            // The life ratio of VLife to VLifeMax goes to both bars; the pet bar is updated even
            // while hidden, so it's correct when shown.
            float life = (float)(sprite.VLife / sprite.VLifeMax);
            // Environment types have no normal bar; the ratio drives the Alpha material property
            // of the circular bar.
            if (IsForceHideTypeEnvironment(sprite.MonsterType))
            {
                headInfo.circleProcessBar.SetMaterialProperty("Alpha", life);
            }else
            {
                headInfo.lifeBar  .value            = life;
                headInfo.lifeBarJinLing.value       = life;
            }
        }

        /// <summary>
        /// 是否显示怪物名称
        /// </summary>
        /// <returns></returns>
        public static bool ShowMonsterName(MonsterSprite sprite, int monsterID)
        {
            // Checks whether one more name for this monster ID fits under the cap. It doesn't
            // increment the count; callers add one after showing the label.
            if (BussinessOpView.HideUI)
                return false;
            int _num;
            // A count of 12 or more refuses the name; for example, 11 visible names allow a
            // twelfth.
            if (VisibleMonsterNames.TryGetValue(monsterID, out _num))
            {
                if (_num >= MaxMonsterNameCount)
                {
                    return false;
                }
            }
            else
            {
                // A missing key is created at 0 even if the environment check below then refuses,
                // so callers can rely on the key existing afterwards.
                VisibleMonsterNames.Add(monsterID, 0);
            }

            // Tree, mineral and grass types never get a name label.
            if (IsForceHideTypeEnvironment(sprite.MonsterType))
                return false;

            return true;
        }

        //强制不显示姓名条的怪物类型
        public static bool IsForceHideTypeEnvironment(MonsterTypes type)
        {
            // Types shown only with the circular progress bar, with no name and no normal life
            // bar.
            return type == MonsterTypes.Tree
            || type == MonsterTypes.Mineral
            || type == MonsterTypes.TaiLaShiLianMineral
            || type == MonsterTypes.Grass;
        }

        //强制显示姓名条和别称的类型
        public static bool IsForceShowTypeLLCZ(MonsterTypes type)
        {
            // LLBaoLei, LLShuiJing, LLLongTa and LLShiXiang: their bar and name are always counted
            // when shown, even while the basic widget hides them.
            return type == MonsterTypes.LLBaoLei
            || type == MonsterTypes.LLShuiJing
            || type == MonsterTypes.LLLongTa
            || type == MonsterTypes.LLShiXiang;
        }

        /// <summary>
        /// 移除一个怪物的生命条显示,返回被移除怪物的ID（优先级高于后来者）
        /// </summary>
        public static long RemoveAnMonsterLifeBar()
        {
            // Picks a visible bar to take over. The choice is the largest hideTime times
            // showPriority; ties go to the later entry in enumeration order.
            MonsterInfoObj inf = null;
            long time = 0;
            foreach (var info in mActiveHeadInfos)
            {
                if (info.Value.lifeBar.isVisibility)
                {
                    // Example: hideTime 12000 at priority 2 gives 24000 and beats hideTime 15000
                    // at priority 1 (15000), so the lower-priority entry loses its bar first.
                    long temp = info.Value.hideTime * info.Value.showPriority;
                    if (temp >= time)
                    {
                        time = temp;
                        inf = info.Value;
                    }
                }
            }
            // Only the bar is hidden; VisibleLifeBar is adjusted by the caller, which decrements
            // before counting its own new bar.
            if (inf != null)
            {
                inf.lifeBar.SetVisibility(false);
                return inf.roleID;
            }

            // 0 means no visible bar was found; RemoveAnMonsterName then searches by monster ID.
            return 0;
        }

        /// <summary>
        /// 移除一个怪物姓名
        /// </summary>
        public static void RemoveAnMonsterName(int monsterID, long roleId)
        {
            // Frees one name slot for monsterID. It prefers the monster whose bar was just taken
            // over (roleId), if its name is visible, and otherwise hides the first visible name
            // with the same monster ID.
            if (roleId > 0)
            {
                MonsterInfoObj infObj = null;
                if (mActiveHeadInfos.TryGetValue(roleId, out infObj))
                {
                    if (infObj.nameLabel.isVisibility)
                    {
                        infObj.nameLabel.SetVisibility(false);
                    }
                    else
                    {
                        // The given entry has no visible name, so 0 falls through to the search by
                        // monster ID.
                        roleId = 0;
                    }
                }
            }
            // Also reached when roleId was given but has no active entry. Only the first matching
            // visible label is hidden.
            if(roleId <= 0)
            {
                MonsterInfoObj inf = null;
                foreach (var info in mActiveHeadInfos)
                {
                    inf = info.Value;
                    if (!(inf.monsterID == monsterID))
                    {
                        continue;
                    }
                    else if (inf.nameLabel.isVisibility)
                    {
                        inf.nameLabel.SetVisibility(false);
                        break;
                    }
                }
            }

            // The count for monsterID drops by one whether or not a label was actually hidden
            // above.
            if (VisibleMonsterNames.ContainsKey(monsterID))
            {
                int names = VisibleMonsterNames[monsterID];
                if (names > 1)
                    VisibleMonsterNames[monsterID] = names - 1;
                else
                    VisibleMonsterNames.Remove( monsterID );
            }
            
        }

        /// <summary>
        /// 显示或隐藏其他角色的头顶信息（不包含宠物）
        /// </summary>
        /// <param name="show"></param>
        public static void ShowMonsterHeadInfoExceptPet(bool show)
        {
            // While the business UI hide is on, the call is ignored and the stored toggle stays as
            // it was.
            if (BussinessOpView.HideUI)
                return;
            // Stored so entries shown later, through ShowMonsterInfo, follow the same setting.
            IsShowMonsterHeadInfo = show;

            foreach (var info in mActiveHeadInfos)
            {
                if (info.Value.sprite.MonsterType == MonsterTypes.Pet)
                    continue;
                info.Value.sprite.IsShowHeadInfo = show;
                // Scene-wide name visibility still applies; turning the toggle on doesn't override
                // it.
                info.Value.widgetComponent.SetVisible(show && GameInstance.Game.GameScene.IsAllNameVisible);
            }
            
            MonsterInfoHotfixInterface.HotfixShowMonsterHeadInfoExceptPet(show);
        }

        //设置宠物头顶信息是否显示
        public static void ShowPetHeadInfo(bool show)
        {
            if (BussinessOpView.HideUI)
                return;
            // Pet counterpart of ShowMonsterHeadInfoExceptPet; applies only to pet entries and is
            // also ignored under the business UI hide.
            IsShowPetHeadInfo = show;
            foreach (var info in mActiveHeadInfos)
            {
                if (info.Value.sprite.MonsterType == MonsterTypes.Pet)
                {
                    info.Value.sprite.IsShowHeadInfo = show;
                    info.Value.widgetComponent.SetVisible(show && GameInstance.Game.GameScene.IsAllNameVisible);
                }
            }

            MonsterInfoHotfixInterface.HotfixShowPetHeadInfo(show);
        }

        /// <summary>
        /// 清空怪物的所有头顶信息
        /// </summary>
        public static void Clear()
        {
            // Moves every active entry to the scratch list, then empties the dictionary before
            // releasing any of them.
            foreach (var info in mActiveHeadInfos)
            {
                mTempRemoveList.Add(info.Value);
            }
            // The counters are zeroed at the end instead of relying on ReleaseHeadInfo, because
            // destroyed entries below are not released.
            mActiveHeadInfos.Clear();

            if (mTempRemoveList.Count > 0)
            {
                for (int i = 0; i < mTempRemoveList.Count; i++)
                {
                    MonsterInfoObj info = mTempRemoveList[i];
                    // Entries whose engine object is already gone are neither pooled nor
                    // destroyed, just dropped.
                    if (info == null || !info.obj)
                        continue;
                    // Clear fills the pool up to QualityManager.MaxVisibleMonster + 20 instead of
                    // MonsterInfoPoolSize, so after a clear the pool can be larger than the normal
                    // removal paths would keep.
                    if (mHeadInfoPool.Count < QualityManager.MaxVisibleMonster + 20)
                    {
                        ReleaseHeadInfo(info);
                        mHeadInfoPool.Add(info);
                    }
                    else
                    {
                        info.obj.Destroy();
                    }
                }
                mTempRemoveList.Clear();
            }
            // Reset after the loop because all entries are gone; this also clears counts added by
            // entries that were destroyed without release.
            VisibleLifeBar = 0;
            VisibleMonsterNames.Clear();

            MonsterInfoHotfixInterface.HotfixClear();
        }

        /// <summary>
        /// 显示单个的的头顶信息
        /// </summary>
        public static void ShowSomeoneHeadInfo(long MonsterID, bool show)
        {
            MonsterSprite sprite = ObjectsManager.FindSprite(MonsterID) as MonsterSprite;
            if (sprite == null) return;
            // A sprite with the HideSelection flag can be hidden but not shown through this
            // method.
            if (sprite != null && show && sprite.IsHideFlagSet(MonsterHideFlags.HideSelection)) return;

            if (HotFixTagList.Contains((int)sprite.MonsterType))
            {
                MonsterInfoHotfixInterface.HotfixShowSomeoneHeadInfo(MonsterID, show);
            }else if (mActiveHeadInfos.ContainsKey(MonsterID))
            {
                if (sprite != null)
                    sprite.IsShowHeadInfo = show;
                // Only toggles the whole widget; the bar and name counters are unchanged.
                mActiveHeadInfos[MonsterID].widgetComponent.SetVisible(show && GameInstance.Game.GameScene.IsAllNameVisible);
            }
        }

        /// <summary>
        /// 交互战士设置界面血量、剩余生命值、阵营
        /// </summary>
        /// <param name="vMonsterID">怪物唯一ID</param>
        /// <param name="vRemaingLife">怪物剩余生命值</param>
        /// <param name="vArmyGroupLeftId">战士阵营图标ID</param>
        /// <param name="vArmyGroupRightId">战士阵营图标ID</param>
        public static void SetGoldenArmyUIData(long vMonsterID, float vRemaingLife, int vArmyGroupLeftId, int vArmyGroupRightId)
        {
            if (BussinessOpView.HideUI)
                return;
            
            MonsterSprite _sprite = ObjectsManager.FindSprite(vMonsterID) as MonsterSprite;
            // Applies only to GoldenArmyCS monsters whose role ID is listed in
            // JoystickModule.GoldenArmyMonsterIds and that have an entry.
            if (_sprite != null && _sprite.MonsterType == MonsterTypes.GoldenArmyCS && JoystickModule.GoldenArmyMonsterIds.Contains(vMonsterID))
            {
                if (mActiveHeadInfos.ContainsKey(vMonsterID))
                {
                    // The panel and bar are hidden first, so a non-positive remaining life leaves
                    // both hidden.
                    mActiveHeadInfos[vMonsterID].mGoldenArmy.SetVisibility(false);
                    mActiveHeadInfos[vMonsterID].lifeBar.SetVisibility(false);
                    //怪物血量
                    if (vRemaingLife > 0)
                    {
                        if (mActiveHeadInfos[vMonsterID].lifeBar != null)
                        {
                            mActiveHeadInfos[vMonsterID].lifeBar.value = vRemaingLife;
                            mActiveHeadInfos[vMonsterID].lifeBar.SetVisibility(true);
                        }

                        //怪物头顶与阵营相关信息
                        if (mActiveHeadInfos[vMonsterID].mGoldenArmy != null)
                        {
                            // -1 on both sides hides the army panel. A side ID of 0 leaves that
                            // side's image as it was, and an empty image path also leaves it
                            // unchanged.
                            if (vArmyGroupLeftId == -1 && vArmyGroupRightId == -1)
                                mActiveHeadInfos[vMonsterID].mGoldenArmy.SetVisibility(false);
                            else
                            {
                                mActiveHeadInfos[vMonsterID].mGoldenArmy.SetVisibility(true);

                                if(vArmyGroupLeftId != 0)
                                {
                                     string leftpath = JunTuanHotfixGameInterface.GetJunTuanTagImagePath(vArmyGroupLeftId);
                                     if (!string.IsNullOrEmpty(leftpath))
                                     {
                                     mActiveHeadInfos[vMonsterID].mArmyGroupLeft.SetSprite(leftpath);
                                     }
                                }
                                if(vArmyGroupRightId != 0)
                                {
                                     string rightpath = JunTuanHotfixGameInterface.GetJunTuanTagImagePath(vArmyGroupRightId);
                                      if (!string.IsNullOrEmpty(rightpath))
                                     {
                                         mActiveHeadInfos[vMonsterID].mArmyGroupRight.SetSprite(rightpath);
                                    }
                                 }
                            }
                        }
                    }
                    else
                    {
                        mActiveHeadInfos[vMonsterID].mGoldenArmy.SetVisibility(false);
                        mActiveHeadInfos[vMonsterID].lifeBar.SetVisibility(false);
                    }
                }
            }

            // Called in every case except the business UI hide, including when the local checks
            // fail.
            MonsterInfoHotfixInterface.HotfixSetGoldenArmyUIData(vMonsterID, vRemaingLife, vArmyGroupLeftId, vArmyGroupRightId);
        }

        /// <summary>
        /// 更新死士与主人的HP条颜色,血条颜色图片
        /// </summary>
        public static void UpdateMasterBarColor(MonsterSprite sprite) {
            // masterId stays 0 when the sprite or its data is missing; no sprite is then expected
            // for ID 0, so isRed stays false and the bar goes green.
            long masterId = 0;
            if (sprite != null && sprite.MData != null)
            {
                masterId = sprite.MData.MasterRoleID;
            }

            if (HotFixTagList.Contains((int)sprite.MonsterType))
            {
                MonsterInfoHotfixInterface.HotfixUpdateMasterBarColor(sprite);
                return;
            }
            bool isRed = false;
            // isRed is decided from the master sprite; a master not loaded on this client leaves
            // it false.
            RoleSpriteBase master = ObjectsManager.FindSprite(masterId) as RoleSpriteBase;
            if( master != null ){
		        // For another player as master the bar turns red on PK points, enemy list,
		        // IsDiRen, or otherwise by side or opposition. For any other master sprite type
		        // only opposition is checked.
		        if (master.SpriteType == GSpriteTypes.Other)
		        {
		            if( master.CurRoleData.PKPoint > 0 )
		            {
		                isRed = true;
		            }
		            Dictionary<long, FriendData> dictionary = FriendHotfixGameInterface.GetFriendDataByFriendType(FriendType.FRT_ENEMY);
                    if (dictionary != null && dictionary.ContainsKey(master.RoleID))
		            {
		                isRed = true;
		            }
		            if (master.IsDiRen)
		            {
		                isRed = true;
		            }
		            //大闪超级怪物是PK模式
		            if (!isRed)
		            {
                        // A DSPetMonster in the LuoLanChengZhan map mode compares battle sides
                        // instead of the general opposition check.
                        if (sprite.MonsterType == MonsterTypes.DSPetMonster && MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.LuoLanChengZhan)
		                {
		                    isRed = master.BattleWhichSide != Global.Data.roleData.BattleWhichSide;
		                }
		                else
		                {
                            isRed = Global.IsOpposition(GameInstance.Game.GameScene.Leader,master);
		                }
		            }
		        }else{
		            // isRed is still false at this point, so this amounts to a plain opposition
		            // check.
		            if( !isRed ){
                        isRed = Global.IsOpposition(GameInstance.Game.GameScene.Leader, master);
		            }
		        }
            }	
			
			
            MonsterInfoObj inf;

            // Colours are written only to an existing entry; without one the computed isRed is
            // discarded.
            if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out inf))
            {
                if (inf.sprite.MonsterType == MonsterTypes.Pet)
                {
                    // Pets ignore isRed above. Their bar turns red only when the owner is not the
                    // local player and is opposed to the scene leader.
                    bool isPetRedHPBar = inf.sprite.MData.MasterRoleID != Global.Data.roleData.RoleID && Global.IsOpposition( GameInstance.Game.GameScene.Leader, ObjectsManager.FindSprite(inf.sprite.MData.MasterRoleID));
                    // The fill image is changed only when the red state changes, using the flag
                    // cached on the entry.
                    if (isPetRedHPBar != inf.mIsPetRedHPBar)
                    {
                        inf.lifeBar.SetFillImage(mPetHPColorPath[isPetRedHPBar ? 1 : 0]);
                        inf.mIsPetRedHPBar = isPetRedHPBar;
                    }
                }
                else
                {
                    if (sprite.MonsterType == MonsterTypes.Escort) 
                    {                        
                        // Escorts ignore the master result: a legion different from the player's
                        // makes the bar red.
                        isRed = sprite.MData.LegionID != Global.Data.roleData.LegionID;
                    }

                    // Config paths are loaded once and kept in static fields; they are loaded
                    // again only while the stored string is empty.
                    if (string.IsNullOrEmpty(RedBlood))   RedBlood   = UnifiedConfig.SpecialPara.GetStringData("RedBlood");
                    if (string.IsNullOrEmpty(GreenBlood)) GreenBlood = UnifiedConfig.SpecialPara.GetStringData("GreenBlood");
                    
                    if (inf != null && inf.widgetComponent != null)
                    {
                        inf.lifeBar.SetColor("FFFFFFFF");
                        inf.lifeBar.SetFillImage(isRed ? RedBlood : GreenBlood);
                    }
                }
            }
		}

        /// <summary>
        /// 墓碑相关UI
        /// </summary>
        public static void ShowMuBeiWidget(MonsterSprite sprite)
        {
            // Only StatueShow monsters switch to the tombstone canvas; other types are ignored and
            // get no countdown.
            if (sprite.MonsterType != MonsterTypes.StatueShow)
                return;
            MonsterInfoObj inf;
            if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out inf))
            {
                if (inf != null)
                {
                    // The normal canvas is replaced by the tombstone canvas, which shows the
                    // sprite name and countdown instead of the bar and name.
                    inf.Widget_Normal.SetVisibility(false);
                    inf.Widget_MuBei.SetVisibility(true);
                    inf.TMText_MuBeiName.text = sprite.VSName;
                }
            }
            // Called even without an entry; SetTimeOut then does nothing.
            SetTimeOut(sprite);
        }

        /// <summary>
        /// 设置沐钵的倒计时
        /// </summary>
        public static void SetTimeOut(MonsterSprite sprite)
        {
            MonsterInfoObj inf;
            if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out inf))
            {
                if (inf != null)
                {
                    // AliveSeconds is compared directly with GetCorrectLocalTime, and the
                    // difference is divided by 1000 to get whole seconds.
                    long time = sprite.MData.AliveSeconds;
                    long now = Global.GetCorrectLocalTime();
                    if (time <= now)//时间到的时候
                    {
                        inf.RichText_TimeOut.text = string.Format(Global.GetLang("WorldBoss_Text112"), "00:00:00");
                    }
                    else//剩余时间
                    {
                        // Example: 90500 ahead gives 90 seconds and the second language key; 59999
                        // ahead gives 59 seconds and the first key.
                        long seconds = (time - now)/1000;
                        // Under 60 seconds the same language key as the expired case is used; from
                        // 60 seconds up a different key is used.
                        inf.RichText_TimeOut.text = string.Format(Global.GetLang(seconds < 60 ? "WorldBoss_Text112" : "WorldBoss_Text113"), UIHelper.FormatSecs2(seconds, "00:00:00"));
                    }
                }
            }
        }

        /// <summary>
        /// 角色出战宠物的生命条显示
        /// bool isGuarding 是否正在战斗
        /// </summary>
        public static void ShowPetLifeBar(MonsterSprite sprite, bool isGuarding)
        {
            MonsterInfoObj inf;
            if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out inf))
            {
                // The bar stays shown while the pet is guarding or before its hideLifeBarTime;
                // otherwise the timer is cleared and the bar hidden. VisibleLifeBar is not
                // changed.
                if (isGuarding || Time.milliseconds < inf.hideLifeBarTime)
                {
                    ShowValue(inf, sprite);
                    inf.lifeBar.SetVisibility(true);
                }
                else
                {
                    // Clearing the timer stops Update from acting on it later.
                    inf.hideLifeBarTime = 0;
                    inf.lifeBar.SetVisibility(false);
                }
            }
        }

        /// <summary>
        /// 宠物改名
        /// </summary>
        /// <param name="roleID"></param>
        /// <param name="name"></param>
        public static void RefreshPetName(long roleID, string name) 
        {
            // The incoming name is first resolved through the language config and then formatted;
            // the hotfix call receives the resolved name.
            name = MultiLangModule.GetLangConfig(name);
            MonsterInfoObj headInfo;
            if (mActiveHeadInfos.TryGetValue(roleID, out headInfo))
            {
                headInfo.nameLabel.text = MultiLangModule.FormatServerInfoMsg(name);
                MonsterSprite monster = ObjectsManager.FindSprite(roleID) as MonsterSprite;

                // The sprite is looked up again to add the pet level suffix, matching what
                // InitNameLabel shows for pets.
                if (monster.MonsterType == MonsterTypes.Pet)
                {
                    headInfo.nameLabel.text         = MultiLangModule.FormatServerInfoMsg(name) + "[" + PetInterface.GetPetLevelText(monster.MData.Level, 0) + "]";
                }
            }

            MonsterInfoHotfixInterface.HotfixRefreshPetName(roleID, name);
        }

        public static void RefreshPetBeloneName(long roleID, string name)
        {
            MonsterInfoObj headInfo;
            if (mActiveHeadInfos.TryGetValue(roleID, out headInfo))
            {
                // Same owner format and colour as the pet branch of InitNameLabel, but the name is
                // used as given, without language formatting.
                headInfo.belongingLabel.text = "<" + name + ">";
                headInfo.belongingLabel.SetColor("BDC9FF");
            }

            MonsterInfoHotfixInterface.HotfixRefreshPetBeloneName(roleID, name);
        }

        public static void RefreshEscortNameColor(MonsterSprite sprite)
        {
            MonsterInfoObj headInfo;
            if (!mActiveHeadInfos.TryGetValue(sprite.RoleID, out headInfo)) return;
            // Repeats the escort colouring of InitNameLabel for when the legion relation changes
            // after the display was created.
            bool isBlue = sprite.MData.LegionID == Global.Data.roleData.LegionID;
            headInfo.nameLabel.SetColor(isBlue ? "6BC587FF" : "DB3B3BFF");
            headInfo.lifeBar.SetColor("FFFFFFFF");
            headInfo.lifeBar.SetFillImage(!isBlue ? UnifiedConfig.SpecialPara.GetStringData("RedBlood") : UnifiedConfig.SpecialPara.GetStringData("GreenBlood"));
            headInfo.belongingLabel.SetColor(isBlue ? "6BC587FF" : "DB3B3BFF");
        }

        #region 怪物怒气值提示
        /// <summary>
        /// 怪物怒气提示显示数据
        /// </summary>
        public class MonsterAngerTipObj
        {
            public GameObject obj;
            public TMWidgetComponent widgetComponent;
            /// <summary>
            /// Instantiates the anger tip prefab and caches its widget component; the extra false
            /// argument is passed to InstantiatePrefab as given.
            /// </summary>
            public static MonsterAngerTipObj GetNew()
            {
                MonsterAngerTipObj obj = new MonsterAngerTipObj();
                obj.obj = GameObject.InstantiatePrefab("/Game/Prefabs/MonsterInfoTip.MonsterInfoTip_C",false);
                obj.widgetComponent = obj.obj.GetComponent<TMWidgetComponent>();
                return obj;
            }
        }
        
        //存储显示了怪物怒气值提示的的对象
        public static Dictionary<long, MonsterAngerTipObj> mActiveMonsterAngerTips = new Dictionary<long, MonsterAngerTipObj>();
        /// <summary>
        /// Anger tip objects in a separate pool from head infos. ReleaseMonsterAngerTip adds to it
        /// without a size limit, and GetMonsterAngerTipObj takes from the end.
        /// </summary>
        public static List<MonsterAngerTipObj> mMonsterAngerTipPool = new List<MonsterAngerTipObj>(20);
        /// <summary>
        /// Monster type values whose anger tip display is handled by MonsterInfoHotfixInterface.
        /// </summary>
        public static List<int> HotFixTagAngerTipList = new List<int>();

        /// <summary>
        /// Takes pooled tips from the end and drops any whose engine object is gone, creating a new
        /// prefab only when none is left.
        /// </summary>
        private static MonsterAngerTipObj GetMonsterAngerTipObj()
        {
            MonsterAngerTipObj info = null;
            while (mMonsterAngerTipPool.Count > 0)
            {
                info = mMonsterAngerTipPool[mMonsterAngerTipPool.Count - 1];
                mMonsterAngerTipPool.RemoveAt(mMonsterAngerTipPool.Count - 1);
                if (info.obj)
                    return info;
            }
            return MonsterAngerTipObj.GetNew();
        }

        /// <summary>
        /// 显示怪物怒气值提示
        /// 有其他地方手动调用
        /// </summary>
        /// <param name="sprite"></param>
        public static void ShowMonsterAngerTip(MonsterSprite sprite)
        {
            if (sprite!=null && HotFixTagAngerTipList.Contains((int)sprite.MonsterType))
            {
                MonsterInfoHotfixInterface.HotfixShowMonsterAngerTip(sprite);
                return;
            }
            MonsterAngerTipObj info;
            // An existing tip whose object and transform are still present is re-attached and its
            // animation replayed; a broken one is removed and replaced below.
            if (mActiveMonsterAngerTips.TryGetValue(sprite.RoleID,out info))
            {
                // The object and transform are both checked because the tip's actor can be
                // destroyed outside this class while the entry remains.
                if (info.obj != null && info.obj.cachedTransform != null)
                {
                    RefreshMonsterAngerTip(info,sprite);
                    return;
                }else
                    mActiveMonsterAngerTips.Remove(sprite.RoleID);
            }
            // The indexer assigns the entry, so it works after the broken entry above has been
            // removed.
            MonsterAngerTipObj mat = GetMonsterAngerTipObj();
            mActiveMonsterAngerTips[sprite.RoleID] = mat;
            RefreshMonsterAngerTip(mat,sprite);
        }

        //刷新怪物怒气值提示
        public static void RefreshMonsterAngerTip(MonsterAngerTipObj info,MonsterSprite sprite)
        {
            if (sprite == null)
            {
                return;
            }
            // Each refresh re-parents the tip to the sprite root at BodyHeight, the same placement
            // as head infos.
            if (info.obj != null && info.obj.cachedTransform != null)
            {
                info.obj.cachedTransform.AttachTo(sprite.RootTrans);
                info.obj.cachedTransform.localPosition = new Vector3(0, 0, sprite.BodyHeight);
            }
            if (info.widgetComponent != null)
            {
                // The widget is made visible and the GanTanHao animation is played forward through
                // PlayUMGAnimationByName each time the tip is refreshed.
                info.widgetComponent.SetWidgetVisibility(null, true, false);
                info.widgetComponent.PlayUMGAnimationByName("GanTanHao",0,1,EUMGSequencePlayMode.Forward);
            }
        }
        
        //释放怪物怒气值提示
        public static void ReleaseMonsterAngerTip(MonsterSprite sprite)
        {
            MonsterAngerTipObj info;
            if (mActiveMonsterAngerTips.TryGetValue(sprite.RoleID, out info))
            {
                // The tip is detached and hidden before pooling so it doesn't stay on the old
                // sprite.
                if (info.obj != null && info.obj.cachedTransform != null)
                {
                    info.obj.cachedTransform.Detach();
                }
                if (info.widgetComponent != null)
                {
                    info.widgetComponent.SetWidgetVisibility(null, false, false);
                }
                mActiveMonsterAngerTips.Remove(sprite.RoleID);
                // The tip is pooled even when its object is gone; GetMonsterAngerTipObj drops such
                // entries when it takes them.
                mMonsterAngerTipPool.Add(info);
            }
        }
        #endregion
    }
}

/*
 * Drives the on-screen skill buttons and their keyboard shortcuts. InitSkillPanel builds ten main
 * slots from the role's quick-bar skill list: five base slots, plus five LianJi follow-up slots at
 * index + 5. Each slot is bound to a SkillJoystickItem whose press, drag and attack delegates end
 * in GameScene.ExternalSkillAttack; separate setups add a pet button, a buff button, a five-slot
 * BianShen bar and a five-slot FlyGame bar. Update is the per-frame pump: it ticks every joystick
 * item, redraws cooldown masks through CheckCDMaskCD, releases a key-simulated press one frame
 * later and runs the FlyGame hold-to-repeat attack. Static fields such as NormalSkillId,
 * AutoFightSkillList, BianShenSkillList, ShowBuffJoy and IsPressJoystick are shared across
 * instances, and Reset clears and rebuilds all of it.
 */
namespace AldaRix.GameLogic
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using AldaRix.FlyGame;
    using AldaRix.GameCore;
    using AldaRix.GameFramework;
    using Server.Data;
    using ZalbeRia;
    using PELLAREX;

    public class SkillJoystick
    {
        public PrefabWidget mMainWindow;
        public CanvasPanel mSkillPanel;
        public CanvasPanel mMovePanel;
        public CanvasPanel mBianShenPanel;
        /// <summary>
        /// Used only to fetch the lock text shown on a base slot whose skill is not yet really
        /// active.
        /// </summary>
        private JoystickModule mLogic;
        public TMButton TMButton_SkillCancel;
        public TMImage TMImage_NormalSkillBlack;
        /// <summary>
        /// Static skill id fired by the PC basic-attack key outside FlyGame and BianShen. Reset
        /// zeroes it and UpdateNormalSkill sets it again during the InitSkillPanel call that
        /// follows.
        /// </summary>
        public static int NormalSkillId;
        /// <summary>
        /// True only while Reset runs, so slots built during that pass start with MaskAlpha 1.
        /// CheckCDMaskCD and AttackAction then treat them as ready before any cooldown has been
        /// read. Later rebuilds skip this seed.
        /// </summary>
        public bool mIsFirst = true;
        /// <summary>
        /// Holds main-slot items (ItemId equals icon position 0 to 9), BianShen items (ItemId 10 to
        /// 14), the pet item and the buff item. PC keys find items here by ItemId, and GetJoyItem
        /// reuses main-slot items across rebuilds rather than creating new ones.
        /// </summary>
        public List<SkillJoystickItem> SkillJoystickList = new List<SkillJoystickItem>();
        /// <summary>
        /// After InitSkillPanel this list always has ten entries, because each entry is added
        /// before its widget is looked up. Index equals IconPos, and entry i + 5 is the follow-up
        /// of base entry i; RefreshSkillButton relies on that pairing.
        /// </summary>
        public List<SkillCoolDownUI> SkillIconList = new List<SkillCoolDownUI>();
        /// <summary>
        /// Rebuilt by InitSkillPanel with the final skill id of every base slot that ended with
        /// SkillData, after any passive or AoYi replacement.
        /// </summary>
        public static List<int> AutoFightSkillList = new List<int>();
        public static List<int> AutoFightUniqueSkillList = new List<int>();
        /// <summary>
        /// Base skill id of slot 4 while that slot is locked, otherwise 0. RefreshSkillSystemOpen
        /// compares incoming event ids against it to decide when to force a rebuild.
        /// </summary>
        public int SystemOpenFiveSkillId;
        /// <summary>
        /// Skill ids currently placed in the five base slots, in slot order, with 0 for a locked or
        /// empty slot. InitSkillPanel compares it with the using list to skip rebuilds and
        /// serialises it when sending the quick-bar order.
        /// </summary>
        public List<int> CurQuickBarKeysList = new List<int>();
        /// <summary>
        /// Item whose press was simulated by a PC key. Update sends its release once
        /// Time.frameCount reaches NextCheckPCAttackTimeCount; a value of 0 there means no release
        /// is pending.
        /// </summary>
        public SkillJoystickItem WaitingPCattackItem;
        /// <summary>
        /// Static flag recomputed by UpdateSkillIconDisable; true while any item in
        /// SkillJoystickList reports IsPress.
        /// </summary>
        public static bool IsPressJoystick;
        public int NextCheckPCAttackTimeCount;
        public SkillCoolDownUI BuffSkillCoolDownUI;
        public PrefabWidget BuffSkillPrefab;
        public TMImage BuffImageBG;
        public TMImage BuffImageBak;
        public SkillJoystickItem BuffJoystickItem;
        /// <summary>
        /// Static flag that is true while a buff skill is assigned. Update redraws the buff
        /// cooldown mask only while it is set.
        /// </summary>
        public static bool ShowBuffJoy;
        public JoyStickPetSkill PetJoyStick;
        public SkillJoystickItem PetJoystickItem;
        public List<SkillCoolDownUI> BS_SkillList = new List<SkillCoolDownUI>();
        /// <summary>
        /// Values above 0 mean the BianShen bar is active. PCKeyCodeDownEvent then routes key 13 to
        /// DButton_NorAttack and shifts the skill keys onto ItemIds 10 to 14.
        /// </summary>
        public int CurrentBianShenId;
        public static List<int> BianShenSkillList = new List<int>();
        /// <summary>
        /// Static per-skill used counts taken from the TransformBuffSkillTimes event. It stays null
        /// until the first event arrives, and GetBianShenSkillLeftNum copes with that.
        /// </summary>
        public static Dictionary<int, int> BianShenSkillNumDict = null;
        /// <summary>
        /// Per-skill maximum uses filled from BianShenVO.SkillTimes by InitBianShenSkill. A skill
        /// missing from it is reported as unlimited (-1).
        /// </summary>
        public Dictionary<int, int> BianShenSkillMaxNumDict = new Dictionary<int, int>();
        public TMButton DButton_NorAttack;
        public PrefabWidget ClickDSNorEffect;
        /// <summary>
        /// Hold-to-repeat state for the BianShen basic attack. While BSNorAttackPressDown is true,
        /// UpdateBianShenSkill fires DButton_NorAttack.tag whenever Time.milliseconds passes
        /// mNextBSAttackTime and then pushes the time 200 ms ahead.
        /// </summary>
        public bool BSNorAttackPressDown;
        public int mNextBSAttackTime;
        /// <summary>
        /// Set while the FlyGame attack button is held. Update then fires mFlyGameMagic0 every 70
        /// ms.
        /// </summary>
        private bool mPressingFlySingleAtkBtn;
        /// <summary>
        /// Shared throttle timestamp. The PC attack key uses it with a 100 ms gap in FlyGame and
        /// 200 ms otherwise, and the FlyGame hold-repeat in Update uses it with a 70 ms gap.
        /// </summary>
        private int mNextAttackTime;
        /// <summary>
        /// The size comes from the static maxFlyGameSkill. Static initialisers run before any
        /// instance initialiser, so every per-slot FlyGame array has five entries.
        /// </summary>
        public TMImage[] FlySkill1Icon = new TMImage[maxFlyGameSkill];
        /// <summary>
        /// FlyGame basic-attack skill id, looked up from FlyGameSettings.SkillID0 by occupation in
        /// InitFlyGameSkill. The PC attack key and the held attack button both use it.
        /// </summary>
        private int mFlyGameMagic0;
        /// <summary>
        /// CD mask image per FlyGame slot. Update animates only the slots whose entry is non-null;
        /// entries are assigned when a slot receives a skill.
        /// </summary>
        private Image[] mFlySkill1CDMask = new Image[maxFlyGameSkill];
        /// <summary>
        /// Remembers whether each FlyGame slot was cooling down on the previous frame, so the ready
        /// animation plays once on the transition out of cooldown instead of every frame.
        /// </summary>
        private bool[] mIsFlySkill1InCD = new bool[maxFlyGameSkill];
        /// <summary>
        /// SkillEffect widget of the FlyGame slot handled most recently. Update, InitFlyGameSkill
        /// and the click delegates all reassign or read this one shared reference.
        /// </summary>
        private PrefabWidget flyGameSkill1;
        private static int maxFlyGameSkill = 5;
        /// <summary>
        /// Per-slot FlyGame bonus skill and its remaining count. Index i matches the widget
        /// SkillItem_BS_i, and an entry becomes null when its count reaches 0.
        /// </summary>
        private FlyGameSkillData[] flyGameSkillsList = new FlyGameSkillData[maxFlyGameSkill];

        /// <summary>
        /// Stores the window and the three panels whose visibility gates PC keys. It looks up the
        /// cancel button before Reset, because InitSkillItem hands that button to every new
        /// joystick item during the rebuild.
        /// </summary>
        public SkillJoystick(PrefabWidget prefab, JoystickModule module, CanvasPanel skillPanel, CanvasPanel movePanel, CanvasPanel bianshenPanel)
        {
            this.mMainWindow = prefab;
            this.mLogic = module;
            this.mSkillPanel = skillPanel;
            this.mMovePanel = movePanel;
            this.mBianShenPanel = bianshenPanel;
            this.TMButton_SkillCancel = this.mMainWindow.GetWidgetByName("TMButton_SkillCancel") as TMButton;
            this.TMImage_NormalSkillBlack = this.mMainWindow.GetWidgetByName("TMImage_NormalSkillBlack") as TMImage;
            this.Reset();
        }

        /// <summary>
        /// Rebuilds all skill UI. CurQuickBarKeysList is cleared first, so InitSkillPanel's
        /// equality shortcut cannot match and the full build always runs. The pet and buff items
        /// are then appended to SkillJoystickList after the main-slot items. mIsFirst is lowered
        /// only at the end, so only slots built here get the MaskAlpha = 1 seed.
        /// </summary>
        public void Reset()
        {
            NormalSkillId = 0;
            this.mIsFirst = true;
            this.SkillJoystickList.Clear();
            this.SkillIconList.Clear();
            this.SystemOpenFiveSkillId = 0;
            this.CurQuickBarKeysList.Clear();
            SkillUIModule.DealInitSkillExtraEffect();
            this.InitSkillPanel(false);
            SkillJoystickManager.instance.DestroyEffect();
            SkillJoystickManager.instance.InitMainSkillTouchObj();
            this.InitPetJoyStick(this.mMainWindow.GetWidgetByName("PetSkillIcon") as PrefabWidget, this.mMainWindow.GetWidgetByName("PetSkillIcon_1") as PrefabWidget);
            this.InitBuffJoyStick(this.mMainWindow.GetWidgetByName("SkillItem_GG") as PrefabWidget, this.mMainWindow.GetWidgetByName("SkillItem_C_GG_BG") as TMImage, this.mMainWindow.GetWidgetByName("TMImage_Back_GG") as TMImage);
            // The hotfix calls name a module type and a method as strings, so those names must
            // keep matching the target modules for the calls to reach them.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.MagicSoulSkillModule", "InitJoyMagicSoul");
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.SkillMainModule", "InitJoystick");
            this.mIsFirst = false;
        }

        /// <summary>
        /// Handles a PC key code. Key 0x15 clicks the pet button even when the skill panels are
        /// hidden. Every other key needs one of the three panels to be visible and, unless the map
        /// allows safe-region attacks, the leader must be outside a safe region. Skill keys press
        /// the matching joystick item at once and leave the release to Update one frame later.
        /// </summary>
        public void PCKeyCodeDownEvent(int keyEnum)
        {
            if (keyEnum == 0x15)
            {
                if ((this.PetJoyStick != null) && (this.PetJoyStick.PetButton != null))
                {
                    this.PetJoyStick.PetButton.OnClick();
                }
            }
            else
            {
                // With the skill, move and BianShen panels all hidden, key input other than the
                // pet button is ignored.
                if (!this.mSkillPanel.isVisibility && !this.mMovePanel.isVisibility && !this.mBianShenPanel.isVisibility)
                {
                    return;
                }
                if (!SettingMapVO.IsSafeRegionAttack() && GameInstance.Game.GameScene.Leader.IsInSafeRegion)
                {
                    return;
                }
                // Key 20 presses the first item flagged IsPetSkill, which is the item
                // InitPetJoyStick registers.
                if (keyEnum == 20)
                {
                    for (int k = 0; k < this.SkillJoystickList.Count; k++)
                    {
                        if (this.SkillJoystickList[k].IsPetSkill)
                        {
                            this.SkillJoystickList[k].OnPressDown(Vector2.zero, Vector2.zero, Vector2.zero);
                            // A still-pending simulated press is released before the new item
                            // takes its place, so at most one key-driven press is ever waiting for
                            // release.
                            if (this.WaitingPCattackItem != null)
                            {
                                this.WaitingPCattackItem.OnPressUp(null, Vector2.zero, Vector2.zero);
                            }
                            this.WaitingPCattackItem = this.SkillJoystickList[k];
                            // Update releases this item once Time.frameCount reaches the stored
                            // value, which is the next frame.
                            this.NextCheckPCAttackTimeCount = Time.frameCount + 1;
                            return;
                        }
                    }
                }
                else if ((keyEnum >= 13) && (keyEnum <= 0x12))
                {
                    if (keyEnum == 13)
                    {
                        // In BianShen, firing OnPressed(true) then OnPressed(false) runs the
                        // BianShen attack once and clears BSNorAttackPressDown straight away, so a
                        // key press never starts the hold-repeat.
                        if (this.CurrentBianShenId > 0)
                        {
                            this.DButton_NorAttack.OnPressed(true);
                            this.DButton_NorAttack.OnPressed(false);
                        }
                        else if (Time.milliseconds > this.mNextAttackTime)
                        {
                            if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
                            {
                                GameInstance.Game.GameScene.ExternalSkillAttack(this.mFlyGameMagic0, 3f, 3f, null, false);
                                this.mNextAttackTime = Time.milliseconds + 100;
                            }
                            else
                            {
                                GameInstance.Game.GameScene.ExternalSkillAttack(NormalSkillId, 3f, 3f, null, false);
                                this.mNextAttackTime = Time.milliseconds + 200;
                            }
                        }
                    }
                    else
                    {
                        // Maps the key to an ItemId. For example, key 16 gives 2 (base slot 2), or
                        // 12 (BianShen slot 2) while a BianShen is active. Only the first matching
                        // item is pressed.
                        int index = (keyEnum - 14) + ((this.CurrentBianShenId > 0) ? 10 : 0);
                        for (int i = 0; i < this.SkillJoystickList.Count; i++)
                        {
                            if (this.SkillJoystickList[i].ItemId == index)
                            {
                                this.SkillJoystickList[i].OnPressDown(Vector2.zero, Vector2.zero, Vector2.zero);
                                if (this.WaitingPCattackItem != null)
                                {
                                    this.WaitingPCattackItem.OnPressUp(null, Vector2.zero, Vector2.zero);
                                }
                                this.WaitingPCattackItem = this.SkillJoystickList[i];
                                this.NextCheckPCAttackTimeCount = Time.frameCount + 1;
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards a forced release to every joystick item and then to the pet and buff items.
        /// </summary>
        public void ManualRunOnPressUp()
        {
            if ((this.SkillJoystickList != null) && (this.SkillJoystickList.Count > 0))
            {
                for (int i = 0; i < this.SkillJoystickList.Count; i++)
                {
                    this.SkillJoystickList[i].ManualRunOnPressUp();
                }
            }
            if (this.PetJoystickItem != null)
            {
                this.PetJoystickItem.ManualRunOnPressUp();
            }
            if (this.BuffJoystickItem != null)
            {
                this.BuffJoystickItem.ManualRunOnPressUp();
            }
        }

        /// <summary>
        /// Reports whether any pressed item holds a skill whose MagicInfoVO has IsSingleTarget
        /// above 0.
        /// </summary>
        public bool IsPressedSingleJoystick()
        {
            if ((this.SkillJoystickList != null) && (this.SkillJoystickList.Count > 0))
            {
                for (int i = 0; i < this.SkillJoystickList.Count; i++)
                {
                    if (this.SkillJoystickList[i].IsPress && (MagicInfoVO.GetMagicInfoVO(this.SkillJoystickList[i].SkillId).IsSingleTarget > 0))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the main-slot item for an icon position. Only ItemIds below 10 match, so BianShen,
        /// pet and buff items are never returned. The found item's state is reset as a side effect,
        /// which drops any press it was holding before it is rebound.
        /// </summary>
        public SkillJoystickItem GetJoyItem(int index)
        {
            for (int i = 0; i < this.SkillJoystickList.Count; i++)
            {
                if ((this.SkillJoystickList[i].ItemId < 10) && (index == this.SkillJoystickList[i].ItemId))
                {
                    this.SkillJoystickList[i].ResetState();
                    return this.SkillJoystickList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Shows the YuShuRu_Effect on the given slot and hides it on the others. The scan stops at
        /// the first match, so with item = slot 2, slots 0 and 1 are hidden, slot 2 is shown and
        /// animated, and slots 3 to 9 are left as they were. Slots without a skill are skipped. The
        /// buff button is handled only when no main slot matched; a null item hides the effect on
        /// every main slot and on the buff.
        /// </summary>
        public void PlayYuShuRu_Effect(SkillCoolDownUI item)
        {
            for (int i = 0; i < this.SkillIconList.Count; i++)
            {
                if (this.SkillIconList[i].SkillID <= 0)
                {
                    continue;
                }
                bool bVisible = item == this.SkillIconList[i];
                this.SkillIconList[i].YuShuRu_Effect.SetVisibility(bVisible, false, false);
                if (bVisible)
                {
                    this.SkillIconList[i].prefabWidgetEffect.SetVisibility(bVisible, false, false);
                    this.SkillIconList[i].prefabWidgetEffect.PlayUMGAnimationByName("YuShuRuTeXiao", 0f, 1, 0, 1f, false);
                    return;
                }
            }
            if (this.BuffSkillPrefab.isVisibility)
            {
                // Matches the buff by skill id instead of by reference, so passing
                // BuffSkillCoolDownUI itself or any UI holding the same id highlights the buff.
                bool isBuffItem = (item != null) && (item.SkillID == this.BuffJoystickItem.SkillId);
                this.BuffSkillCoolDownUI.YuShuRu_Effect.SetVisibility(isBuffItem, false, false);
                if (isBuffItem)
                {
                    this.BuffSkillCoolDownUI.prefabWidgetEffect.SetVisibility(isBuffItem, false, false);
                    this.BuffSkillCoolDownUI.prefabWidgetEffect.PlayUMGAnimationByName("YuShuRuTeXiao", 0f, 1, 0, 1f, false);
                }
            }
        }

        /// <summary>
        /// Event handler for a system becoming open. It rebuilds the panel, with forced refresh,
        /// only when the single event parameter equals the locked slot-4 base skill remembered in
        /// SystemOpenFiveSkillId. The id is cleared first, so a repeated event does not trigger
        /// another rebuild.
        /// </summary>
        public void RefreshSkillSystemOpen(EventObject obj)
        {
            if (this.SystemOpenFiveSkillId != 0)
            {
                DefaultEventObject eventObj = obj as DefaultEventObject;
                if (((eventObj != null) && (eventObj.Param != null)) && (eventObj.Param.Length == 1))
                {
                    int id = (int) eventObj.Param[0];
                    if (this.SystemOpenFiveSkillId == id)
                    {
                        this.SystemOpenFiveSkillId = 0;
                        this.InitSkillPanel(true);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes IsPressJoystick. While some item is pressed, every other item gets
        /// IsNoJoystickTemp = true; when nothing is pressed, all items get false. If several are
        /// pressed, skillId ends as the last pressed one in list order. The cancel button is shown
        /// while pressing, except for a XuLi skill.
        /// </summary>
        public void UpdateSkillIconDisable()
        {
            IsPressJoystick = false;
            int skillId = 0;
            for (int i = 0; i < this.SkillJoystickList.Count; i++)
            {
                if (this.SkillJoystickList[i].IsPress)
                {
                    IsPressJoystick = true;
                    skillId = this.SkillJoystickList[i].SkillId;
                    this.SkillJoystickList[i].IsNoJoystickTemp = false;
                }
                else
                {
                    this.SkillJoystickList[i].IsNoJoystickTemp = true;
                }
            }
            if (!IsPressJoystick)
            {
                for (int j = 0; j < this.SkillJoystickList.Count; j++)
                {
                    this.SkillJoystickList[j].IsNoJoystickTemp = false;
                }
            }
            if ((IsPressJoystick && (skillId > 0)) && MagicInfoVO.GetMagicInfoVO(skillId).IsXuLiSkill)
            {
                this.TMButton_SkillCancel.SetVisibility(false, false, true);
            }
            else
            {
                this.TMButton_SkillCancel.SetVisibility(IsPressJoystick, false, true);
            }
        }

        /// <summary>
        /// Drops every press, refreshes the pressed-state flags and the cancel button, then clears
        /// all skill effects shown by SkillJoystickManager.
        /// </summary>
        public void ResetJoystickState()
        {
            for (int i = 0; i < this.SkillJoystickList.Count; i++)
            {
                this.SkillJoystickList[i].ResetState();
            }
            this.UpdateSkillIconDisable();
            SkillJoystickManager.instance.HideAllSkillEffect();
            SkillJoystickManager.instance.ShowNormalSkillEffect(false, 0);
            SkillJoystickManager.instance.ClearSkillEffect();
        }

        /// <summary>
        /// Turns the black overlay on or off for every main and BianShen slot that has a skill and
        /// is not showing its lock icon. Empty and locked slots keep their current overlay.
        /// </summary>
        public void SetItemBlackState(bool isChenMo)
        {
            for (int i = 0; i < this.SkillIconList.Count; i++)
            {
                if ((this.SkillIconList[i].SkillID > 0) && !this.SkillIconList[i].IconLock.isVisibility)
                {
                    if (this.SkillIconList[i].TMImage_Black)
                    {
                        this.SkillIconList[i].TMImage_Black.SetVisibility(isChenMo, false, false);
                    }
                }
            }
            for (int j = 0; j < this.BS_SkillList.Count; j++)
            {
                if ((this.BS_SkillList[j].SkillID > 0) && !this.BS_SkillList[j].IconLock.isVisibility)
                {
                    if (this.BS_SkillList[j].TMImage_Black)
                    {
                        this.BS_SkillList[j].TMImage_Black.SetVisibility(isChenMo, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Same overlay switch for the pet button. It does nothing when the pet joystick or its
        /// black image is missing.
        /// </summary>
        public void SetPetIconBlackState(bool isChenMo)
        {
            if ((this.PetJoyStick != null) && this.PetJoyStick.TMImage_Black)
            {
                this.PetJoyStick.TMImage_Black.SetVisibility(isChenMo, false, false);
            }
        }

        /// <summary>
        /// Per-frame update. It ticks every joystick item, redraws the main cooldown masks (and the
        /// buff mask while ShowBuffJoy is set), performs the deferred key release and, in FlyGame,
        /// runs the held attack and the bonus-slot cooldowns. The pet joystick is ticked last.
        /// </summary>
        public void Update()
        {
            for (int i = 0; i < this.SkillJoystickList.Count; i++)
            {
                this.SkillJoystickList[i].Update();
            }
            foreach (SkillCoolDownUI iconItem in this.SkillIconList)
            {
                this.CheckCDMaskCD(iconItem);
            }
            if (ShowBuffJoy)
            {
                this.CheckCDMaskCD(this.BuffSkillCoolDownUI);
            }
            // Completes the key press started in PCKeyCodeDownEvent. The counter is zeroed before
            // the release, so the block runs only once per key press.
            if ((this.NextCheckPCAttackTimeCount > 0) && (Time.frameCount >= this.NextCheckPCAttackTimeCount))
            {
                this.NextCheckPCAttackTimeCount = 0;
                if (this.WaitingPCattackItem != null)
                {
                    this.WaitingPCattackItem.OnPressUp(null, Vector2.zero, Vector2.zero);
                    this.WaitingPCattackItem = null;
                }
            }
            if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
            {
                // Held FlyGame attack. The 70 ms timestamp advances even when the shot is refused;
                // firing also needs the leader to be Flying, the public cooldown to be over and
                // LeaderCanSkill to agree.
                if (this.mPressingFlySingleAtkBtn && (Time.milliseconds >= this.mNextAttackTime))
                {
                    this.mNextAttackTime = Time.milliseconds + 70;
                    if ((FlyGameScene.Instance.Contex.LeaderPlayer.Action == GActions.Flying) && (Time.milliseconds >= SkillManager.GetPublicCDTime()))
                    {
                        if (FlyGameScene.Instance.LeaderCanSkill(false))
                        {
                            FlyGameScene.Instance.OnInputSkillAttack(this.mFlyGameMagic0);
                        }
                    }
                }
                // Only slots with a CD mask image are processed. Slots holding a skill with a
                // count left get cooldown drawing; the others get Alpha -1, the value the masks
                // start with.
                for (int j = 0; j < maxFlyGameSkill; j++)
                {
                    if (this.mFlySkill1CDMask[j])
                    {
                        if (((this.flyGameSkillsList[j] != null) && (this.flyGameSkillsList[j].SkillId > 0)) && (this.flyGameSkillsList[j].XCount > 0))
                        {
                            // The slot widget is looked up by name on every frame for every active
                            // slot, and its SkillEffect is stored in the shared flyGameSkill1
                            // field.
                            PrefabWidget skillItemWidget = this.mMainWindow.GetWidgetByName("SkillItem_BS_" + j) as PrefabWidget;
                            this.flyGameSkill1 = skillItemWidget.GetWidgetByName("SkillEffect") as PrefabWidget;
                            if (SkillManager.IsSkillInCD(this.flyGameSkillsList[j].SkillId))
                            {
                                this.mIsFlySkill1InCD[j] = true;
                                this.flyGameSkill1.GetWidgetByName("ReadyEffect").Visibility = UIVisibility.Hidden;
                                int sKillCDEndTime = SkillManager.GetSkillCDEndTime(this.flyGameSkillsList[j].SkillId);
                                // Mask alpha is the remaining fraction of the cooldown. For
                                // example, with start 1000, end 3000 and now 2500, the result is
                                // 500 / 2000 = 0.25.
                                this.mFlySkill1CDMask[j].SetMaterialProperty("Alpha", (sKillCDEndTime - Time.milliseconds) / ((float) (sKillCDEndTime - SkillManager.GetSkillCDStartTime(this.flyGameSkillsList[j].SkillId))));
                            }
                            else if (this.mIsFlySkill1InCD[j])
                            {
                                this.mIsFlySkill1InCD[j] = false;
                                this.mFlySkill1CDMask[j].SetMaterialProperty("Alpha", -1f);
                                this.flyGameSkill1.Visibility = UIVisibility.HitTestInvisible;
                                this.flyGameSkill1.GetWidgetByName("ReadyEffect").Visibility = UIVisibility.HitTestInvisible;
                                this.flyGameSkill1.GetWidgetByName("ClickEffect").Visibility = UIVisibility.Hidden;
                                this.flyGameSkill1.PlayUMGAnimationByName("ReadyEffect_AnimChuXian", 0f, 1, 0, 1f, false);
                                this.flyGameSkill1.PlayUMGAnimationByName("ReadyEffect_AnimLoop", 0f, 1, 0, 1f, false);
                            }
                        }
                        else
                        {
                            this.mFlySkill1CDMask[j].SetMaterialProperty("Alpha", -1f);
                        }
                    }
                }
            }
            this.PetJoyStick.Update();
        }

        /// <summary>
        /// Draws one slot's cooldown. Base slots (IconPos 0 to 4) show charge timing for cast
        /// skills and otherwise the regular skill cooldown. Follow-up slots (IconPos 5 and up) show
        /// the remaining LianJi window on Image_MaskOut and hide themselves when it runs out. Null
        /// UIs and slots without a skill are ignored.
        /// </summary>
        public void CheckCDMaskCD(SkillCoolDownUI cdMask)
        {
            if ((cdMask != null) && (cdMask.SkillID > 0))
            {
                if (cdMask.IconPos < 5)
                {
                    // For cast skills with no charges left, the mask follows the time until
                    // EndAssaultMillisecs as a fraction of GetCastCountCD. It is applied only
                    // while that fraction is within ±1.3; outside that range the code falls
                    // through to the normal cooldown path. With charges left the mask is cleared
                    // to 0.
                    if (cdMask.IsCastSkill && (cdMask.CurSkillData != null))
                    {
                        if (cdMask.CurSkillData.XDCount == 0)
                        {
                            float castAlpha = (cdMask.EndAssaultMillisecs - Global.GetCorrectLocalTime()) / ((float) cdMask.CurMagicInfoVO.GetCastCountCD);
                            if ((castAlpha <= 1.3f) && (castAlpha >= -1.3f))
                            {
                                cdMask.Image_Mask.SetMaterialProperty("Alpha", castAlpha);
                                return;
                            }
                        }
                        else
                        {
                            cdMask.Image_Mask.SetMaterialProperty("Alpha", 0f);
                            return;
                        }
                    }
                    // MaskAlpha at 2 or above stops further updates here. It is set to 2 when the
                    // skill has no cooldown time and is not a cast skill, or when the cooldown
                    // start equals its end. In the second case the mask gets 1 - 2 = -1, the same
                    // value new masks start with.
                    if (cdMask.MaskAlpha < 2f)
                    {
                        int sKillCDEndTime = SkillManager.GetSkillCDEndTime(cdMask.SkillID);
                        int sKillCDStartTime = SkillManager.GetSkillCDStartTime(cdMask.SkillID);
                        if ((cdMask.CurMagicInfoVO.GetCDTime <= 0) && !cdMask.IsCastSkill)
                        {
                            cdMask.MaskAlpha = 2f;
                            cdMask.Image_Mask.SetMaterialProperty("Alpha", 0f);
                        }
                        else
                        {
                            if (sKillCDEndTime == sKillCDStartTime)
                            {
                                cdMask.MaskAlpha = 2f;
                            }
                            else
                            {
                                // Elapsed fraction of the cooldown. For example, with start 1000,
                                // end 5000 and now 2000, MaskAlpha is 0.25 and the mask alpha is
                                // 0.75.
                                cdMask.MaskAlpha = (Time.milliseconds - sKillCDStartTime) / ((float) (sKillCDEndTime - sKillCDStartTime));
                            }
                            cdMask.Image_Mask.SetMaterialProperty("Alpha", 1f - cdMask.MaskAlpha);
                            // The ready animation plays once when the cooldown completes.
                            // IsShowActive is lowered again when a new cooldown starts, so the
                            // next completion replays it.
                            if ((cdMask.MaskAlpha >= 1f) && !cdMask.IsShowActive)
                            {
                                cdMask.prefabWidgetEffect.SetVisibility(true, false, false);
                                cdMask.prefabWidgetEffect.GetWidgetByName("ReadyEffect").SetVisibility(true, false, false);
                                cdMask.prefabWidgetEffect.GetWidgetByName("ClickEffect").SetVisibility(false, false, false);
                                cdMask.prefabWidgetEffect.GetWidgetByName("WaiQuan").SetVisibility(false, false, false);
                                cdMask.prefabWidgetEffect.PlayUMGAnimationByName("ReadyEffect_AnimChuXian", 0f, 1, 0, 1f, false);
                                cdMask.prefabWidgetEffect.PlayUMGAnimationByName("ReadyEffect_AnimLoop", 0f, 1, 0, 1f, false);
                                cdMask.IsShowActive = true;
                            }
                            else if (cdMask.MaskAlpha < 1f)
                            {
                                cdMask.IsShowActive = false;
                            }
                        }
                    }
                }
                else if (cdMask.prefabWidget.isVisibility && (cdMask.MaskAlpha <= 1f))
                {
                    cdMask.MaskAlpha = (Time.milliseconds - cdMask.LianJiStartTime) / ((float) cdMask.CurMagicInfoVO.LianJiOverTime);
                    cdMask.Image_MaskOut.SetMaterialProperty("Alpha", 1f - cdMask.MaskAlpha);
                    if (cdMask.MaskAlpha >= 1f)
                    {
                        cdMask.SetPrefabVisibility(false);
                    }
                }
            }
        }

        /// <summary>
        /// Event handler for a skill having been used. Param[0] is the skill id, and an optional
        /// Param[1] bool suppresses the click animation. Every slot holding that id is handled. A
        /// base slot opens its follow-up slot (index + 5) if that slot has a skill, then plays the
        /// W click animation. A follow-up slot plays the N click, runs its Hidden animation and
        /// hides its background.
        /// </summary>
        public void RefreshSkillButton(EventObject obj)
        {
            DefaultEventObject eventObj = obj as DefaultEventObject;
            int id = (int) eventObj.Param[0];
            bool skipEffect = (eventObj.Param.Length > 1) ? ((bool) eventObj.Param[1]) : false;
            for (int i = 0; i < this.SkillIconList.Count; i++)
            {
                if (this.SkillIconList[i].SkillID == id)
                {
                    // Any pre-input highlight is cleared as soon as a matching slot is found.
                    this.PlayYuShuRu_Effect(null);
                    if (i < 5)
                    {
                        if (this.SkillIconList[i + 5].SkillID > 0)
                        {
                            this.SetOuSkillIconEnable(this.SkillIconList[i + 5]);
                        }
                        // With skipEffect set, the follow-up slot is still opened, but this slot's
                        // click animation is skipped.
                        if (skipEffect)
                        {
                            continue;
                        }
                        this.SkillIconList[i].prefabWidgetEffect.Visibility = UIVisibility.HitTestInvisible;
                        this.SkillIconList[i].prefabWidgetEffect.GetWidgetByName("ReadyEffect").Visibility = UIVisibility.Hidden;
                        this.SkillIconList[i].prefabWidgetEffect.GetWidgetByName("ClickEffect").Visibility = UIVisibility.HitTestInvisible;
                        this.SkillIconList[i].prefabWidgetEffect.PlayUMGAnimationByName("ClickEffect_AnimW", 0f, 1, 0, 1f, false);
                    }
                    else if (!skipEffect)
                    {
                        this.SkillIconList[i].prefabWidgetEffect.Visibility = UIVisibility.HitTestInvisible;
                        this.SkillIconList[i].prefabWidgetEffect.GetWidgetByName("ReadyEffect").Visibility = UIVisibility.Hidden;
                        this.SkillIconList[i].prefabWidgetEffect.GetWidgetByName("ClickEffect").Visibility = UIVisibility.HitTestInvisible;
                        this.SkillIconList[i].prefabWidgetEffect.PlayUMGAnimationByName("ClickEffect_AnimN", 0f, 1, 0, 1f, false);
                        this.SkillIconList[i].prefabWidget.PlayUMGAnimationByName("Hidden", 0f, 1, 0, 1f, false);
                        this.SkillIconList[i].TMImage_BG.SetVisibility(false, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Opens a LianJi follow-up slot; base slots (IconPos below 5) are ignored. Setting
        /// MaskAlpha to 0 and LianJiStartTime to now restarts the follow-up branch of
        /// CheckCDMaskCD, which counts up to LianJiOverTime and then hides the slot. HideEndtime is
        /// now + ShowDuration.
        /// </summary>
        public void SetOuSkillIconEnable(SkillCoolDownUI item)
        {
            if (item.IconPos >= 5)
            {
                item.HideEndtime = Time.milliseconds + item.CurMagicInfoVO.ShowDuration;
                item.MaskAlpha = 0f;
                item.LianJiStartTime = Time.milliseconds;
                item.SetPrefabVisibility(true);
                item.prefabWidgetEffect.Visibility = UIVisibility.HitTestInvisible;
                item.prefabWidgetEffect.GetWidgetByName("ReadyEffect").Visibility = UIVisibility.HitTestInvisible;
                item.prefabWidgetEffect.GetWidgetByName("ClickEffect").Visibility = UIVisibility.Hidden;
                item.prefabWidgetEffect.GetWidgetByName("WaiQuan").Visibility = UIVisibility.HitTestInvisible;
                item.prefabWidgetEffect.PlayUMGAnimationByName("ReadyEffect_AnimChuXian", 0f, 1, 0, 1f, false);
                item.prefabWidgetEffect.PlayUMGAnimationByName("ReadyEffect_AnimLoop", 0f, 1, 0, 1f, false);
                item.prefabWidget.PlayUMGAnimationByName("Show", 0f, 1, 0, 1f, false);
                item.prefabWidget.renderOpacity = 1f;
            }
        }

        /// <summary>
        /// Updates the charge count on the first slot that holds skillId as a cast skill with an
        /// effect widget. When the text goes from "0" to a positive count, the ready animation
        /// plays to show the first charge returning. Text_Cast.tag stores the count as an int. A
        /// positive endTime is registered as the XuDian cooldown and stored as EndAssaultMillisecs,
        /// which CheckCDMaskCD reads.
        /// </summary>
        public void SetSkillCastText(int skillId, int cast, long endTime = 0L)
        {
            SkillCoolDownUI skillCoolDownUI = null;
            for (int i = 0; i < this.SkillIconList.Count; i++)
            {
                skillCoolDownUI = this.SkillIconList[i];
                if ((skillId == skillCoolDownUI.SkillID) && (skillCoolDownUI.IsCastSkill && skillCoolDownUI.prefabWidgetEffect))
                {
                    if ((skillCoolDownUI.Text_Cast.text == "0") && (cast > 0))
                    {
                        skillCoolDownUI.prefabWidgetEffect.GetWidgetByName("ReadyEffect").Visibility = UIVisibility.HitTestInvisible;
                        skillCoolDownUI.prefabWidgetEffect.GetWidgetByName("ClickEffect").Visibility = UIVisibility.Hidden;
                        skillCoolDownUI.prefabWidgetEffect.GetWidgetByName("WaiQuan").Visibility = UIVisibility.HitTestInvisible;
                        skillCoolDownUI.prefabWidgetEffect.PlayUMGAnimationByName("ReadyEffect_AnimChuXian", 0f, 1, 0, 1f, false);
                        skillCoolDownUI.prefabWidgetEffect.PlayUMGAnimationByName("ReadyEffect_AnimLoop", 0f, 1, 0, 1f, false);
                    }
                    skillCoolDownUI.Text_Cast.text = cast.ToString();
                    skillCoolDownUI.Text_Cast.tag = cast;
                    if (endTime > 0L)
                    {
                        SkillManager.AddXuDianCD(skillId, endTime);
                        this.SkillIconList[i].EndAssaultMillisecs = endTime;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Marks the skill as really active and forces a full rebuild. InitSkillPanel decides
        /// whether a base slot is locked from its base skill's IsRealActive flag.
        /// </summary>
        public void SetIconUnLock(int skillId)
        {
            SkillData skillDataByID = SkillManager.GetSkillDataByID(skillId);
            skillDataByID.IsRealActive = true;
            this.InitSkillPanel(true);
        }

        /// <summary>
        /// Returns the slot centre of the icon whose role base skill equals skillId, or
        /// Vector2.zero when none matches. Only the first four entries of the role's SkillList are
        /// searched, so a skill in slot 4 yields zero.
        /// </summary>
        public Vector2 GetSkillIconPosition(int skillId)
        {
            int iconIndex = -1;
            RoleSkillIDsVO data = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);
            if (data != null)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (data.SkillList[i] == skillId)
                    {
                        iconIndex = i;
                        break;
                    }
                }
            }
            if (iconIndex >= 0)
            {
                return this.SkillIconList[iconIndex].prefabWidget.WidgetLocalSlotAbsolute(new Vector2(0.5f, 0.5f));
            }
            return Vector2.zero;
        }

        /// <summary>
        /// Sets NormalSkillId and the AttackIcon sprite. A one-parameter event with a positive id
        /// selects that skill directly. Otherwise the id comes from the role's BaseSkill through
        /// GetNormalSkill, and the icon falls back to the base skill's icon when the resulting
        /// skill has no MagicInfoVO. InitSkillPanel passes null, so rebuilds always take the
        /// role-derived path.
        /// </summary>
        public void UpdateNormalSkill(EventObject eventObject)
        {
            int index = 0;
            DefaultEventObject eventObj = eventObject as DefaultEventObject;
            if (((eventObj != null) && (eventObj.Param != null)) && (eventObj.Param.Length == 1))
            {
                index = (int) eventObj.Param[0];
            }
            Image image = this.mMainWindow.GetWidgetByName("AttackIcon") as Image;
            if (index > 0)
            {
                NormalSkillId = index;
                MagicInfoVO magicInfoVO = MagicInfoVO.GetMagicInfoVO(index);
                if (magicInfoVO != null)
                {
                    image.SetSprite(magicInfoVO.GetMagicIcon(), false);
                }
            }
            else
            {
                RoleSkillIDsVO data = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);
                MagicInfoVO baseMagicInfoVO = MagicInfoVO.GetMagicInfoVO(data.BaseSkill);
                if (baseMagicInfoVO != null)
                {
                    NormalSkillId = baseMagicInfoVO.GetNormalSkill();
                    if (image)
                    {
                        if (NormalSkillId == baseMagicInfoVO.ID)
                        {
                            image.SetSprite(baseMagicInfoVO.GetMagicIcon(), false);
                        }
                        else
                        {
                            MagicInfoVO normalMagicInfoVO = MagicInfoVO.GetMagicInfoVO(NormalSkillId);
                            if (normalMagicInfoVO != null)
                            {
                                image.SetSprite(normalMagicInfoVO.GetMagicIcon(), false);
                            }
                            else
                            {
                                image.SetSprite(baseMagicInfoVO.GetMagicIcon(), false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the ten main slots from the role's base skills and the current using-skill
        /// list. It then writes the resulting base-slot ids back to the server when they differ
        /// from the using list. Base slots are resolved in this order: locked, empty, auto-filled
        /// from the base skill, replaced by a passive, replaced by an AoYi action.
        /// </summary>
        public void InitSkillPanel(bool forceRefresh = false)
        {
            RoleSkillIDsVO data = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);
            this.UpdateNormalSkill(null);
            List<int> usingSkillIdList = Global.GetUsingSkillIdList();
            // Without forceRefresh the rebuild is skipped when the using list is non-empty and
            // matches CurQuickBarKeysList element by element. For example, [101,102,0,0,0] against
            // the same list returns early. An empty using list always rebuilds.
            if (!forceRefresh)
            {
                bool isSame;
                if ((this.CurQuickBarKeysList.Count == usingSkillIdList.Count) && (usingSkillIdList.Count != 0))
                {
                    isSame = true;
                    for (int j = 0; j < usingSkillIdList.Count; j++)
                    {
                        if (usingSkillIdList[j] != this.CurQuickBarKeysList[j])
                        {
                            isSame = false;
                            break;
                        }
                    }
                    if (isSame)
                    {
                        return;
                    }
                }
            }
            // If the stored quick-bar string has three '|' segments and the second is not "0",
            // bRealActive is false and empty slots are not auto-filled with base skills. Strings
            // this method sends always end in "|0|0", so they keep auto-fill on.
            string[] strArray = Global.Data.roleData.MainQuickBarKeys.Split(new char[] { '|' });
            bool bRealActive = true;
            if ((strArray.Length == 3) && (strArray[1] != "0"))
            {
                bRealActive = false;
            }
            // New SkillCoolDownUI objects are created on every rebuild, while joystick items are
            // reused through GetJoyItem. That is why every path below that blanks or fills a slot
            // rebinds the item's SkillCoolDownItem.
            this.SystemOpenFiveSkillId = 0;
            this.SkillIconList.Clear();
            this.CurQuickBarKeysList.Clear();
            AutoFightSkillList.Clear();
            for (int i = 0; i < 10; i++)
            {
                SkillCoolDownUI item = new SkillCoolDownUI();
                this.SkillIconList.Add(item);
                PrefabWidget widgetByName = this.mMainWindow.GetWidgetByName("SkillItem_C_" + i) as PrefabWidget;
                TMImage bgImage = this.mMainWindow.GetWidgetByName("SkillItem_C_" + i + "_BG") as TMImage;
                if (widgetByName)
                {
                    item.prefabWidget = widgetByName;
                    item.Icon = widgetByName.GetWidgetByName("TMImage_Icon") as TMImage;
                    item.IconLock = widgetByName.GetWidgetByName("TMImage_Locked") as TMImage;
                    item.Text_Limit = widgetByName.GetWidgetByName("Text_Limit") as TMTextBlock;
                    item.CastPanel = widgetByName.GetWidgetByName("CastPanel") as CanvasPanel;
                    item.Text_Cast = widgetByName.GetWidgetByName("Text_Cast") as TMTextBlock;
                    item.Image_Mask = widgetByName.GetWidgetByName("Image_CD") as Image;
                    // Masks start at Alpha -1 with isCircle 0, the same starting state used for
                    // buff, BianShen and FlyGame masks.
                    item.Image_Mask.SetMaterialProperty("Alpha", -1f);
                    item.Image_Mask.SetMaterialProperty("isCircle", 0f);
                    item.Image_MaskOut = widgetByName.GetWidgetByName("Image_OtherCD") as Image;
                    item.Image_MaskOut.SetMaterialProperty("Alpha", -1f);
                    item.Image_MaskOut.SetMaterialProperty("isCircle", 0f);
                    item.prefabWidgetEffect = widgetByName.GetWidgetByName("SkillEffect") as PrefabWidget;
                    item.YuShuRu_Effect = item.prefabWidgetEffect.GetWidgetByName("YuShuRu_Effect");
                    TMImage stickImage = widgetByName.GetWidgetByName("TMImage_Stick") as TMImage;
                    TMImage stickBgImage = widgetByName.GetWidgetByName("TMImage_StickBG") as TMImage;
                    TMImage stickRedBgImage = widgetByName.GetWidgetByName("TMImage_StickRedBG") as TMImage;
                    item.TMImage_Black = widgetByName.GetWidgetByName("TMImage_Black") as TMImage;
                    stickRedBgImage.SetVisibility(false, false, false);
                    stickImage.renderOpacity = 0f;
                    stickBgImage.renderOpacity = 0f;
                    item.Text_Cast.text = "";
                    if (item.Text_Limit)
                    {
                        item.Text_Limit.text = "";
                    }
                    item.TMImage_BG = bgImage;
                    item.IconPos = i;
                    if (this.mIsFirst)
                    {
                        item.MaskAlpha = 1f;
                    }
                    // Slots 0 to 4 are base slots; anything past the end of the using list is
                    // treated as 0 (no chosen skill).
                    if (i < 5)
                    {
                        SkillData skillData = null;
                        int skill_id = 0;
                        if (i < usingSkillIdList.Count)
                        {
                            skill_id = usingSkillIdList[i];
                        }
                        int baseSkillId = data.SkillList[i];
                        SkillData skillDataByID = SkillManager.GetSkillDataByID(baseSkillId);
                        skillData = SkillManager.GetSkillDataByID(skill_id);
                        // Locked slot: its base skill has no SkillData or is not really active.
                        // The slot shows the lock and limit text, records 0, and keeps its
                        // previous SkillID and joystick binding. Slot 4 remembers its base id so
                        // that RefreshSkillSystemOpen can unlock it later.
                        if ((skillDataByID == null) || !skillDataByID.IsRealActive)
                        {
                            string limitText = this.mLogic.GetSkillIconLockLimit(baseSkillId);
                            if (item.Text_Limit)
                            {
                                item.Text_Limit.text = limitText;
                            }
                            item.Icon.SetVisibility(false, false, false);
                            if (item.CastPanel)
                            {
                                item.CastPanel.SetVisibility(false, false, false);
                            }
                            if (item.IconLock)
                            {
                                item.IconLock.SetVisibility(true, false, false);
                            }
                            if (i == 4)
                            {
                                this.SystemOpenFiveSkillId = baseSkillId;
                            }
                            this.CurQuickBarKeysList.Add(0);
                            continue;
                        }
                        // Empty slot: slot 4 with no chosen skill, or a chosen id that has no
                        // SkillData. The slot is blanked with SkillID 0, and its joystick item is
                        // rebound to the blank UI so it no longer points at the previous rebuild's
                        // UI.
                        if (((i == 4) && (skill_id <= 0)) || ((skill_id > 0) && (skillData == null)))
                        {
                            item.Icon.SetVisibility(false, false, false);
                            item.SkillID = 0;
                            SkillJoystickItem joyItem = this.GetJoyItem(i);
                            if (joyItem != null)
                            {
                                joyItem.SkillCoolDownItem = item;
                            }
                            if (item.IconLock)
                            {
                                item.IconLock.SetVisibility(false, false, false);
                            }
                            if (item.CastPanel)
                            {
                                item.CastPanel.SetVisibility(false, false, false);
                            }
                            this.CurQuickBarKeysList.Add(0);
                            continue;
                        }
                        // Auto-fill: with bRealActive and no chosen skill (slots 0 to 3 here,
                        // since slot 4 was handled above), the slot takes its base skill and marks
                        // it really active.
                        if (bRealActive && (skill_id <= 0))
                        {
                            skillDataByID.IsRealActive = true;
                            skillData = skillDataByID;
                            skill_id = baseSkillId;
                        }
                        if (skillData == null)
                        {
                            skillData = SkillManager.GetSkillDataByID(skill_id);
                        }
                        // After the checks above, skillData can only be null here when skill_id is
                        // 0 or less and auto-fill is off. That slot records 0 and is blanked just
                        // below.
                        if (skillData == null)
                        {
                            this.CurQuickBarKeysList.Add(0);
                        }
                        else
                        {
                            this.CurQuickBarKeysList.Add(skill_id);
                        }
                        if (!bRealActive && (skillData == null))
                        {
                            item.Icon.SetVisibility(false, false, false);
                            item.SkillID = 0;
                            SkillJoystickItem joyItem1 = this.GetJoyItem(i);
                            if (joyItem1 != null)
                            {
                                joyItem1.SkillCoolDownItem = item;
                            }
                            if (item.IconLock)
                            {
                                item.IconLock.SetVisibility(false, false, false);
                            }
                            if (item.CastPanel)
                            {
                                item.CastPanel.SetVisibility(false, false, false);
                            }
                            continue;
                        }
                        // Passive replacement: the first passive entry of type 1 replaces the slot
                        // skill with its Params id and ends both loops. Entries of type 0x19 seen
                        // before that set hasAoYiPassive, which widens the AoYi lookup below.
                        bool bFind = false;
                        bool hasAoYiPassive = false;
                        List<SkillData> passiveDataByBaseSkillId = SkillManager.GetPassiveDataByBaseSkillId(skill_id);
                        for (int k = 0; k < passiveDataByBaseSkillId.Count; k++)
                        {
                            List<RolePassiveSkillVO> rolePassiveSkillVOList = RolePassiveSkillVO.GetRolePassiveSkillVOList(passiveDataByBaseSkillId[k].SkillID, passiveDataByBaseSkillId[k].SkillLevel);
                            if (rolePassiveSkillVOList != null)
                            {
                                for (int m = 0; m < rolePassiveSkillVOList.Count; m++)
                                {
                                    if (rolePassiveSkillVOList[m].Type == 1)
                                    {
                                        skill_id = rolePassiveSkillVOList[m].Params;
                                        skillData = SkillManager.GetSkillDataByID(skill_id);
                                        bFind = true;
                                        break;
                                    }
                                    if (rolePassiveSkillVOList[m].Type == 0x19)
                                    {
                                        hasAoYiPassive = true;
                                    }
                                }
                                if (bFind)
                                {
                                    break;
                                }
                            }
                        }
                        // AoYi replacement, tried only when no passive replaced the skill. The
                        // first action containing a type-1 entry decides: the first such entry
                        // whose target has SkillData replaces the skill. Once an action has a
                        // type-1 entry, later actions are not tried even if no target was found.
                        // The error log fires when the last type entry is type 1.
                        if (!bFind && (skillData != null))
                        {
                            List<AoYiActionsVO> aoYiActionsList = null;
                            if (hasAoYiPassive)
                            {
                                aoYiActionsList = SkillManager.GetAllActiveAoYiActionsVOList(skillData.SkillID);
                            }
                            else if (skillData.RelateSkillID > 0)
                            {
                                aoYiActionsList = new List<AoYiActionsVO>();
                                aoYiActionsList.Add(SkillManager.GetAoYiActionsVO(skillData.RelateSkillID));
                            }
                            if (aoYiActionsList != null)
                            {
                                bool foundReplace = false;
                                for (int n = 0; n < aoYiActionsList.Count; n++)
                                {
                                    AoYiActionsVO aoYiActions = aoYiActionsList[n];
                                    if (aoYiActions != null)
                                    {
                                        for (int typeIndex = 0; typeIndex < aoYiActions.Type.Length; typeIndex++)
                                        {
                                            if (aoYiActions.Type[typeIndex] == 1)
                                            {
                                                foundReplace = true;
                                                SkillData newSkillData = SkillManager.GetSkillDataByID(aoYiActions.Params[typeIndex]);
                                                if (newSkillData != null)
                                                {
                                                    skill_id = aoYiActions.Params[typeIndex];
                                                    skillData = newSkillData;
                                                    break;
                                                }
                                                if (typeIndex == (aoYiActions.Type.Length - 1))
                                                {
                                                    Debug.LogError("xxx无此奥义效果的技能，原技能：" + skill_id + " | 新技能：" + aoYiActions.Params, false, false);
                                                }
                                            }
                                        }
                                    }
                                    if (foundReplace)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        // The final, possibly replaced, id goes to the slot and to the auto-fight
                        // list, while CurQuickBarKeysList keeps the pre-replacement id recorded
                        // above.
                        this.InitSkillItem(item, skill_id, skillData, false);
                        if (skillData != null)
                        {
                            AutoFightSkillList.Add(skill_id);
                        }
                        continue;
                    }
                    // Follow-up slot: its parent (index i - 5) was built earlier in this loop. A
                    // parent with a LianJiChildSkill initialises this slot as LianJi. The slot
                    // stays hidden until RefreshSkillButton opens it through SetOuSkillIconEnable.
                    SkillCoolDownUI parentItem = this.SkillIconList[i - 5];
                    if ((parentItem.CurMagicInfoVO != null) && (parentItem.CurMagicInfoVO.LianJiChildSkill > 0))
                    {
                        this.InitSkillItem(item, parentItem.CurMagicInfoVO.LianJiChildSkill, null, true);
                    }
                    item.SetPrefabVisibility(false);
                }
            }
            // Server sync, only when auto-fill is on and the slot ids differ from the using list.
            // For example, [101,102,103,0,0] becomes "101,102,103,0,0|0|0". It is sent only when
            // at least one slot is non-zero and the string differs from the stored
            // MainQuickBarKeys.
            if (bRealActive)
            {
                bool keysUnchanged = true;
                if (usingSkillIdList.Count == this.CurQuickBarKeysList.Count)
                {
                    for (int idx = 0; idx < usingSkillIdList.Count; idx++)
                    {
                        if (usingSkillIdList[idx] != this.CurQuickBarKeysList[idx])
                        {
                            keysUnchanged = false;
                            break;
                        }
                    }
                }
                else
                {
                    keysUnchanged = false;
                }
                if (!keysUnchanged)
                {
                    int emptyCount = 0;
                    StringBuilder builder = new StringBuilder();
                    for (int idx = 0; idx < this.CurQuickBarKeysList.Count; idx++)
                    {
                        if (idx != 0)
                        {
                            builder.Append(",");
                        }
                        builder.Append(this.CurQuickBarKeysList[idx]);
                        if (this.CurQuickBarKeysList[idx] == 0)
                        {
                            emptyCount++;
                        }
                    }
                    builder.Append("|0|0");
                    if ((this.CurQuickBarKeysList.Count > emptyCount) && (builder.ToString() != Global.Data.roleData.MainQuickBarKeys))
                    {
                        SkillUIModule.Send_UseSkillOrder(builder.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Binds a slot UI to a skill and to its joystick item. Nothing happens when the skill has
        /// no MagicInfoVO. IsJiHuo is true when SkillData exists or for a LianJi slot; it controls
        /// the icon, the lock icon and, for cast skills, the charge panel. LianJi slots show
        /// Image_MaskOut instead of Image_Mask. The delegates are reassigned on every call, so a
        /// reused joystick item always acts on the current slot UI and skill id.
        /// </summary>
        public void InitSkillItem(SkillCoolDownUI item, int skillId, SkillData skillData, bool isLianJi = false)
        {
            int iconPos = item.IconPos;
            MagicInfoVO magicInfoVO = MagicInfoVO.GetMagicInfoVO(skillId);
            if (magicInfoVO != null)
            {
                item.IsLianJi = isLianJi;
                item.Image_MaskOut.SetVisibility(isLianJi, false, false);
                item.Image_Mask.SetVisibility(!isLianJi, false, false);
                item.IsJiHuo = (skillData != null) || isLianJi;
                item.CurMagicInfoVO = magicInfoVO;
                item.CurSkillData = skillData;
                item.SkillID = skillId;
                if (item.Text_Limit)
                {
                    item.Text_Limit.text = "";
                }
                item.Icon.SetVisibility(item.IsJiHuo, false, false);
                item.Icon.SetSprite(magicInfoVO.GetMagicIcon(), false, false, 1f);
                if (item.IconLock)
                {
                    item.IconLock.SetVisibility(!item.IsJiHuo, false, false);
                }
                if (item.CastPanel)
                {
                    item.CastPanel.SetVisibility(item.IsJiHuo && item.IsCastSkill, false, false);
                }
                // A cast skill with no charges gets its charge timer restored. For example,
                // XDStartTime 10000 plus GetCastCountCD 5000 plus 200 gives an end time of 15200.
                if (item.IsCastSkill && item.IsJiHuo)
                {
                    this.SetSkillCastText(skillId, skillData.XDCount, 0L);
                    if (skillData.XDCount == 0)
                    {
                        long castEndTime = (skillData.XDStartTime + magicInfoVO.GetCastCountCD) + 200L;
                        SkillManager.AddXuDianCD(skillId, castEndTime);
                        item.EndAssaultMillisecs = castEndTime;
                    }
                }
                // The item for this icon position is reused when it exists; otherwise one is
                // created with ItemId = IconPos. Its stick images are offset by position: slots
                // 0/5 and 4/9 use shifted offsets, and all others use the default offset.
                SkillJoystickItem joyItem = this.GetJoyItem(iconPos);
                if (joyItem != null)
                {
                    joyItem.SkillCoolDownItem = item;
                }
                else
                {
                    TMImage dragImage = item.prefabWidget.GetWidgetByName("TMImage_Drag") as TMImage;
                    TMImage stickImage = item.prefabWidget.GetWidgetByName("TMImage_Stick") as TMImage;
                    TMImage stickBgImage = item.prefabWidget.GetWidgetByName("TMImage_StickBG") as TMImage;
                    TMImage stickRedBgImage = item.prefabWidget.GetWidgetByName("TMImage_StickRedBG") as TMImage;
                    joyItem = new SkillJoystickItem(iconPos);
                    if ((iconPos == 0) || (iconPos == 5))
                    {
                        stickImage.slotPosition = new Vector2(38f, 18f);
                        stickBgImage.slotPosition = new Vector2(-87f, -107f);
                        stickRedBgImage.slotPosition = new Vector2(-87f, -107f);
                    }
                    else if ((iconPos == 4) || (iconPos == 9))
                    {
                        stickImage.slotPosition = new Vector2(18f, 38f);
                        stickBgImage.slotPosition = new Vector2(-107f, -87f);
                        stickRedBgImage.slotPosition = new Vector2(-107f, -87f);
                    }
                    else
                    {
                        stickImage.slotPosition = new Vector2(38f, 38f);
                        stickBgImage.slotPosition = new Vector2(-87f, -87f);
                        stickRedBgImage.slotPosition = new Vector2(-87f, -87f);
                    }
                    joyItem.InitDragSkill(item, dragImage, stickImage, stickBgImage, stickRedBgImage, this.TMButton_SkillCancel);
                    this.SkillJoystickList.Add(joyItem);
                }
                // While pressed, the slot is raised to z-order 3 and its skill effect is shown.
                // XuLi skills start their attack at press-down. All delegates do nothing while
                // GameScene.DisableInput is set.
                joyItem.PressAction = delegate (SkillJoystickItem s, bool p) {
                    if (!GameInstance.Game.GameScene.DisableInput)
                    {
                        SkillJoystickManager.instance.ShowSkillEffect(p, skillId);
                        this.UpdateSkillIconDisable();
                        item.prefabWidget.SetZorder(p ? 3 : 1);
                        if (((p && (s.SkillCoolDownItem.CurMagicInfoVO != null)) && s.SkillCoolDownItem.CurMagicInfoVO.IsXuLiSkill))
                        {
                            GameInstance.Game.GameScene.ExternalSkillAttack(skillId, 3f, 3f, null, false);
                        }
                    }
                };
                // LastHandleTime is refreshed on every drag, even while input is disabled.
                joyItem.DragAction = delegate (Vector2 p) {
                    GameInstance.LocalData.LastHandleTime = Time.milliseconds;
                    if (!GameInstance.Game.GameScene.DisableInput)
                    {
                        SkillJoystickManager.instance.DragSkillJoystickVector(skillId, p);
                    }
                };
                // Firing rules: cast skills need at least one charge. Other skills need IsJiHuo
                // and a finished cooldown (MaskAlpha 1 or more, which includes the sentinel 2),
                // except LianJi slots, which skip the cooldown check. XuLi skills swap in the
                // variant for charge time t.
                joyItem.AttackAction = delegate (Vector2 vec, long target, int t) {
                    if (!GameInstance.Game.GameScene.DisableInput)
                    {
                        if (item.IsCastSkill)
                        {
                            if (item.CurSkillData.XDCount <= 0)
                            {
                                return;
                            }
                        }
                        else if (!item.IsJiHuo || ((item.MaskAlpha < 1f) && !item.IsLianJi))
                        {
                            return;
                        }
                        bool bFind = true;
                        int skillID = skillId;
                        if ((item.CurMagicInfoVO != null) && item.CurMagicInfoVO.IsXuLiSkill)
                        {
                            skillID = item.CurMagicInfoVO.GetXuLiSkillID(t);
                        }
                        // A drag vector below 0.01 on both axes counts as a tap and uses the 3, 3
                        // defaults that the other callers pass. A target of 0 or less means no
                        // target sprite.
                        if ((Mathf.Abs(vec.x) < 0.01f) && (Mathf.Abs(vec.y) < 0.01f))
                        {
                            bFind = GameInstance.Game.GameScene.ExternalSkillAttack(skillID, 3f, 3f, (target <= 0L) ? null : ObjectsManager.FindSprite(target), false);
                        }
                        else
                        {
                            bFind = GameInstance.Game.GameScene.ExternalSkillAttack(skillID, vec.x, vec.y, (target <= 0L) ? null : ObjectsManager.FindSprite(target), false);
                        }
                        // ClickSkill is raised whether or not the attack was accepted. The
                        // pre-input highlight follows only an accepted attack.
                        UIEventCenter.Instance.Execute(EventType.ClickSkill, new object[] { skillID });
                        if (bFind)
                        {
                            this.PlayYuShuRu_Effect(item);
                        }
                        item.prefabWidgetEffect.SetVisibility(true, false, false);
                        item.prefabWidgetEffect.GetWidgetByName("ClickEffect").SetVisibility(true, false, false);
                        item.prefabWidgetEffect.PlayUMGAnimationByName("ClickEffect_AnimN", 0f, 1, 0, 1f, false);
                    }
                };
            }
        }

        /// <summary>
        /// Builds the buff button. Its SkillCoolDownUI starts active with MaskAlpha 1, and its
        /// joystick item uses ItemId 0x7e5, outside both the main (0 to 9) and BianShen (10 to 14)
        /// ranges. The delegates read CurMagicInfoVO when called, so they follow whatever
        /// UpdateBuffSkillData later assigns. The button starts with ShowBuffJoy off and its
        /// backgrounds hidden, and is visible only when OccupationID equals 0x1f.
        /// </summary>
        public void InitBuffJoyStick(PrefabWidget pw, TMImage buffImageBG, TMImage buffImageBak)
        {
            this.BuffSkillPrefab = pw;
            this.BuffImageBG = buffImageBG;
            this.BuffImageBak = buffImageBak;
            this.BuffSkillCoolDownUI = new SkillCoolDownUI();
            SkillCoolDownUI buffSkillCoolDownUI = this.BuffSkillCoolDownUI;
            buffSkillCoolDownUI.MaskAlpha = 1f;
            buffSkillCoolDownUI.IsJiHuo = true;
            buffSkillCoolDownUI.prefabWidget = pw;
            buffSkillCoolDownUI.Icon = pw.GetWidgetByName("TMImage_Icon") as TMImage;
            buffSkillCoolDownUI.IconLock = pw.GetWidgetByName("TMImage_Locked") as TMImage;
            if (buffSkillCoolDownUI.IconLock)
            {
                buffSkillCoolDownUI.IconLock.SetVisibility(false, false, false);
            }
            buffSkillCoolDownUI.Text_Limit = pw.GetWidgetByName("Text_Limit") as TMTextBlock;
            if (buffSkillCoolDownUI.Text_Limit)
            {
                buffSkillCoolDownUI.Text_Limit.text = "";
            }
            buffSkillCoolDownUI.CastPanel = pw.GetWidgetByName("CastPanel") as CanvasPanel;
            if (buffSkillCoolDownUI.CastPanel)
            {
                buffSkillCoolDownUI.CastPanel.SetVisibility(false, false, false);
            }
            buffSkillCoolDownUI.Text_Cast = pw.GetWidgetByName("Text_Cast") as TMTextBlock;
            if (buffSkillCoolDownUI.Text_Cast)
            {
                buffSkillCoolDownUI.Text_Cast.text = "";
            }
            buffSkillCoolDownUI.Image_Mask = pw.GetWidgetByName("Image_CD") as Image;
            buffSkillCoolDownUI.Image_Mask.SetMaterialProperty("Alpha", -1f);
            buffSkillCoolDownUI.Image_Mask.SetMaterialProperty("isCircle", 0f);
            buffSkillCoolDownUI.prefabWidgetEffect = pw.GetWidgetByName("SkillEffect") as PrefabWidget;
            buffSkillCoolDownUI.TMImage_Black = pw.GetWidgetByName("TMImage_Black") as TMImage;
            buffSkillCoolDownUI.prefabWidgetEffect = pw.GetWidgetByName("SkillEffect") as PrefabWidget;
            buffSkillCoolDownUI.YuShuRu_Effect = buffSkillCoolDownUI.prefabWidgetEffect.GetWidgetByName("YuShuRu_Effect");
            buffSkillCoolDownUI.TMImage_BG = buffImageBG;
            this.BuffJoystickItem = new SkillJoystickItem(0x7e5);
            this.SkillJoystickList.Add(this.BuffJoystickItem);
            TMImage drawSkillCancelImage = pw.GetWidgetByName("TMImage_Drag") as TMImage;
            TMImage skillRunImage = pw.GetWidgetByName("TMImage_Stick") as TMImage;
            TMImage skillBgImage = pw.GetWidgetByName("TMImage_StickBG") as TMImage;
            TMImage skillRedBg = pw.GetWidgetByName("TMImage_StickRedBG") as TMImage;
            this.BuffJoystickItem.InitDragSkill(buffSkillCoolDownUI, drawSkillCancelImage, skillRunImage, skillBgImage, skillRedBg, this.TMButton_SkillCancel);
            // Mirrors the main-slot press handler but takes the skill id from the buff UI at call
            // time.
            this.BuffJoystickItem.PressAction = delegate (SkillJoystickItem s, bool p) {
                if (!GameInstance.Game.GameScene.DisableInput)
                {
                    SkillJoystickManager.instance.ShowSkillEffect(p, buffSkillCoolDownUI.CurMagicInfoVO.ID);
                    this.UpdateSkillIconDisable();
                    buffSkillCoolDownUI.prefabWidget.SetZorder(p ? 3 : 1);
                    if (((p && (s.SkillCoolDownItem.CurMagicInfoVO != null)) && s.SkillCoolDownItem.CurMagicInfoVO.IsXuLiSkill))
                    {
                        GameInstance.Game.GameScene.ExternalSkillAttack(buffSkillCoolDownUI.CurMagicInfoVO.ID, 3f, 3f, null, false);
                    }
                }
            };
            this.BuffJoystickItem.DragAction = delegate (Vector2 p) {
                GameInstance.LocalData.LastHandleTime = Time.milliseconds;
                if (!GameInstance.Game.GameScene.DisableInput)
                {
                    SkillJoystickManager.instance.DragSkillJoystickVector(buffSkillCoolDownUI.CurMagicInfoVO.ID, p);
                }
            };
            // Applies the same charge and cooldown gating as the main slots, but to the buff UI's
            // current skill.
            this.BuffJoystickItem.AttackAction = delegate (Vector2 vec, long target, int t) {
                if (!GameInstance.Game.GameScene.DisableInput)
                {
                    if (buffSkillCoolDownUI.IsCastSkill)
                    {
                        if (buffSkillCoolDownUI.CurSkillData.XDCount <= 0)
                        {
                            return;
                        }
                    }
                    else if (!buffSkillCoolDownUI.IsJiHuo || ((buffSkillCoolDownUI.MaskAlpha < 1f) && !buffSkillCoolDownUI.IsLianJi))
                    {
                        return;
                    }
                    int skillId = buffSkillCoolDownUI.CurMagicInfoVO.ID;
                    if ((buffSkillCoolDownUI.CurMagicInfoVO != null) && buffSkillCoolDownUI.CurMagicInfoVO.IsXuLiSkill)
                    {
                        skillId = buffSkillCoolDownUI.CurMagicInfoVO.GetXuLiSkillID(t);
                    }
                    bool attacked = true;
                    if ((Mathf.Abs(vec.x) < 0.01f) && (Mathf.Abs(vec.y) < 0.01f))
                    {
                        attacked = GameInstance.Game.GameScene.ExternalSkillAttack(skillId, 3f, 3f, (target <= 0L) ? null : ObjectsManager.FindSprite(target), false);
                    }
                    else
                    {
                        attacked = GameInstance.Game.GameScene.ExternalSkillAttack(skillId, vec.x, vec.y, (target <= 0L) ? null : ObjectsManager.FindSprite(target), false);
                    }
                    UIEventCenter.Instance.Execute(EventType.ClickSkill, new object[] { skillId });
                    if (attacked)
                    {
                        this.PlayYuShuRu_Effect(buffSkillCoolDownUI);
                    }
                    buffSkillCoolDownUI.prefabWidgetEffect.SetVisibility(true, false, false);
                    buffSkillCoolDownUI.prefabWidgetEffect.GetWidgetByName("ClickEffect").SetVisibility(true, false, false);
                    buffSkillCoolDownUI.prefabWidgetEffect.PlayUMGAnimationByName("ClickEffect_AnimN", 0f, 1, 0, 1f, false);
                }
            };
            ShowBuffJoy = false;
            buffImageBak.SetVisibility(false, false, false);
            buffImageBG.SetVisibility(false, false, false);
            buffSkillCoolDownUI.Icon.SetVisibility(buffSkillCoolDownUI.CurMagicInfoVO != null, false, false);
            this.BuffSkillPrefab.SetVisibility(Global.Data.roleData.OccupationID == 0x1f, false, false);
        }

        /// <summary>
        /// Assigns a buff skill, replaced one level through ReplaceSkillID when set. It shows the
        /// button, enables the buff cooldown redraw through ShowBuffJoy and re-inits the joystick
        /// item with the final id. A null skillData, or a missing buff item or UI, removes the
        /// buff. A skill id of 0 or one without MagicInfoVO changes nothing.
        /// </summary>
        public void UpdateBuffSkillData(SkillData skillData)
        {
            if (((this.BuffJoystickItem != null) && (this.BuffSkillCoolDownUI != null)) && (skillData != null))
            {
                int skillID = skillData.SkillID;
                MagicInfoVO magicInfoVO = (skillID > 0) ? MagicInfoVO.GetMagicInfoVO(skillID) : null;
                if (magicInfoVO != null)
                {
                    if (magicInfoVO.ReplaceSkillID > 0)
                    {
                        skillID = magicInfoVO.ReplaceSkillID;
                        magicInfoVO = MagicInfoVO.GetMagicInfoVO(skillID);
                    }
                    this.BuffSkillCoolDownUI.CurMagicInfoVO = magicInfoVO;
                    this.BuffSkillCoolDownUI.SkillID = skillID;
                    this.BuffSkillCoolDownUI.IsJiHuo = true;
                    this.BuffSkillCoolDownUI.CurSkillData = skillData;
                    if (this.BuffSkillCoolDownUI.CastPanel)
                    {
                        this.BuffSkillCoolDownUI.CastPanel.SetVisibility(this.BuffSkillCoolDownUI.IsCastSkill, false, false);
                    }
                    if (this.BuffSkillCoolDownUI.IsCastSkill && (skillData != null))
                    {
                        this.SetSkillCastText(skillID, this.BuffSkillCoolDownUI.CurSkillData.XDCount, 0L);
                        // A cast skill with no charges restores its charge timer the same way
                        // InitSkillItem does: XDStartTime + GetCastCountCD + 200.
                        if (skillData.XDCount == 0)
                        {
                            long castEndTime = (skillData.XDStartTime + magicInfoVO.GetCastCountCD) + 200L;
                            SkillManager.AddXuDianCD(skillID, castEndTime);
                            this.BuffSkillCoolDownUI.EndAssaultMillisecs = castEndTime;
                        }
                    }
                    this.BuffSkillCoolDownUI.Icon.SetVisibility(this.BuffSkillCoolDownUI.CurMagicInfoVO != null, false, false);
                    this.BuffSkillCoolDownUI.Icon.SetSprite(magicInfoVO.GetMagicIcon(), false, false, 1f);
                    this.BuffJoystickItem.InitData(skillID);
                    ShowBuffJoy = true;
                    this.BuffImageBak.SetVisibility(true, false, false);
                    this.BuffSkillPrefab.SetVisibility(true, false, false);
                }
            }
            else
            {
                this.RemoveBuffSkillData();
            }
        }

        /// <summary>
        /// Hides the buff backgrounds and leaves the button visible only for the 0x1f occupation. A
        /// held buff press is dropped through ResetJoystickState. SkillID 0 makes CheckCDMaskCD
        /// ignore the buff UI, and the mask is cleared to 0.
        /// </summary>
        public void RemoveBuffSkillData()
        {
            ShowBuffJoy = false;
            if (this.BuffImageBG)
            {
                this.BuffImageBG.SetVisibility(false, false, false);
            }
            if (this.BuffImageBak)
            {
                this.BuffImageBak.SetVisibility(false, false, false);
            }
            if (this.BuffSkillPrefab)
            {
                this.BuffSkillPrefab.SetVisibility((Global.Data.roleData.OccupationID == 0x1f) ? true : false, false, false);
            }
            if (this.BuffJoystickItem.IsPress)
            {
                this.ResetJoystickState();
            }
            this.BuffSkillCoolDownUI.SkillID = 0;
            this.BuffSkillCoolDownUI?.Icon?.SetVisibility(false, false, false);
            this.BuffSkillCoolDownUI?.Image_Mask?.SetMaterialProperty("Alpha", 0f);
        }

        /// <summary>
        /// Builds the pet button. JoyStickPetSkill supplies the widgets, and the joystick item gets
        /// ItemId 0x3e9 and IsPetSkill so that PC key 20 finds it. The delegates read
        /// PetJoyStick.SkillID[CurrentIndex] when called, so switching the current pet skill needs
        /// no rebinding.
        /// </summary>
        public void InitPetJoyStick(PrefabWidget pw, PrefabWidget petPw)
        {
            SkillCoolDownUI skillItem = new SkillCoolDownUI();
            this.PetJoystickItem = new SkillJoystickItem(0x3e9);
            this.PetJoyStick = new JoyStickPetSkill(skillItem, pw, this.PetJoystickItem, petPw);
            skillItem.prefabWidgetEffect = this.PetJoyStick.Prefab_Effect;
            skillItem.TMImage_Black = this.PetJoyStick.TMImage_Black;
            this.SkillJoystickList.Add(this.PetJoystickItem);
            this.PetJoystickItem.IsPetSkill = true;
            this.PetJoystickItem.InitDragSkill(skillItem, this.PetJoyStick.TMImage_Drag, this.PetJoyStick.TMImage_stick, this.PetJoyStick.TMImage_stickBg, this.PetJoyStick.TMImage_stickRedBg, this.TMButton_SkillCancel);
            this.PetJoystickItem.PressAction = delegate (SkillJoystickItem s, bool p) {
                // A press with no pet skill is ignored, but a release always passes so the effect
                // and z-order are restored.
                if (!GameInstance.Game.GameScene.DisableInput && ((this.PetJoyStick.SkillID[this.PetJoyStick.CurrentIndex] > 0) || !p))
                {
                    SkillJoystickManager.instance.ShowSkillEffect(p, this.PetJoyStick.SkillID[this.PetJoyStick.CurrentIndex]);
                    this.UpdateSkillIconDisable();
                    skillItem.prefabWidget.SetZorder(p ? 3 : 1);
                }
            };
            this.PetJoystickItem.DragAction = delegate (Vector2 p) {
                GameInstance.LocalData.LastHandleTime = Time.milliseconds;
                if (!GameInstance.Game.GameScene.DisableInput)
                {
                    SkillJoystickManager.instance.DragSkillJoystickVector(this.PetJoyStick.SkillID[this.PetJoyStick.CurrentIndex], p);
                }
            };
            // Attacks whenever a pet skill is set; there is no charge or cooldown check here. It
            // raises both ClickSkill and ClickPetSkill.
            this.PetJoystickItem.AttackAction = delegate (Vector2 vec, long target, int t) {
                int skillId = this.PetJoyStick.SkillID[this.PetJoyStick.CurrentIndex];
                if ((!GameInstance.Game.GameScene.DisableInput && (skillId > 0)))
                {
                    bool bFind = true;
                    if ((Mathf.Abs(vec.x) < 0.01f) && (Mathf.Abs(vec.y) < 0.01f))
                    {
                        bFind = GameInstance.Game.GameScene.ExternalSkillAttack(skillId, 3f, 3f, (target <= 0L) ? null : ObjectsManager.FindSprite(target), false);
                    }
                    else
                    {
                        bFind = GameInstance.Game.GameScene.ExternalSkillAttack(skillId, vec.x, vec.y, (target <= 0L) ? null : ObjectsManager.FindSprite(target), false);
                    }
                    UIEventCenter.Instance.Execute(EventType.ClickSkill, new object[] { skillId });
                    UIEventCenter.Instance.Execute(EventType.ClickPetSkill, new object[] { skillId });
                    skillItem.prefabWidgetEffect.SetVisibility(true, false, false);
                    skillItem.prefabWidgetEffect.GetWidgetByName("ClickEffect").SetVisibility(true, false, false);
                    skillItem.prefabWidgetEffect.PlayUMGAnimationByName("ClickEffect_AnimPet", 0f, 1, 0, 1f, false);
                }
            };
        }

        /// <summary>
        /// Switches the BianShen bar, acting only when the id changes. An id of 0 or less clears
        /// BianShenSkillList. Otherwise the skill list comes from the magic-soul module: entry 0
        /// feeds DButton_NorAttack and entries 1 to 5 feed slots SkillItem_BS_0 to SkillItem_BS_4,
        /// so the list is indexed up to 5. Slot joystick items use ItemId k + 10 and are reused
        /// when present.
        /// </summary>
        public void InitBianShenSkill(int id, PrefabWidget mMainWindow, TMButton btn = null, PrefabWidget effect = null)
        {
            if (this.CurrentBianShenId != id)
            {
                this.CurrentBianShenId = id;
                if (this.CurrentBianShenId <= 0)
                {
                    BianShenSkillList.Clear();
                }
                else
                {
                    BianShenVO data = ConfigVO<BianShenVO>.Instance.GetData(GameInstance.Game.GameScene.Leader.BianShenID);
                    if (data != null)
                    {
                        List<int> skillIDList = (List<int>) HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.MagicSoulSkillModule", "GetBianShenSkillList", new object[] { data.ID, data.SkillList });
                        BianShenSkillList = skillIDList;
                        string skillListLog = "xxx UpateSkillPanel: ";
                        for (int i = 0; i < skillIDList.Count; i++)
                        {
                            if (i > 0)
                            {
                                skillListLog = skillListLog + " | ";
                            }
                            skillListLog = skillListLog + skillIDList[i];
                            if ((skillIDList[i] > 0) && (MagicInfoVO.GetMagicInfoVO(skillIDList[i]) == null))
                            {
                                Debug.LogError("xxx 技能表无此变身技能：" + skillIDList[i], false, false);
                            }
                        }
                        Debug.LogError(skillListLog, false, false);
                        this.BianShenSkillMaxNumDict.Clear();
                        // Maximum uses are stored only when SkillTimes lines up one-to-one with
                        // the skill list, keyed by skill id for every positive entry.
                        if (data.SkillTimes.Count == skillIDList.Count)
                        {
                            for (int j = 0; j < skillIDList.Count; j++)
                            {
                                if ((skillIDList[j] > 0) && (data.SkillTimes.Count > j))
                                {
                                    this.BianShenSkillMaxNumDict[skillIDList[j]] = data.SkillTimes[j];
                                }
                            }
                        }
                        Image image = mMainWindow.GetWidgetByName("Image_0") as Image;
                        // For magic-soul buffs, Image_0 shows the icon of skill entry 0.
                        // Otherwise, or when entry 0 is not positive, it shows the default
                        // BianShen frame.
                        bool isMagicSoulBuff = (bool) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.MagicSoulSkillModule", "IsMagicSoulBuff", new object[] { id });
                        if ((isMagicSoulBuff && (skillIDList[0] > 0)) && image)
                        {
                            image.SetSprite((string) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.MagicSoulSkillModule", "GetMagicSoulSkillIcon", new object[] { skillIDList[0] }), false);
                        }
                        else if (image)
                        {
                            image.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/ZhuJieMian_Bianshen_png", false);
                        }
                        this.ClickDSNorEffect = effect;
                        this.DButton_NorAttack = btn;
                        this.DButton_NorAttack.tag = skillIDList[0];
                        // Press fires the tag skill at once, sets mNextBSAttackTime to 0 so the
                        // next UpdateBianShenSkill fires again, and starts the 200 ms hold-repeat.
                        // Release stops the repeat and hides the click effect.
                        this.DButton_NorAttack.OnPressed = delegate (bool s) {
                            if (s)
                            {
                                this.BSNorAttackPressDown = true;
                                this.mNextBSAttackTime = 0;
                                this.ClickDSNorEffect.SetVisibility(true, false, false);
                                this.ClickDSNorEffect.PlayUMGAnimationByName("ClickEffect_Anim", 0f, 0, 0, 1f, false);
                                SkillJoystickManager.instance.ShowNormalSkillEffect(true, this.DButton_NorAttack.tag);
                                GameInstance.Game.GameScene.ExternalSkillAttack(this.DButton_NorAttack.tag, 3f, 3f, null, false);
                            }
                            else
                            {
                                this.ClickDSNorEffect.SetVisibility(false, false, false);
                                this.BSNorAttackPressDown = false;
                                SkillJoystickManager.instance.ShowNormalSkillEffect(false, 0);
                            }
                        };
                        this.BS_SkillList.Clear();
                        for (int k = 0; k < 5; k++)
                        {
                            SkillCoolDownUI item = new SkillCoolDownUI();
                            this.BS_SkillList.Add(item);
                            // Slot k takes list entry k + 1, replaced one level through
                            // ReplaceSkillID. item and skillID are declared inside the loop body,
                            // so each delegate below captures its own slot's values.
                            int skillID = skillIDList[k + 1];
                            PrefabWidget widgetByName = mMainWindow.GetWidgetByName("SkillItem_BS_" + k) as PrefabWidget;
                            if (widgetByName)
                            {
                                MagicInfoVO magicInfoVO = (skillID > 0) ? MagicInfoVO.GetMagicInfoVO(skillID) : null;
                                if ((magicInfoVO != null) && (magicInfoVO.ReplaceSkillID > 0))
                                {
                                    skillID = magicInfoVO.ReplaceSkillID;
                                    magicInfoVO = MagicInfoVO.GetMagicInfoVO(skillID);
                                }
                                item.CurMagicInfoVO = magicInfoVO;
                                item.SkillID = skillID;
                                item.IconPos = k;
                                if (this.mIsFirst)
                                {
                                    item.MaskAlpha = 1f;
                                }
                                item.IsJiHuo = true;
                                item.prefabWidget = widgetByName;
                                item.Icon = widgetByName.GetWidgetByName("TMImage_Icon") as TMImage;
                                // Icon choice: non-magic-soul slots use the skill icon or the
                                // empty frame. Magic-soul slots use the module's icon for positive
                                // ids and fall back to the empty frame when the module returns
                                // null or empty.
                                if (!isMagicSoulBuff)
                                {
                                    if (magicInfoVO != null)
                                    {
                                        item.Icon.SetSprite(magicInfoVO.GetMagicIcon(), false, false, 1f);
                                    }
                                    else
                                    {
                                        item.Icon.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/ZhuJieMian_Bianshen_Null_png.ZhuJieMian_Bianshen_Null_png", true, false, 1f);
                                    }
                                }
                                else if (skillID <= 0)
                                {
                                    item.Icon.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/ZhuJieMian_Bianshen_Null_png.ZhuJieMian_Bianshen_Null_png", true, false, 1f);
                                }
                                else
                                {
                                    string magicSoulIcon = (string) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.MagicSoulSkillModule", "GetMagicSoulSkillIcon", new object[] { skillID });
                                    if (!string.IsNullOrEmpty(magicSoulIcon))
                                    {
                                        item.Icon.SetSprite(magicSoulIcon, false, false, 1f);
                                    }
                                    else
                                    {
                                        item.Icon.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/ZhuJieMian_Bianshen_Null_png.ZhuJieMian_Bianshen_Null_png", true, false, 1f);
                                    }
                                }
                                item.IconLock = widgetByName.GetWidgetByName("TMImage_Locked") as TMImage;
                                if (item.IconLock)
                                {
                                    item.IconLock.SetVisibility(magicInfoVO == null, false, false);
                                }
                                item.Text_Limit = widgetByName.GetWidgetByName("Text_Limit") as TMTextBlock;
                                if (item.Text_Limit)
                                {
                                    item.Text_Limit.text = "";
                                }
                                item.CastPanel = widgetByName.GetWidgetByName("CastPanel") as CanvasPanel;
                                if (item.CastPanel)
                                {
                                    item.CastPanel.SetVisibility(false, false, false);
                                }
                                item.Text_Cast = widgetByName.GetWidgetByName("Text_Cast") as TMTextBlock;
                                if (item.Text_Cast)
                                {
                                    item.Text_Cast.text = "";
                                }
                                item.Image_Mask = widgetByName.GetWidgetByName("Image_CD") as Image;
                                item.Image_Mask.SetMaterialProperty("Alpha", -1f);
                                item.Image_Mask.SetMaterialProperty("isCircle", 0f);
                                item.prefabWidgetEffect = widgetByName.GetWidgetByName("SkillEffect") as PrefabWidget;
                                item.TMImage_Black = widgetByName.GetWidgetByName("TMImage_Black") as TMImage;
                                item.TMImage_Black.SetVisibility(false, false, false);
                                TMImage drawSkillCancelImage = widgetByName.GetWidgetByName("TMImage_Drag") as TMImage;
                                TMImage skillRunImage = widgetByName.GetWidgetByName("TMImage_Stick") as TMImage;
                                TMImage skillBgImage = widgetByName.GetWidgetByName("TMImage_StickBG") as TMImage;
                                TMImage skillRedBg = widgetByName.GetWidgetByName("TMImage_StickRedBG") as TMImage;
                                // A slot without MagicInfoVO counts as empty: its stick images are
                                // hidden and its lock icon is shown.
                                bool isEmptySlot = magicInfoVO == null;
                                skillRunImage.SetVisibility(!isEmptySlot, false, false);
                                skillBgImage.SetVisibility(!isEmptySlot, false, false);
                                skillRedBg.SetVisibility(!isEmptySlot, false, false);
                                SkillJoystickItem joyItem = null;
                                for (int n = 0; n < this.SkillJoystickList.Count; n++)
                                {
                                    if (((this.SkillJoystickList[n].ItemId >= 10) || (this.SkillJoystickList[n].ItemId >= 20)) && ((k + 10) == this.SkillJoystickList[n].ItemId))
                                    {
                                        this.SkillJoystickList[n].SkillCoolDownItem = item;
                                        this.SkillJoystickList[n].ResetState();
                                        joyItem = this.SkillJoystickList[n];
                                    }
                                }
                                if (isEmptySlot)
                                {
                                    // A negative id encodes a limit. For example, -53 becomes 53,
                                    // giving colorId 5 and limitCount 3, which fill the
                                    // MagicSoulSkillLimit text with that color's quality and the
                                    // count.
                                    if (skillID < 0)
                                    {
                                        int limitValue = skillID * -1;
                                        int colorId = limitValue / 10;
                                        int limitCount = limitValue % 10;
                                        DropColorVO dropColor = ConfigVO<DropColorVO>.Instance.GetData(colorId);
                                        item.Text_Limit.text = string.Format(Global.GetLang("MagicSoulSkillLimit"), dropColor.Quality, limitCount);
                                    }
                                    // A reused item for an empty slot already points at this new
                                    // UI, so zeroing its SkillID stops the item from firing
                                    // anything.
                                    if (joyItem != null)
                                    {
                                        joyItem.SkillCoolDownItem.SkillID = 0;
                                    }
                                }
                                else
                                {
                                    if (joyItem == null)
                                    {
                                        joyItem = new SkillJoystickItem(k + 10);
                                        if (k == 0)
                                        {
                                            skillRunImage.slotPosition = new Vector2(38f, 18f);
                                            skillBgImage.slotPosition = new Vector2(-87f, -107f);
                                            skillRedBg.slotPosition = new Vector2(-87f, -107f);
                                        }
                                        else if (k == 4)
                                        {
                                            skillRunImage.slotPosition = new Vector2(18f, 38f);
                                            skillBgImage.slotPosition = new Vector2(-107f, -87f);
                                            skillRedBg.slotPosition = new Vector2(-107f, -87f);
                                        }
                                        else
                                        {
                                            skillRunImage.slotPosition = new Vector2(38f, 38f);
                                            skillBgImage.slotPosition = new Vector2(-87f, -87f);
                                            skillRedBg.slotPosition = new Vector2(-87f, -87f);
                                        }
                                        joyItem.InitDragSkill(item, drawSkillCancelImage, skillRunImage, skillBgImage, skillRedBg, this.TMButton_SkillCancel);
                                        this.SkillJoystickList.Add(joyItem);
                                    }
                                    // Raises the slot to z-order 2 while pressed. Unlike the main
                                    // slots, these handlers do not check DisableInput, and the
                                    // attack needs only a charge when the slot is a cast skill
                                    // with SkillData.
                                    joyItem.PressAction = delegate (SkillJoystickItem s, bool p) {
                                        this.UpdateSkillIconDisable();
                                        item.prefabWidget.SetZorder(p ? 2 : 0);
                                        SkillJoystickManager.instance.ShowSkillEffect(p, skillID);
                                        if (((p && (s.SkillCoolDownItem.CurMagicInfoVO != null)) && s.SkillCoolDownItem.CurMagicInfoVO.IsXuLiSkill))
                                        {
                                            GameInstance.Game.GameScene.ExternalSkillAttack(skillID, 3f, 3f, null, false);
                                        }
                                    };
                                    joyItem.DragAction = delegate (Vector2 p) {
                                        SkillJoystickManager.instance.DragSkillJoystickVector(skillID, p);
                                    };
                                    joyItem.AttackAction = delegate (Vector2 vec, long target, int t) {
                                        if (item.IsCastSkill && (item.CurSkillData != null))
                                        {
                                            if (item.CurSkillData.XDCount <= 0)
                                            {
                                                return;
                                            }
                                        }
                                        int skillId = skillID;
                                        if ((item.CurMagicInfoVO != null) && item.CurMagicInfoVO.IsXuLiSkill)
                                        {
                                            skillId = item.CurMagicInfoVO.GetXuLiSkillID(t);
                                        }
                                        if ((Mathf.Abs(vec.x) < 0.01f) && (Mathf.Abs(vec.y) < 0.01f))
                                        {
                                            GameInstance.Game.GameScene.ExternalSkillAttack(skillId, 3f, 3f, (target <= 0L) ? null : ObjectsManager.FindSprite(target), false);
                                        }
                                        else
                                        {
                                            GameInstance.Game.GameScene.ExternalSkillAttack(skillId, vec.x, vec.y, (target <= 0L) ? null : ObjectsManager.FindSprite(target), false);
                                        }
                                        UIEventCenter.Instance.Execute(EventType.ClickSkill, new object[] { skillId });
                                    };
                                }
                            }
                        }
                        // Applies any known use counts to the slots just built.
                        this.UpdateBianShenNum();
                    }
                }
            }
        }

        /// <summary>
        /// Per-tick BianShen work: the hold-repeat basic attack every 200 ms, then a cooldown mask
        /// for each slot with a skill. Slots exhausted by UpdateBianShenNum have MaskAlpha -100 and
        /// are skipped, so their mask stays at Alpha 2. For example, with start 1000, end 3000 and
        /// now 2000, the mask alpha is 0.5. The ready animation plays once at completion.
        /// </summary>
        public void UpdateBianShenSkill()
        {
            if (this.BS_SkillList.Count != 0)
            {
                if (this.BSNorAttackPressDown && (Time.milliseconds > this.mNextBSAttackTime))
                {
                    GameInstance.Game.GameScene.ExternalSkillAttack(this.DButton_NorAttack.tag, 3f, 3f, null, false);
                    this.mNextBSAttackTime = Time.milliseconds + 200;
                }
                for (int i = 0; i < this.BS_SkillList.Count; i++)
                {
                    SkillCoolDownUI skillItem = this.BS_SkillList[i];
                    if (skillItem.SkillID > 0)
                    {
                        if (skillItem.MaskAlpha < -10f)
                        {
                            continue;
                        }
                        int sKillCDEndTime = SkillManager.GetSkillCDEndTime(skillItem.SkillID);
                        int sKillCDStartTime = SkillManager.GetSkillCDStartTime(skillItem.SkillID);
                        skillItem.MaskAlpha = (Time.milliseconds - sKillCDStartTime) / ((float) (sKillCDEndTime - sKillCDStartTime));
                        skillItem.Image_Mask.SetMaterialProperty("Alpha", 1f - skillItem.MaskAlpha);
                        if (skillItem.MaskAlpha >= 1f)
                        {
                            if (!skillItem.IsShowActive)
                            {
                                skillItem.prefabWidgetEffect.SetVisibility(true, false, false);
                                skillItem.prefabWidgetEffect.GetWidgetByName("ReadyEffect").SetVisibility(true, false, false);
                                skillItem.prefabWidgetEffect.GetWidgetByName("ClickEffect").SetVisibility(false, false, false);
                                skillItem.prefabWidgetEffect.GetWidgetByName("WaiQuan").SetVisibility(false, false, false);
                                skillItem.prefabWidgetEffect.PlayUMGAnimationByName("ReadyEffect_AnimChuXian", 0f, 1, 0, 1f, false);
                                skillItem.prefabWidgetEffect.PlayUMGAnimationByName("ReadyEffect_AnimLoop", 0f, 1, 0, 1f, false);
                                skillItem.IsShowActive = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Event handler that stores the used-count dictionary from a TransformBuffSkillTimes
        /// parameter and redraws the counts. Events without it are ignored.
        /// </summary>
        public void UpdateBianShenSkillNum(EventObject eventObject)
        {
            DefaultEventObject eventObj = eventObject as DefaultEventObject;
            if (((eventObj != null) && (eventObj.Param != null)) && (eventObj.Param.Length != 0))
            {
                TransformBuffSkillTimes skillTimes = eventObj.Param[0] as TransformBuffSkillTimes;
                if (skillTimes != null)
                {
                    BianShenSkillNumDict = skillTimes.SkillTimes;
                    this.UpdateBianShenNum();
                }
            }
        }

        /// <summary>
        /// Shows remaining uses on each BianShen slot. The charge panel appears only for counts
        /// above 0, and the text is blank for negative results, including -1 for unlimited. At 0
        /// the slot is deactivated, its MaskAlpha is set to the -100 sentinel so
        /// UpdateBianShenSkill skips it, and the mask is held at Alpha 2.
        /// </summary>
        public void UpdateBianShenNum()
        {
            for (int i = 0; i < this.BS_SkillList.Count; i++)
            {
                int skillId = this.BS_SkillList[i].SkillID;
                if (skillId > 0)
                {
                    int bianShenSkillLeftNum = this.GetBianShenSkillLeftNum(skillId);
                    this.BS_SkillList[i].CastPanel.SetVisibility((bianShenSkillLeftNum > 0) ? true : false, false, false);
                    this.BS_SkillList[i].Text_Cast.text = (bianShenSkillLeftNum < 0) ? "" : Global.ToString_Region(bianShenSkillLeftNum);
                    if (bianShenSkillLeftNum == 0)
                    {
                        this.BS_SkillList[i].IsJiHuo = false;
                        this.BS_SkillList[i].MaskAlpha = -100f;
                        this.BS_SkillList[i].Image_Mask.SetMaterialProperty("Alpha", 2f);
                    }
                }
            }
        }

        /// <summary>
        /// Returns max minus used when both are known (for example, 5 - 2 = 3), the max alone when
        /// no use count exists yet, and -1 when the skill has no maximum.
        /// </summary>
        public int GetBianShenSkillLeftNum(int skillId)
        {
            if (((this.BianShenSkillMaxNumDict != null) && this.BianShenSkillMaxNumDict.ContainsKey(skillId)) && ((BianShenSkillNumDict != null) && BianShenSkillNumDict.ContainsKey(skillId)))
            {
                return (this.BianShenSkillMaxNumDict[skillId] - BianShenSkillNumDict[skillId]);
            }
            if ((this.BianShenSkillMaxNumDict == null) || !this.BianShenSkillMaxNumDict.ContainsKey(skillId))
            {
                return -1;
            }
            return this.BianShenSkillMaxNumDict[skillId];
        }

        public int FlyGameMagic0
        {
            get
            {
                return this.mFlyGameMagic0;
            }
        }

        /// <summary>
        /// Forgets all FlyGame slot data; the slot widgets stay as they are until InitFlyGameSkill
        /// redraws them.
        /// </summary>
        public void ClearFlyGamePanel()
        {
            for (int i = 0; i < maxFlyGameSkill; i++)
            {
                this.flyGameSkillsList[i] = null;
            }
        }

        /// <summary>
        /// Sets up FlyGame controls. The basic attack comes from FlyGameSettings by occupation, and
        /// DButton_NorAttack is rebound: OnClick is removed and OnPressed only sets the flag that
        /// Update turns into a 70 ms repeat. Each SkillItem_BS slot with a skill and a positive
        /// count gets its icon, count text, CD mask and a click handler that checks cooldown and
        /// LeaderCanSkill. Other slots show the empty frame and lock. Stick and drag images are
        /// hidden on every slot, so input comes through the icon click alone.
        /// </summary>
        public void InitFlyGameSkill(int id, PrefabWidget mMainWindow, TMButton btn, PrefabWidget effect)
        {
            this.mFlyGameMagic0 = FlyGameSettings.SkillID0[Global.Data.roleData.Occupation];
            this.ResetJoystickState();
            this.ClickDSNorEffect = effect;
            this.DButton_NorAttack = btn;
            this.DButton_NorAttack.tag = 0;
            this.DButton_NorAttack.OnClick = null;
            // The press is accepted only when LeaderCanSkill(true) agrees; a release always clears
            // the hold flag and the effect.
            this.DButton_NorAttack.OnPressed = delegate (bool s) {
                if (s)
                {
                    if (FlyGameScene.Instance.LeaderCanSkill(true))
                    {
                        this.mPressingFlySingleAtkBtn = true;
                        this.ClickDSNorEffect.SetVisibility(true, false, false);
                        this.ClickDSNorEffect.PlayUMGAnimationByName("ClickEffect_Anim", 0f, 0, 0, 1f, false);
                        SkillJoystickManager.instance.ShowNormalSkillEffect(true, this.DButton_NorAttack.tag);
                    }
                }
                else
                {
                    this.mPressingFlySingleAtkBtn = false;
                    this.ClickDSNorEffect.SetVisibility(false, false, false);
                    SkillJoystickManager.instance.ShowNormalSkillEffect(false, 0);
                }
            };
            for (int i = 0; i < maxFlyGameSkill; i++)
            {
                PrefabWidget widgetByName = mMainWindow.GetWidgetByName("SkillItem_BS_" + i) as PrefabWidget;
                if (!widgetByName)
                {
                    continue;
                }
                FlyGameSkillData skillData = this.flyGameSkillsList[i];
                bool hasSkill = (skillData != null) && ((skillData.SkillId > 0) && (skillData.XCount > 0));
                TMImage image = widgetByName.GetWidgetByName("TMImage_Icon") as TMImage;
                this.FlySkill1Icon[i] = image;
                if (hasSkill)
                {
                    Debug.LogError("skillData.SkillId: " + skillData.SkillId + " skillData.XCount: " + skillData.XCount, false, false);
                    this.flyGameSkill1 = widgetByName.GetWidgetByName("SkillEffect") as PrefabWidget;
                    MagicInfoVO magicInfoVO = MagicInfoVO.GetMagicInfoVO(skillData.SkillId);
                    image.Visibility = UIVisibility.Visible;
                    image.SetSprite(magicInfoVO.GetMagicIcon(), true, false, 1f);
                    image.OnClick = delegate (Widget w) {
                        if (!SkillManager.IsSkillInCD(skillData.SkillId))
                        {
                            if (FlyGameScene.Instance.LeaderCanSkill(true))
                            {
                                this.flyGameSkill1.SetVisibility(true, false, false);
                                this.flyGameSkill1.GetWidgetByName("ClickEffect").Visibility = UIVisibility.Visible;
                                this.flyGameSkill1.PlayUMGAnimationByName("ClickEffect_AnimW", 0f, 1, 0, 1f, false);
                                FlyGameScene.Instance.OnInputSkillAttack(skillData.SkillId);
                            }
                        }
                    };
                }
                else
                {
                    image.Visibility = UIVisibility.SelfHitTestInvisible;
                    image.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/ZhuJieMian_Bianshen_Null_png.ZhuJieMian_Bianshen_Null_png", true, false, 1f);
                    image.OnClick = null;
                }
                image = widgetByName.GetWidgetByName("TMImage_Locked") as TMImage;
                image.SetVisibility(!hasSkill, false, false);
                TMTextBlock textBlock = widgetByName.GetWidgetByName("Text_Limit") as TMTextBlock;
                textBlock.text = "";
                textBlock.Visibility = UIVisibility.SelfHitTestInvisible;
                CanvasPanel panel = widgetByName.GetWidgetByName("CastPanel") as CanvasPanel;
                if (hasSkill)
                {
                    textBlock = widgetByName.GetWidgetByName("Text_Cast") as TMTextBlock;
                    if (textBlock)
                    {
                        textBlock.text = Global.ToString_Region(skillData.XCount);
                    }
                    this.mFlySkill1CDMask[i] = widgetByName.GetWidgetByName("Image_CD") as Image;
                    this.mFlySkill1CDMask[i].SetMaterialProperty("Alpha", -1f);
                    this.mFlySkill1CDMask[i].SetMaterialProperty("isCircle", 0f);
                    this.mFlySkill1CDMask[i].Visibility = UIVisibility.HitTestInvisible;
                    panel.SetVisibility(true, false, false);
                }
                else
                {
                    panel.SetVisibility(false, false, false);
                }
                Image otherCdImage = widgetByName.GetWidgetByName("Image_OtherCD") as Image;
                otherCdImage.SetVisibility(false, false, false);
                TMImage drawSkillCancelImage = widgetByName.GetWidgetByName("TMImage_Drag") as TMImage;
                TMImage skillRunImage = widgetByName.GetWidgetByName("TMImage_Stick") as TMImage;
                TMImage skillBgImage = widgetByName.GetWidgetByName("TMImage_StickBG") as TMImage;
                TMImage skillRedBg = widgetByName.GetWidgetByName("TMImage_StickRedBG") as TMImage;
                skillRunImage.SetVisibility(false, false, false);
                skillBgImage.SetVisibility(false, false, false);
                skillRedBg.SetVisibility(false, false, false);
                drawSkillCancelImage.SetVisibility(false, false, false);
            }
        }

        /// <summary>
        /// Applies a server count for a FlyGame bonus skill. An unknown skill with count 0 is
        /// ignored. Otherwise it takes the first null slot or the first slot with no id or no
        /// count, and is added to BonusSkillList. When every slot is occupied, pos stays -1 and
        /// nothing is shown. A known skill gets its count updated and leaves BonusSkillList once
        /// the count drops to 0 or below.
        /// </summary>
        public void UpdateFlyGameSkillData(int skillId, int xCount)
        {
            Debug.LogError("skillId: " + skillId + " xCount: " + xCount, false, false);
            bool isNewSkill = true;
            for (int i = 0; i < maxFlyGameSkill; i++)
            {
                if (this.flyGameSkillsList[i] == null)
                {
                    continue;
                }
                if (this.flyGameSkillsList[i].SkillId == skillId)
                {
                    isNewSkill = false;
                    break;
                }
            }

            int pos = -1;
            for (int j = 0; j < maxFlyGameSkill; j++)
            {
                if (isNewSkill)
                {
                    if (xCount == 0)
                    {
                        return;
                    }
                    if (this.flyGameSkillsList[j] == null)
                    {
                        this.flyGameSkillsList[j] = new FlyGameSkillData(skillId, xCount);
                        pos = j;
                        FlyGameScene.Instance.BonusSkillList.Add(skillId);
                        break;
                    }
                    if ((this.flyGameSkillsList[j].SkillId <= 0) || !(this.flyGameSkillsList[j].XCount > 0))
                    {
                        this.flyGameSkillsList[j].SkillId = skillId;
                        this.flyGameSkillsList[j].XCount = xCount;
                        pos = j;
                        FlyGameScene.Instance.BonusSkillList.Add(skillId);
                        break;
                    }
                    continue;
                }
                if ((this.flyGameSkillsList[j] != null) && (this.flyGameSkillsList[j].SkillId == skillId))
                {
                    this.flyGameSkillsList[j].XCount = xCount;
                    pos = j;
                    if (xCount <= 0)
                    {
                        FlyGameScene.Instance.BonusSkillList.Remove(skillId);
                    }
                    break;
                }
            }

            // UI for the affected slot. A new skill gets its icon, click handler, appearance
            // animation, a YuShuRu_Effect that collapses after 0.5 s, and a CD mask for Update. A
            // count of 0 or below shows the empty frame, removes the click handler and sets the
            // slot data to null. The lock icon shows only for a count of exactly 0.
            if (pos >= 0)
            {
                PrefabWidget widgetByName = this.mMainWindow.GetWidgetByName("SkillItem_BS_" + pos) as PrefabWidget;
                if (widgetByName)
                {
                    TMTextBlock castText = widgetByName.GetWidgetByName("Text_Cast") as TMTextBlock;
                    if (castText)
                    {
                        castText.text = Global.ToString_Region(xCount);
                    }
                    if ((xCount <= 0) || isNewSkill)
                    {
                        if ((xCount == 0) && castText)
                        {
                            castText.text = "";
                        }
                        TMImage icon = widgetByName.GetWidgetByName("TMImage_Icon") as TMImage;
                        if (isNewSkill)
                        {
                            PrefabWidget temp = widgetByName.GetWidgetByName("SkillEffect") as PrefabWidget;
                            MagicInfoVO magicInfoVO = MagicInfoVO.GetMagicInfoVO(skillId);
                            icon.Visibility = UIVisibility.Visible;
                            icon.SetSprite(magicInfoVO.GetMagicIcon(), true, false, 1f);
                            icon.OnClick = delegate (Widget w) {
                                if (!SkillManager.IsSkillInCD(skillId))
                                {
                                    if (FlyGameScene.Instance.LeaderCanSkill(true))
                                    {
                                        temp.SetVisibility(true, false, false);
                                        temp.GetWidgetByName("ClickEffect").Visibility = UIVisibility.Visible;
                                        temp.PlayUMGAnimationByName("ClickEffect_AnimW", 0f, 1, 0, 1f, false);
                                        FlyGameScene.Instance.OnInputSkillAttack(skillId);
                                    }
                                }
                            };
                            temp.SetVisibility(true, false, false);
                            temp.GetWidgetByName("YuShuRu_Effect").Visibility = UIVisibility.Visible;
                            temp.PlayUMGAnimationByName("ChuXianTeXiao", 0f, 1, 0, 1f, false);
                            temp.GetUMGAnimationDurationByName("ChuXianTeXiao");
                            UIHelper.DelayInvoke(0.5f, delegate (object oo, EventArgs ee) {
                                temp.GetWidgetByName("YuShuRu_Effect").Visibility = UIVisibility.Collapsed;
                            }, false);
                            CanvasPanel panel = widgetByName.GetWidgetByName("CastPanel") as CanvasPanel;
                            panel.SetVisibility(true, false, false);
                        }
                        else
                        {
                            icon.Visibility = UIVisibility.SelfHitTestInvisible;
                            icon.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/ZhuJieMian_Bianshen_Null_png.ZhuJieMian_Bianshen_Null_png", true, false, 1f);
                            icon.OnClick = null;
                            this.flyGameSkillsList[pos] = null;
                            CanvasPanel panel2 = widgetByName.GetWidgetByName("CastPanel") as CanvasPanel;
                            panel2.SetVisibility(false, false, false);
                        }
                        icon = widgetByName.GetWidgetByName("TMImage_Locked") as TMImage;
                        icon.SetVisibility(xCount == 0, false, false);
                        if (isNewSkill)
                        {
                            this.mFlySkill1CDMask[pos] = widgetByName.GetWidgetByName("Image_CD") as Image;
                            this.mFlySkill1CDMask[pos].SetMaterialProperty("Alpha", -1f);
                            this.mFlySkill1CDMask[pos].SetMaterialProperty("isCircle", 0f);
                            this.mFlySkill1CDMask[pos].Visibility = UIVisibility.HitTestInvisible;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Per-slot FlyGame entry holding the bonus skill id and its remaining count. Update and
        /// InitFlyGameSkill treat the slot as active only while both are positive.
        /// </summary>
        public class FlyGameSkillData
        {
            public int SkillId = 0;
            public int XCount = 0;

            public FlyGameSkillData(int skillId, int xCount)
            {
                this.SkillId = skillId;
                this.XCount = xCount;
            }
        }
    }
}

/*
 * Drives two on-screen prefabs for pet skills. One prefab shows the active pet's skill, with its
 * cooldown mask and joystick drag. The other shows the pet portrait, a switch button with its own
 * countdown, and three slot markers. Server icon state from SkillUIModule.PetIconSkillData goes
 * through Init into RefreshIcon, which fills the three-slot arrays (pet id, skill id, cooldown
 * length, cooldown end) indexed by the active call slot, then calls UpdateSkillID to bind the
 * current skill into SkillCoolItem and SkillJoystick. Update is then polled to turn the stored end
 * times into mask alphas, countdown text and ready effects, while IsShowPetSkillIcon decides
 * visibility from system unlock and map settings.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class JoyStickPetSkill
    {
        /// <summary>
        /// Skill-side widgets, all looked up by name in the prefab passed to the constructor.
        /// </summary>
        public PELLAREX.PrefabWidget MainPrefab;
        public PELLAREX.TMImage TMImage_DiKuang;
        public PELLAREX.TMImage TMImage_SkillIcon;
        public PELLAREX.Image Image_CD;
        public PELLAREX.TMImage TMImage_Drag;
        public PELLAREX.TMImage TMImage_stick;
        public PELLAREX.TMImage TMImage_stickBg;
        public PELLAREX.TMImage TMImage_stickRedBg;
        public PELLAREX.TMImage TMImage_Black;
        public PELLAREX.PrefabWidget Prefab_Effect;

        /// <summary>
        /// Pet-side widgets, all looked up by name in petPW.
        /// </summary>
        public PELLAREX.PrefabWidget PetMainPrefab;
        public PELLAREX.TMImage TMImage_PetDiKuang;
        public PELLAREX.TMImage TMImage_PetDiKuang2;
        public PELLAREX.TMImage TMImage_PetAdd;
        public PELLAREX.TMImage TMImage_PetIcon;
        public PELLAREX.TMButton PetButton;
        public PELLAREX.Image Image_PetCD;
        public PELLAREX.TMTextBlock TMText_PetCDText;

        public PELLAREX.Widget TMImage_DianDi;
        public PELLAREX.Widget HBox_Sel;
        /// <summary>
        /// Per-slot widgets for the three switch slots, added in slot order 0 to 2 so each list
        /// index equals the slot index of the arrays below; TMImage_S is the ready marker shown
        /// when that slot's skill is off cooldown.
        /// </summary>
        public List<PELLAREX.PrefabWidget> Prefab_S = new List<PELLAREX.PrefabWidget>();
        public List<PELLAREX.TMImage> TMImage_S = new List<PELLAREX.TMImage>();
        public List<PELLAREX.TMImage> TMImage_SBG = new List<PELLAREX.TMImage>();
        public List<PELLAREX.Widget> Widget_S_Sel = new List<PELLAREX.Widget>();


        public SkillJoystickItem SkillJoystick;
        public SkillCoolDownUI SkillCoolItem;

        /// <summary>
        /// Config entry for the current slot's skill, replaced each time UpdateSkillID binds a
        /// skill to the current slot.
        /// </summary>
        public MagicInfoVO MagicVO;
        /// <summary>
        /// Skill id the current slot held before the latest RefreshIcon; when it differs from the
        /// new one, MainPrefab plays the formation animation.
        /// </summary>
        public int LastSkillId = 0;
        /// <summary>
        /// End time of the switch cooldown; 0 means no countdown, which is also the condition
        /// PetButton checks before requesting a switch.
        /// </summary>
        public long SwitchEndTime = 0;
        /// <summary>
        /// Full switch cooldown length, read from the FairySkillCD config entry on first access and
        /// cached in mSwitchCD; Update divides the remaining switch time by it.
        /// </summary>
        public int SwitchCD
        {
            get
            {
                if (mSwitchCD < 0)
                    mSwitchCD = UnifiedConfig.SpecialPara.GetIntData("FairySkillCD");
                return mSwitchCD;
            }
        }
        public int mSwitchCD = -1;

        /// <summary>
        /// Active slot, copied from the server's callIndex; it indexes the size-3 arrays and the
        /// slot lists, so it must stay in 0 to 2.
        /// </summary>
        public int CurrentIndex = 0;       
        /// <summary>
        /// Size-3 per-slot arrays: cooldown length, pet id, skill id and cooldown end time. An end
        /// time of 0 means the slot is ready or empty.
        /// </summary>
        public int[] PetCD = new int[3];
        public int[] CurPetID = new int[3];
        public int[] SkillID = new int[3];
        public long[] CDEndTime = new long[3];
        /// <summary>
        /// True while the current slot's cooldown is still counting; Update plays the ready effect
        /// on the call where it becomes false.
        /// </summary>
        public bool IsShowEffect = false;

        /// <summary>
        /// Binds both prefabs, hands the skill prefab's icon and mask to the SkillCoolDownUI item,
        /// hides everything until data arrives, wires the pet button, then runs Init for the first
        /// fill.
        /// </summary>
        public JoyStickPetSkill(SkillCoolDownUI item,PELLAREX.PrefabWidget prefab,SkillJoystickItem skillJoystick, PELLAREX.PrefabWidget petPW)
        {
            SkillJoystick = skillJoystick;
            SkillCoolItem = item;
            MainPrefab = prefab;
            TMImage_DiKuang = prefab.GetWidgetByName("DiKuang_1") as PELLAREX.TMImage;
            Image_CD = prefab.GetWidgetByName("Image_CD") as PELLAREX.Image;
            TMImage_SkillIcon = prefab.GetWidgetByName("TMImage_PetIcon") as PELLAREX.TMImage;
            TMImage_Drag = prefab.GetWidgetByName("TMImage_Drag") as PELLAREX.TMImage;
            TMImage_Black = prefab.GetWidgetByName("TMImage_Black") as PELLAREX.TMImage;

            
            // Both prefabs carry the same named children; the pet-only ones are hidden in the
            // skill prefab here, and the skill-only ones are hidden in petPW further down.
            MainPrefab.SetVisibility(false, false);
            prefab.GetWidgetByName("Text_CD").SetVisibility(false, false);
            prefab.GetWidgetByName("TianJia").SetVisibility(false, false);
            prefab.GetWidgetByName("TMButton_Button").SetVisibility(false, false);
            prefab.GetWidgetByName("DiKuang").SetVisibility(false, false);

            Prefab_Effect = prefab.GetWidgetByName("SkillEffect") as PELLAREX.PrefabWidget;
            prefab.GetWidgetByName("TMImage_DianDi").SetVisibility(false, false);
            prefab.GetWidgetByName("HBox_Sel").SetVisibility(false, false);

            item.IsJiHuo = true;
            item.prefabWidget = prefab;
            item.Icon = TMImage_SkillIcon;
            item.Image_Mask = Image_CD;
            // Sets the mask's starting state before any cooldown; Update later writes Alpha as the
            // remaining fraction of the cooldown.
            item.Image_Mask.SetMaterialProperty("Alpha", -1);
            item.Image_Mask.SetMaterialProperty("isCircle", 0);


            TMImage_stick = prefab.GetWidgetByName("TMImage_Stick") as PELLAREX.TMImage;
            TMImage_stickBg = prefab.GetWidgetByName("TMImage_StickBG") as PELLAREX.TMImage;
            TMImage_stickRedBg = prefab.GetWidgetByName("TMImage_StickRedBG") as PELLAREX.TMImage;
            TMImage_stickRedBg.SetVisibility(false, false);
            // The stick images stay in the widget tree but start fully transparent.
            TMImage_stick.renderOpacity = 0;
            TMImage_stickBg.renderOpacity= 0;
            //宠物技能
            
            PetMainPrefab = petPW;

            TMImage_PetDiKuang2 = petPW.GetWidgetByName("DiKuang_1") as PELLAREX.TMImage;
            TMImage_PetDiKuang = petPW.GetWidgetByName("DiKuang") as PELLAREX.TMImage;
            TMImage_PetAdd = petPW.GetWidgetByName("TianJia") as PELLAREX.TMImage;
            TMImage_PetIcon = petPW.GetWidgetByName("TMImage_PetIcon") as PELLAREX.TMImage;
            PetButton = petPW.GetWidgetByName("TMButton_Button") as PELLAREX.TMButton;
            Image_PetCD = petPW.GetWidgetByName("Image_CD") as PELLAREX.Image;
            Image_PetCD.SetMaterialProperty("isCircle", 0);
            TMText_PetCDText = petPW.GetWidgetByName("Text_CD") as PELLAREX.TMTextBlock;
            // The switch countdown text stays visible; setting it to an empty string is how the
            // countdown is hidden.
            TMText_PetCDText.SetVisibility(true, false);
            TMText_PetCDText.text = "";
            TMImage_DianDi = petPW.GetWidgetByName("TMImage_DianDi");
            HBox_Sel = petPW.GetWidgetByName("HBox_Sel");


            // Exactly three slot sub-prefabs, PetSkillIconQieHuan_0 to PetSkillIconQieHuan_2,
            // matching the size-3 arrays.
            for (int i = 0; i < 3; i++)
            {
                PELLAREX.PrefabWidget pw = petPW.GetWidgetByName("PetSkillIconQieHuan_" + i) as PELLAREX.PrefabWidget;
                Prefab_S.Add(pw);
                TMImage_S.Add(pw.GetWidgetByName("Dou") as PELLAREX.TMImage);
                TMImage_SBG.Add(pw.GetWidgetByName("Di") as PELLAREX.TMImage);
                Widget_S_Sel.Add(pw.GetWidgetByName("T_KeQieHuan"));
            }
            petPW.GetWidgetByName("TMImage_Drag").SetVisibility(false, false);
            petPW.GetWidgetByName("TMImage_Stick").SetVisibility(false, false);
            petPW.GetWidgetByName("TMImage_StickBG").SetVisibility(false, false);
            petPW.GetWidgetByName("TMImage_StickRedBG").SetVisibility(false, false);
            petPW.GetWidgetByName("DiKuang_1").SetVisibility(false, false);
            PetMainPrefab.SetVisibility(false, false);

            PetButton.SetVisibility(true,false,true);
            // With the pet system unlocked, having no fighting pets opens the formation window;
            // otherwise a switch is requested only when no switch countdown is running.
            PetButton.OnClick = delegate 
            {
                if (SystemOpen.IsGongNengOpend(SystemOpenID.Pet))
                {
                    if (Global.Data.FightingPetList == null || Global.Data.FightingPetList.Count == 0)
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.PetFormation);
                    }
                    else
                    {
                        if(SwitchEndTime<=0)
                            SkillUIModule.PetSkillSwitch();
                    }                   
                }
            };

            // Init reads the widget fields assigned above, so it must run last.
            Init();
        }


        /// <summary>
        /// Chooses between the empty state and a refresh. When no pet is fighting or the server
        /// sent no icon states, the first '|'-separated field of TemporaryFairy is compared with
        /// the current map. A match refreshes with isUnLock true, so RefreshIcon skips its
        /// fighting-pet check; otherwise the slots are cleared.
        /// </summary>
        public void Init()
        {
            if (Global.Data.FightingPetList == null || Global.Data.FightingPetList.Count == 0 || SkillUIModule.PetIconSkillData.iconState ==null || SkillUIModule.PetIconSkillData.iconState.Count==0)
            {
                string[] arr = UnifiedConfig.SpecialPara.GetStringData("TemporaryFairy").Split('|');
                if (arr != null && arr.Length > 0 && Global.Data.roleData.MapCode == ConvertExt.SafeConvertToInt32(arr[0]))
                {
                    RefreshIcon(true);
                }
                else
                {
                    SetEmpty();
                    // In the empty case the pet prefab, showing the add image that SetEmpty turned
                    // on, appears only where IsShowPetSkillIcon allows.
                    if (IsShowPetSkillIcon())
                    {
                        PetMainPrefab.SetVisibility(true, false);
                    }
                    else
                    {
                        PetMainPrefab.SetVisibility(false, false);
                        return;
                    }
                }
            }
            else
            {             
                // With data present, a refresh happens only when a slot in use is found; otherwise
                // nothing changes.
                if(SkillUIModule.FindUsingPetData(SkillUIModule.PetIconSkillData)!=null)
                    RefreshIcon();
            }
        }

        /// <summary>
        /// Clears all three cooldown end times and the switch countdown, hides the skill prefab,
        /// the pet frames, the icon and the switch row, and shows the add image. Pet ids and skill
        /// ids are kept.
        /// </summary>
        public void SetEmpty()
        {
            CDEndTime[0] = 0;
            CDEndTime[1] = 0;
            CDEndTime[2] = 0;

            Image_CD.SetVisibility(false, false);
            TMImage_DiKuang.SetVisibility(false, false);
            TMImage_SkillIcon.SetVisibility(false, false);
            TMImage_Drag.SetVisibility(false, false);
            Image_CD.SetVisibility(false, false);
            TMImage_PetDiKuang.SetVisibility(false, false);
            TMImage_PetDiKuang2.SetVisibility(false, false);
            TMImage_PetIcon.SetVisibility(false, false);
            TMImage_PetAdd.SetVisibility(true, false);
            MainPrefab.SetVisibility(false, false);

            HBox_Sel.SetVisibility(false, false);
            TMImage_DianDi.SetVisibility(false, false);

            SwitchEndTime = 0;
        }

        /// <summary>
        /// Rebuilds both prefabs from SkillUIModule.PetIconSkillData, then calls UpdateSkillID for
        /// the pet in use.
        /// </summary>
        public void RefreshIcon(bool isUnLock = false)
        {
            if (!isUnLock)
            {
                // Init may clear or refresh here, and this method still runs the rest of its steps
                // afterwards.
                if (Global.Data.FightingPetList == null || Global.Data.FightingPetList.Count == 0)
                {
                    Init();
                }
            }


            //图标，底框，左上按钮、CD时间       
            Server.Data.FairyIconstateList state = SkillUIModule.PetIconSkillData;
            Server.Data.FairyIconstate iconState = SkillUIModule.FindUsingPetData(SkillUIModule.PetIconSkillData);
            //[宠物技能图标5.4]一键净化状态开启，界面显示宠物技能图标
            if (iconState == null)
            {
                SetEmpty();
                PetMainPrefab.SetVisibility(IsShowPetSkillIcon(),false);
                return;
            }
            // isShow controls both prefabs. When it is false the frames are still set below, but
            // the method returns before any of the skill parts.
            bool isShow = IsShowPetSkillIcon();
            MainPrefab.SetVisibility(isShow,false);
            PetMainPrefab.SetVisibility(isShow,false);
            

            PetVO vo = ConfigVO<PetVO>.Instance.GetData(iconState.fairyID);


            //没有引入数据表不显示
            if (vo == null) 
            {
                SetEmpty();
                // The id is still stored, so a later refresh for the same pet does not count as a
                // pet change.
                CurPetID[CurrentIndex] = iconState.fairyID;
                return;
            }


            // Compared at CurrentIndex before it is updated from callIndex. Switching to a slot
            // holding another pet, or a new pet in the same slot, plays the formation animation
            // and, when the joystick setting is on, resets the joystick.
            if (CurPetID[CurrentIndex] != iconState.fairyID)
            {
                if (Global.Data.roleData.sysSettingData.SkillJoyStickOpen)
                    Global.JoystickModule.ResetJoystick();

                PetMainPrefab.PlayUMGAnimationByName("zhuangPeiAnim", 0, 1, 0, 1.0f, false);  //布阵动画
            }
                

            CurrentIndex = state.callIndex;
            CurPetID[CurrentIndex] = iconState.fairyID;
            TMImage_PetIcon.SetVisibility(true, false);
            if (vo != null)
                TMImage_PetIcon.SetMaterialTexture("/Game/UI/Icon/" + vo.PicCode);
            TMImage_PetDiKuang.SetVisibility(true, false);
            TMImage_PetDiKuang2.SetVisibility(true, false);



            // Both frame sprites come from the DropColorVO row for the pet's quality.
            DropColorVO dropColorVO = ConfigVO<DropColorVO>.Instance.GetData(vo.Quality);
            TMImage_PetDiKuang.SetSprite(dropColorVO.IconCricleImage, true, false);
            TMImage_PetDiKuang2.SetSprite(dropColorVO.FairySkillDi, true, false);

            //5.4一键净化的时候隐藏
            if (!isShow)
                return;


            TMImage_PetAdd.SetVisibility(false, false);
            Image_CD.SetVisibility(true, false);
            //固定宠技能
            if (iconState.type == 2)
            {
                TMImage_Drag.SetVisibility(false, false);
                Image_CD.SetMaterialProperty("Alpha", 1);
            }
            else //宠物技能
            {
                //激活宠物技能
                TMImage_Drag.Visibility = PELLAREX.UIVisibility.Visible;

                // Saves this slot's previous skill id before it is overwritten, for the animation
                // check below.
                if (SkillID[CurrentIndex] > 0)
                    LastSkillId = SkillID[CurrentIndex];
                
                int curSkillId = PetInterface.GetSkillID(iconState.fairyID);
                // A non-positive id leaves the slot's old skill id in place.
                if (curSkillId > 0)
                    SkillID[CurrentIndex] = curSkillId;
                // The server end time is pushed into the skill manager first, so UpdateSkillCD
                // below reads the same value back.
                GameCore.SkillManager.SetPetCDEnd(SkillID[CurrentIndex], iconState.endTime);

                long time = Global.GetCorrectLocalTime();
                // A future end time hides this slot's ready marker and leaves the countdown to
                // Update; otherwise UpdateSkillCD reloads every slot from the skill manager.
                if (iconState.endTime > time)
                {
                    CDEndTime[CurrentIndex] = iconState.endTime;
                    TMImage_S[CurrentIndex].SetVisibility(false, false);
                }
                else
                {
                    UpdateSkillCD();
                }


                if (LastSkillId > 0 && LastSkillId != SkillID[CurrentIndex])
                {
                    MainPrefab.PlayUMGAnimationByName("zhuangPeiAnim", 0, 1, 0, 1.0f, false);  //布阵动画
                }

  
                //宠物切换处理
                if (state.switchCDEndTime > time)
                {
                    // Update counts this down and writes the text; clearing the text here avoids
                    // showing a stale value until then.
                    SwitchEndTime = state.switchCDEndTime;
                    TMText_PetCDText.text = "";
                }
                else
                {
                    TMText_PetCDText.text = "";
                    SwitchEndTime= 0;
                    Image_PetCD.SetMaterialProperty("Alpha", 0);
                }

                //宠物用
                int count = 0;
                // For each of the three slots, the frame is shown only when the server sent a
                // state for it, the selection marker only on callIndex, and the ready marker only
                // when that slot's cooldown has ended. Other slots take their pet, end time and
                // skill data from the server, and empty ones are zeroed. Example: states for slots
                // 0 and 1 with callIndex 1 give count 1, so the switch row stays visible.
                for (int i = 0; i < 3; i++)
                {
                    Server.Data.FairyIconstate itemState = state != null && state.iconState != null && state.iconState.Count > i ? state.iconState[i] : null;
                    Prefab_S[i].SetVisibility(itemState != null,false);
                    TMImage_SBG[i].SetVisibility(itemState!=null, false);

                    Widget_S_Sel[i].SetVisibility(i == state.callIndex, false);
                    TMImage_S[i].SetVisibility(itemState != null && itemState.endTime <= Global.GetCorrectLocalTime(), false);

                    if (i != state.callIndex)
                    {
                        if (itemState != null)
                        {
                            count++;
                            CurPetID[i] = itemState.fairyID;
                            CDEndTime[i] = itemState.endTime;
                            SetOtherPetSkillInfo(i);
                        }
                        else
                        {
                            CurPetID[i] = 0;
                            CDEndTime[i] = 0;
                        }
                    }
                }
                if (count == 0) //只有一个宠物，隐藏切换按钮
                {
                    TMImage_DianDi.SetVisibility(false, false);
                    HBox_Sel.SetVisibility(false, false);
                }
                else
                {
                    TMImage_DianDi.SetVisibility(true, false);
                    HBox_Sel.SetVisibility(true, false);
                }
            }

            // Reached for both skill types, but only when isShow is true; it binds the current
            // pet's skill into the cooldown item, the joystick and the icon.
            UpdateSkillID(iconState.fairyID, false);

        }

        /// <summary>
        /// Binds petId's skill to a slot. With isPetUp true, pets that are in no slot and skills
        /// already held by a slot are ignored, so only a changed skill gets through. A pet found in
        /// one of the other two slots only gets its skill id and cooldown length updated; otherwise
        /// the skill becomes the current slot's and is pushed into SkillCoolItem, SkillJoystick and
        /// the icon.
        /// </summary>
        public void UpdateSkillID(int petId,bool isPetUp)
        {
            // next and next2 are the other two slots in cyclic order: CurrentIndex 1 gives 2 and
            // 0, and CurrentIndex 2 gives 0 and 1.
            int next = (CurrentIndex + 1) > 2 ? CurrentIndex - 2 : CurrentIndex + 1;
            int next2 = (CurrentIndex + 2) > 2 ? CurrentIndex - 1 : CurrentIndex + 2;
            if (isPetUp)
            {
                if ((CurPetID[CurrentIndex] != petId && CurPetID[next] != petId && CurPetID[next2] != petId))
                    return;
            }
            int petSkillID = PetInterface.GetSkillID(petId);
            if (petSkillID <= 0)
            {
                ZalbeRia.Debug.LogError("xxx Get pet skillId error: " + petId);
                return;
            }
            if (isPetUp)
            {
                // Returns when petSkillID equals the skill of any of the three slots.
                if (!(SkillID[CurrentIndex] != petSkillID && petSkillID != SkillID[next]) || petSkillID == SkillID[next2])
                    return;
            }

            if (CurPetID[next] == petId)
            {
                SetOtherPetSkillInfo(next, petSkillID);
                return;
            }
            if (CurPetID[next2] == petId)
            {
                SetOtherPetSkillInfo(next2, petSkillID);
                return;
            }

            // SkillID is set before the MagicVO check, so the slot keeps the new id even if that
            // check returns early.
            SkillID[CurrentIndex] = petSkillID;
            MagicVO = MagicInfoVO.GetMagicInfoVO(petSkillID);
            if (MagicVO == null)
            {
                ZalbeRia.Debug.LogError("Magic.xml未配置的宠物技能ID: " + petSkillID);
                return;
            }
            // Cooldown length that Update divides by to get the mask fraction.
            PetCD[CurrentIndex] = MagicVO.GetCDTime;

            MagicVO.IsPetSkill = true;

            SkillCoolItem.SkillID = petSkillID;
            SkillCoolItem.CurMagicInfoVO = MagicVO;
            SkillJoystick.InitData(petSkillID);
            //获取图标
            FairySkillVO fairySkillVO = FairySkillVO.GetFairySkillVOBySkillId(petSkillID);
            // Without a FairySkillVO row, the icon and frame keep whatever they showed before.
            if (fairySkillVO != null)
            {
                TMImage_SkillIcon.SetVisibility(true, false);
                TMImage_SkillIcon.SetMaterialTexture(fairySkillVO.IconCode);
                TMImage_DiKuang.SetVisibility(true, false);
                DropColorVO dropColorVO = ConfigVO<DropColorVO>.Instance.GetData(fairySkillVO.Quality);
                TMImage_DiKuang.SetSprite(dropColorVO.FairySkillDi, true, false);
            }

            
        }


        /// <summary>
        /// Reloads cooldown end times from GameCore.SkillManager. The current slot either keeps a
        /// future end time and hides its ready marker, or is cleared with the mask at Alpha 0 and
        /// the marker shown. Other slots with a skill id get the same treatment without touching
        /// the mask, and other slots with skill id 0 are left as they are.
        /// </summary>
        public void UpdateSkillCD() 
        {
            for (int i = 0; i < 3; i++)
            {
                if (i == CurrentIndex)
                {
                    long temp = GameCore.SkillManager.GetPetSkillCD(SkillID[i]);
                    if (temp > Global.GetCorrectLocalTime())
                    {
                        CDEndTime[i] = temp;
                        TMImage_S[i].SetVisibility(false, false);
                    }
                    else
                    {                        
                        CDEndTime[i] = 0;
                        Image_CD.SetMaterialProperty("Alpha", 0);
                        TMImage_S[i].SetVisibility(true, false);
                    }
                }
                else if (SkillID[i] > 0)
                {
                    long temp = GameCore.SkillManager.GetPetSkillCD(SkillID[i]);
                    if (temp > Global.GetCorrectLocalTime())
                    {
                        CDEndTime[i] = temp;
                    }
                    else
                    {
                        CDEndTime[i] = 0;
                        TMImage_S[i].SetVisibility(true, false);
                    }
                }
            }
        }

        /// <summary>
        /// Polled to animate countdowns from the stored end times; it changes nothing while
        /// SwitchEndTime and every CDEndTime are 0.
        /// </summary>
        public void Update()
        {
            if (SwitchEndTime > 0) 
            {
                // Remaining switch time over SwitchCD gives the mask alpha, e.g. 15000 left of
                // 30000 gives 0.5. Below 10000 the text shows one decimal (4200 shows 4.2), and
                // above that a whole number by integer division (12800 shows 12).
                long temp = SwitchEndTime - Global.GetCorrectLocalTime();
                float factor = (float)temp / SwitchCD;
                if (factor <= 0)
                {
                    factor = 0;
                    SwitchEndTime = 0;
                    TMText_PetCDText.text = "";
                }
                else
                {
                    if (temp < 10000)
                        TMText_PetCDText.text = (temp / 1000.0f).ToString("0.0");
                    else
                        TMText_PetCDText.text = (temp / 1000).ToString();
                }
                Image_PetCD.SetMaterialProperty("Alpha", factor);
            }
            for (int i = 0; i < 3; i++)
            {
                if (i == CurrentIndex)
                {
                    if (CDEndTime[i] > 0)
                    {
                        // The remaining fraction of PetCD drives the skill mask. The ready branch
                        // runs only once the fraction drops below 0, and because CDEndTime is
                        // cleared there, the ready effect starts once per cooldown.
                        float factor = (float)(CDEndTime[i] - Global.GetCorrectLocalTime()) / PetCD[i];
                        if (factor < 0)
                        {
                            factor = 0;
                            CDEndTime[i] = 0;
                            IsShowEffect = false;
                        }
                        else
                        {
                            IsShowEffect = true;
                        }
                        Image_CD.SetMaterialProperty("Alpha", factor);
                        if (!IsShowEffect)
                        {
                            TMImage_S[i].SetVisibility(true, false);
                            CDEndTime[i] = 0;
                            Prefab_Effect.SetVisibility(true, false);
                            Prefab_Effect.GetWidgetByName("ReadyEffect").SetVisibility(true, false);

                            Prefab_Effect.PlayUMGAnimationByName("ReadyEffect_AnimChuXian", 0, 1, 0, 1.0f, false);  //出现
                            Prefab_Effect.PlayUMGAnimationByName("ReadyEffect_AnimLoop", 0, 1, 0, 1.0f, false);
                        }
                    }
                }
                else if (CDEndTime[i] > 0)
                {
                    // Other slots have no mask; once their cooldown has passed, the end time is
                    // cleared and the ready marker shown.
                    float factor = (float)(CDEndTime[i] - Global.GetCorrectLocalTime()) / PetCD[i];
                    if (factor < 0)
                    {
                        factor = 0;
                        CDEndTime[i] = 0;
                        TMImage_S[i].SetVisibility(true, false);
                    }
                }
            }
        }

        /// <summary>
        /// Fills a slot's skill id and cooldown length without touching any widget; a skillId of 0
        /// or less, including the default -1, is looked up from that slot's pet id.
        /// </summary>
        public void SetOtherPetSkillInfo(int index,int skillId = -1)
        {
            SkillID[index] = skillId <= 0 ? PetInterface.GetSkillID(CurPetID[index]) : skillId ;
            MagicInfoVO vo = MagicInfoVO.GetMagicInfoVO(SkillID[index]);
            PetCD[index] = vo.GetCDTime;
        }

        /// <summary>
        /// Re-runs Init only when the current slot holds no pet, such as when construction found no
        /// data.
        /// </summary>
        public void UpdateIconVisible()
        {
            if (CurPetID[CurrentIndex] <= 0)
                Init();
        }

        /// <summary>
        /// When the pet system is locked, only the map named first in TemporaryFairy can show the
        /// icon. On any map, a SettingMapVO row with FairyCombatflags above 0 hides it, and a map
        /// with no row counts as allowed.
        /// </summary>
        public static bool IsShowPetSkillIcon()
        {
            if (SystemOpen.IsGongNengOpend(SystemOpenID.Pet) == false)
            {
                string[] arr = UnifiedConfig.SpecialPara.GetStringData("TemporaryFairy").Split('|');
                if (arr != null && arr.Length > 0 && Global.Data.roleData.MapCode == ConvertExt.SafeConvertToInt32(arr[0]))
                {
                }
                else
                {
                    return false;
                }
            }
            SettingMapVO settingMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
            if (settingMapVO != null)
            {
                if (settingMapVO.FairyCombatflags > 0)
                {
                    return false;
                }
            }
            return true;
        }

    }
}

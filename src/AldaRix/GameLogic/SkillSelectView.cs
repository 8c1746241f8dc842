/*
 * Runs a skill-scheme screen with three scheme pages. Each page keeps a list of AoYi IDs
 * (AoYiSkillList) and five equipped slot IDs (EquipSaveList). OnOpen binds the widgets, builds 11
 * left-hand skill items and 5 right-hand slot items, and reads the server scheme response and the
 * role's quick bar string through InitPlayerPrefsData. It then shows the saved page with
 * SelectPage. Clicks on left items and slots go through OnWaitingItemSelect and OnClickUsingItem.
 * These edit the current page's slot array and start blink or swap animations, which UpdateEffect
 * advances each frame. Leaving a page, pressing the use button or closing sends the quick bar
 * order and AoYi changes through OnClickUseMothod, and the per-page string through
 * SavePlayerPrefsData.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AldaRix.GameFramework;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
	/// <summary>
	/// 技能方案界面
	/// </summary>
	public class SkillSelectView : UIView 
    {
        private PELLAREX.TMButton TMButton_Close;      //!<关闭按钮
        private PELLAREX.TMImage TMImage_ZuDang;       //!<组队
        private PELLAREX.TMImage TMImage_MoHu;           //!<模糊图片
        private PELLAREX.TMImage TMImage_NormalSkill;  //!< 普通技能图标
        private PELLAREX.TMGridCanvasPanel TMGrid;     //!<左列表
        private PELLAREX.TMButton TMButton_UseScheme;  //!<使用方案
        /// <summary>
        /// Shown only while the viewed page is the saved page; its visibility is always set
        /// opposite to TMButton_UseScheme.
        /// </summary>
        PELLAREX.TMTextBlock TMText_YiQiYong;
        /// <summary>
        /// Tabs for page indices 0, 1 and 2; the server side keys schemes as 1, 2 and 3.
        /// </summary>
        private SkillSelectTab Tab_Scheme1;
        private SkillSelectTab Tab_Scheme2;
        private SkillSelectTab Tab_Scheme3;
        /// <summary>
        /// The five slot items, built in OnOpen in order, so a list index equals the slot position
        /// passed to OnClickUsingItem.
        /// </summary>
        private List<SkillSelectIconItem> RightItemList = new List<SkillSelectIconItem>();
        /// <summary>
        /// Maps each slot prefab to its child "Effect" widget; RotateComplete looks up the first
        /// swapped widget here to play its animation.
        /// </summary>
        private Dictionary<PELLAREX.PrefabWidget, PELLAREX.PrefabWidget> RightItem_EffectDic = new Dictionary<PELLAREX.PrefabWidget, PELLAREX.PrefabWidget>();
        public SkillUIModule mModule;
        /// <summary>
        /// Eleven left-hand items: indices 0 to 6 come from the occupation's SkillList, and indices
        /// 7 to 10 from the branch special list when a branch exists.
        /// </summary>
        public SkillSelectItem[] mSkillSelectItems = new SkillSelectItem[11] ;
        /// <summary>
        /// Passed to each slot item so a slot click forwards its slot index to OnClickUsingItem.
        /// </summary>
        public Action<int> IconOnClickAction = null;
        /// <summary>
        /// One list per page (index 0 to 2), filled by InitPlayerPrefsData; GetCurPageAoYiID and
        /// OnAoYiChangeEvent index it by CurrentPage, so it must be filled before the first
        /// SelectPage.
        /// </summary>
        public List<List<int>> AoYiSkillList = new List<List<int>>(); //奥义技能
        /// <summary>
        /// One five-element array per page; a 0 entry means an empty slot, and locked slots are
        /// written back as 0.
        /// </summary>
        public List<int[]> EquipSaveList = new List<int[]>();   //<技能code>
        public Server.Data.GetSkillSchemeRsp SaveData = null;
        /// <summary>
        /// Keyed by page + 1 (1 to 3); each value has the form "aoyiIds|slotIds" and is compared in
        /// SavePlayerPrefsData to skip unchanged sends.
        /// </summary>
        public Dictionary<int, string> SaveDataStringDic = null;    //暂时用string存放
        /// <summary>
        /// Starts at -1 so the first SelectPage in OnOpen never hits the same-page early return.
        /// </summary>
        public int CurrentPage = -1;    //当前页
        /// <summary>
        /// Index of the page in use, parsed from the second '|' field of MainQuickBarKeys.
        /// </summary>
        public int SavePage = 0;    //!< 保存在后端的页数
        

        private const float RotateTotalTime = 0.6f;                 //总时间
        private const float RotateScaleMax = 1.5f;                  //放大倍数（正卦位置放大）
        private const float RotateScaleMin = 0.6f;                  //缩小倍数（逆卦位置缩小）
        /// <summary>
        /// Also used as the opacity floor of the first swapped widget and the start opacity of the
        /// second one.
        /// </summary>
        private const float RotateAlphaMin = 0.7f;                  //逆卦位置最小透明度（及最大透明度）
     
        // 选中除当前技能，其它技能闪动
        private const float AlphaTotalTime = 0.6f;                  //一个闪动的总时间(减增)
        private const float AlphaMax = 0.7f;                        //最大透明度
        private const float AlphaMin = 0.3f;                        //最小透明度
       
        
        /// <summary>
        /// Half the distance between the two swapped slots; both widgets orbit the midpoint at this
        /// distance.
        /// </summary>
        public float mRadius = 0f;	                                //半径
        public ZalbeRia.Vector2 mBeginVector = ZalbeRia.Vector2.zero;       //起始向量
        /// <summary>
        /// A value of -1 means no swap animation is running; UpdateEffect only animates while it is
        /// 0 or more, and stores the eased total angle here each frame.
        /// </summary>
        public float mRotateCurTotalAngle = -1f;                            //当前角度
        public int mRotateBeginTime = 0;                                    //开始时间

        /// <summary>
        /// Widget1 is the clicked slot and widget2 is the slot that held the previously selected
        /// skill.
        /// </summary>
        PELLAREX.PrefabWidget mRotateWidget1;
        PELLAREX.PrefabWidget mRotateWidget2;
       
        /// <summary>
        /// Slot positions captured at the start of a swap and written back exactly in
        /// RotateComplete.
        /// </summary>
        ZalbeRia.Vector2 mRotatePos1;
        ZalbeRia.Vector2 mRotatePos2;
        ZalbeRia.Vector2 mRotateCenter;
        

        PELLAREX.PrefabWidget SelectWidget = null;                 //!< 选择的widget变透明度
        private int BeginAlphaTime = 0;                         //!< 开始时间
        bool mIsAddAlpha = false;                               //!< 透明度状态

        /// <summary>
        /// Nonzero while a left-hand skill that is in no slot is selected; this drives the blink on
        /// all unlocked slots, and the next slot click places this skill there.
        /// </summary>
        public int mSelectShangZhenId = 0;  //上阵技能id
        private int BeginShangZhenAlphaTime = 0;                         //!< 开始时间
        bool mShangZhenIsAddAlpha = false;                               //!< 透明度状态

        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="parameters">参数</param>
        protected internal override void OnOpen(params object[] parameters)
        {
            // The module is fetched first because the use-button path and the AoYi change path
            // both send through it.
            mModule = ModuleManager.Instance.GetUILogic<SkillUIModule>();
            mMainWindow = LoadUI("/Game/UI/Skill/SkillSelectView", true, false);
            AddToViewport();
            // 设置按钮
            TMButton_Close = mMainWindow.GetWidgetByName("TMButton_CloseMenu") as PELLAREX.TMButton;
            TMImage_ZuDang = mMainWindow.GetWidgetByName("TMImage_ZuDang") as PELLAREX.TMImage;
            TMImage_MoHu = mMainWindow.GetWidgetByName("TMImage_MoHu") as PELLAREX.TMImage;
            TMImage_NormalSkill = mMainWindow.GetWidgetByName("TMImage_icon") as PELLAREX.TMImage;
            TMGrid = mMainWindow.GetWidgetByName("TMGrid") as PELLAREX.TMGridCanvasPanel;
            TMButton_UseScheme = mMainWindow.GetWidgetByName("TMButton_UseScheme") as PELLAREX.TMButton;
            TMText_YiQiYong = mMainWindow.GetWidgetByName("TMText_YiQiYong") as PELLAREX.TMTextBlock;

            PELLAREX.PrefabWidget tab1Btn = mMainWindow.GetWidgetByName("SkillSelectTab_0") as PELLAREX.PrefabWidget;
            PELLAREX.PrefabWidget tab2Btn = mMainWindow.GetWidgetByName("SkillSelectTab_1") as PELLAREX.PrefabWidget;
            PELLAREX.PrefabWidget tab3Btn = mMainWindow.GetWidgetByName("SkillSelectTab_2") as PELLAREX.PrefabWidget;

            // Wraps OnClickUsingItem so each slot item can report its own index on click.
            IconOnClickAction = (int s) => {
                OnClickUsingItem(s);
            };
            // All 11 left items are built, but right-hand slot items only for i below 5, which
            // gives exactly five slots.
            for (int i = 0; i < 11; i++)
            {
                mSkillSelectItems[i] = new SkillSelectItem(mMainWindow.GetWidgetByName("SkillPlus_Config_Cell_" + i) as PELLAREX.PrefabWidget, i);
                mSkillSelectItems[i].OnChangeEvent = OnAoYiChangeEvent;
                mSkillSelectItems[i].OnSelectEvent = OnWaitingItemSelect;
                mSkillSelectItems[i].OnMenuEvent = SetMenuOrder;

                if (i < 5)
                {
                    PELLAREX.PrefabWidget rightItem = mMainWindow.GetWidgetByName("Skill_Cell_C_" + i) as PELLAREX.PrefabWidget;
                    RightItemList.Add(new SkillSelectIconItem(rightItem, i, IconOnClickAction));
                    RightItem_EffectDic.Add(rightItem, rightItem.GetWidgetByName("Effect") as PELLAREX.PrefabWidget);
                    // HitTestInvisible shows the effect widget without letting it take pointer
                    // hits.
                    RightItem_EffectDic[rightItem].Visibility = PELLAREX.UIVisibility.HitTestInvisible;
                }
            }

            TMButton_Close.OnClick = () => { CloseWindow(); };
            // Acts only when the viewed page is not already in use. SavePage is moved first
            // because OnClickUseMothod only does its work when its lastPage equals SavePage. When
            // that call returns false, for example on a map that forbids skill changes, the old
            // SavePage is restored; the animation plays either way.
            TMButton_UseScheme.OnClick = () =>  // 保存布局的状态
            {
                if(CurrentPage != SavePage)
                {
                    int savePage = SavePage;
                    SavePage = CurrentPage;                        //设置保存页
                    if(!OnClickUseMothod(CurrentPage,true)) //使用方案
                    {
                        SavePage = savePage;
                    }
                    mMainWindow.PlayUMGAnimationByName("QiYongAnim");
                }
            };

            // parameters[0] must be a GetSkillSchemeRsp; any other object casts to null and the
            // next line would throw.
            SaveData = parameters[0] as Server.Data.GetSkillSchemeRsp;                            //技能方案

            SaveDataStringDic = SaveData.scheme;
            if (SaveDataStringDic == null) SaveDataStringDic = new Dictionary<int, string>();
            if (SaveData.name == null) SaveData.name = new Dictionary<int, string>();
            // A tab uses the server name only when its key exists and the name is not empty. For
            // example, name {2: ""} gives tab 2 the localized "Skill_Scheme2" text.
            string tabName1 = SaveData.name.ContainsKey(1) && !string.IsNullOrEmpty(SaveData.name[1]) ? SaveData.name[1] : Global.GetLang("Skill_Scheme1");
            string tabName2 = SaveData.name.ContainsKey(2) && !string.IsNullOrEmpty(SaveData.name[2]) ? SaveData.name[2] : Global.GetLang("Skill_Scheme2");
            string tabName3 = SaveData.name.ContainsKey(3) && !string.IsNullOrEmpty(SaveData.name[3]) ? SaveData.name[3] : Global.GetLang("Skill_Scheme3");
            // Scheme 1 is always unlocked; schemes 2 and 3 are unlocked only when unlockList
            // contains 2 or 3. The last argument is the page index.
            Tab_Scheme1 = new SkillSelectTab(tab1Btn, tabName1, true, 0);            //方案1
            Tab_Scheme2 = new SkillSelectTab(tab2Btn, tabName2, SaveData.unlockList != null && SaveData.unlockList.Contains(2), 1);           //方案2
            Tab_Scheme3 = new SkillSelectTab(tab3Btn, tabName3, SaveData.unlockList != null &&SaveData.unlockList.Contains(3), 2);          //方案3
   
            //设置Tabbar的事件
            Tab_Scheme1.OnClickTab = () => { SelectPage(0); };
            Tab_Scheme2.OnClickTab = () => { SelectPage(1); };
            Tab_Scheme3.OnClickTab = () => { SelectPage(2); };

            //初始化Player,和图标数据
            InitPlayerPrefsData();                                          //初始化Player中的数据				
            // isSave is false so opening sends nothing for the previous page index of -1.
            SelectPage(SavePage,false);

            RegisterUIEvent(EventType.SkillTabReName, SkillTabReName);
            RegisterUIEvent(EventType.SkillTabUnLock, SkillTabUnLock);
        }
        /// <summary>  
        /// 选择方案page
        /// </summary>
        public void SelectPage(int page,bool isSave = true)
        {
            // Re-selecting the shown page does nothing, so the save below only runs on a real page
            // change.
            if (CurrentPage == page) return;
            int lastPage = CurrentPage;
            CurrentPage = page;                                             //设置当前page
            Tab_Scheme1.SetSelect(page == 0);
            Tab_Scheme2.SetSelect(page == 1);
            Tab_Scheme3.SetSelect(page == 2);
            // Leaving a page goes through OnClickUseMothod with btn false. It returns true unless
            // the page being left is the saved one and the map forbids skill changes, so in every
            // other case the left page's string is saved.
            if (isSave && OnClickUseMothod(lastPage))
            {
                SavePlayerPrefsData(lastPage);
            }
            // Both refreshes read the new CurrentPage, which is why it is set before them.
            InitItemListInfo();                                             //初始化图标的数据
            InitRightIconInfo();
            TMButton_UseScheme.SetVisibility(CurrentPage != SavePage);
            TMText_YiQiYong.SetVisibility(CurrentPage == SavePage);
            // Clearing SelectWidget before SetSelectAlpha(1f) puts every slot that holds a skill
            // back to full opacity, ending any blink left over from the previous page.
            SelectWidget = null;
            SetSelectAlpha(1f);
            EndShangZhenAlpha();
            for (int i = 0; i < RightItemList.Count; i++)
            {
                RightItemList[i].TMImage_Add.SetVisibility(false);
                RightItemList[i].TMImage_Select.SetVisibility(false);
            }
        }
        /// <summary>  
        /// 方案重命名
        /// </summary>
        public void SkillTabReName(EventObject eventObject)
        {
            // Param[0] is the scheme ID 1 to 3. The name is taken from Param[1] only when exactly
            // two params arrive, otherwise it is empty. IDs outside 1 to 3 change nothing.
            DefaultEventObject defaultEvent = eventObject as DefaultEventObject;

            if (defaultEvent.Param == null) return;

            int tabId = (int)defaultEvent.Param[0];                                     // 方案ID
            string name = defaultEvent.Param.Length == 2 ? defaultEvent.Param[1].ToString() : "";     // 方案名称

            if (tabId == 1) Tab_Scheme1.UpdateName(name);
            else if (tabId == 2) Tab_Scheme2.UpdateName(name);
            else if (tabId == 3) Tab_Scheme3.UpdateName(name);
        }
        /// <summary>  
        /// 方案解锁
        /// </summary>
        public void SkillTabUnLock(EventObject eventObject)
        {
            DefaultEventObject defaultEvent = eventObject as DefaultEventObject;

            // Needs exactly one param, the unlocked scheme ID.
            if (defaultEvent.Param == null || defaultEvent.Param.Length != 1) return;

            Super.HintMainText("Skill_SchemeOpenHint");

            int tabId = (int)defaultEvent.Param[0];                                     // 方案ID

            if (tabId == 1) Tab_Scheme1.UpdateUnLock(true);
            else if (tabId == 2) Tab_Scheme2.UpdateUnLock(true);
            else if (tabId == 3) Tab_Scheme3.UpdateUnLock(true);

            // Switches to the unlocked scheme's page (ID minus 1) with saving on, so the page
            // being left is stored as in a tab click.
            SelectPage(tabId - 1,true);
        }
        /// <summary>  
        /// 初始化图标的item
        /// </summary>
        public void InitItemListInfo()
        {          
            // Without the occupation config or its SkillList the item list is left as it was.
            RoleSkillIDsVO roleSkillIDsVO = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);
            if (roleSkillIDsVO == null || roleSkillIDsVO.SkillList == null) return;

            //主动技能
            MagicInfoVO commonVO = MagicInfoVO.GetMagicInfoVO(roleSkillIDsVO.BaseSkill);
            TMImage_NormalSkill.SetSprite(commonVO.GetMagicIcon());

            //检查获取该职业的分支类型
            int branchType = SkillManager.GetOccupationBranchType();

            // A branch type above 0 lets items 7 to 10 show the branch special skills; without one
            // they are all hidden.
            bool isHaveBranch = branchType > 0;
            bool isFirst = true;
            //其他技能
            for (int i = 0; i < mSkillSelectItems.Length; i++)
            {
                // The first 7 items always take SkillList[0] to SkillList[6], with the AoYi stored
                // on the current page.
                if (i < 7)
                {
                    int curSkillId = roleSkillIDsVO.SkillList[i];
                    mSkillSelectItems[i].InitSkillInfo(curSkillId, i, GetCurPageAoYiID(curSkillId));
                }
                else
                {
                    if (isHaveBranch)
                    {
                        int[] branchList = roleSkillIDsVO.GetBranchSpecialList(branchType);

                        // Branch items beyond the list length are hidden. For example, with a
                        // branch list of length 2, items 7 and 8 may show and items 9 and 10 are
                        // hidden.
                        if (branchList.Length <= i - 7)
                        {
                            mSkillSelectItems[i].mPrefabWidget.SetVisibility(false);
                            continue;
                        }

                        int skillCode = branchList[i - 7];

                        // A branch skill is shown only when the role has data for it; otherwise
                        // control falls through to the hide on the next lines.
                        Server.Data.SkillData skillData = SkillManager.GetSkillDataByID(skillCode);
                        if (skillData != null)
                        {
                            mSkillSelectItems[i].mPrefabWidget.SetVisibility(true);
                            mSkillSelectItems[i].InitSkillInfo(skillCode, i, GetCurPageAoYiID(skillCode));
                            continue;
                        }
                    }
                    mSkillSelectItems[i].mPrefabWidget.SetVisibility(false);
                }
                // Of the items whose lock canvas is visible, only the first stays shown. For
                // example, if items 4, 5 and 6 are locked, 4 stays and 5 and 6 are hidden. Branch
                // items that continue above skip this check.
                if (mSkillSelectItems[i].Canvas_Lock.isVisibility)
                {
                    if (isFirst)
                    {
                        isFirst = false;
                    }
                    else
                    {
                        mSkillSelectItems[i].mPrefabWidget.SetVisibility(false);
                    }
                }
            }

            // The grid is repositioned after the visibility changes so hidden items leave no gaps.
            TMGrid.Reposition();
        }
        //获取该技能此页的奥义ID
        public int GetCurPageAoYiID(int skillId)
        {
            // Returns the first of the main skill's AoYi options that is on the current page's
            // list, or -1 when none is there or the skill has no AoYi config. CurrentPage must
            // already be a valid page index.
            SkillRelateVO skillAoYiList = SkillManager.GetMainSkillAoYiList(skillId);
            if (skillAoYiList != null)
            {
                for (int i = 0; i < skillAoYiList.AoYiSkills.Length; i++)
                {
                    if (AoYiSkillList[CurrentPage].Contains(skillAoYiList.AoYiSkills[i]))
                    {
                        return skillAoYiList.AoYiSkills[i];
                    }
                }
            }
            return -1;
        }
        /// <summary>  
        /// 奥义改变时执行
        /// </summary>
        public void OnAoYiChangeEvent(int mainId, int aoyiId)
        {
            // Nothing is synced or stored when the role has no data for the main skill, but the
            // slot icon refresh below still runs.
            Server.Data.SkillData curSkillData = SkillManager.GetSkillDataByID(mainId);
            if (curSkillData != null)
            {
                //如果是保存的
                if (CurrentPage == SavePage)
                {
                    if ((aoyiId > 0 && curSkillData.RelateSkillID != aoyiId))
                    {
                        //如果设置了奥义，发协议改变奥义
                        mModule.Send_ZhuangBeiAoYi(mainId, aoyiId, true);
                    }
                    else
                    {
                        if ((aoyiId > 0 && curSkillData.RelateSkillID == aoyiId))
                        {
                            return;
                        }
                        else if (curSkillData.RelateSkillID > 0)
                        {
                            mModule.Send_ZhuangBeiAoYi(mainId, curSkillData.RelateSkillID, false);
                        }
                    }
                }
                //清掉原来绑定的并绑定新奥义
                SkillRelateVO skillAoYiList = SkillManager.GetMainSkillAoYiList(mainId);
                if (skillAoYiList != null)
                {
                    for (int i = 0; i < skillAoYiList.AoYiSkills.Length; i++)
                    {
                        if (AoYiSkillList[CurrentPage].Contains(skillAoYiList.AoYiSkills[i]))
                        {
                            AoYiSkillList[CurrentPage].Remove(skillAoYiList.AoYiSkills[i]);
                        }
                    }
                    if (aoyiId > 0)
                    {
                        AoYiSkillList[CurrentPage].Add(aoyiId);
                    }
                }
            }
            //修改背包里的技能图标
            for (int i = 0; i < RightItemList.Count; i++)
            {
                if (RightItemList[i].SkillId == mainId)
                {
                    RightItemList[i].Init(mainId, aoyiId);
                    return;
                }
            }
        }
        /// <summary>
        /// pos is the clicked left item index, or -1 to clear the selection.
        /// </summary>
        public void OnWaitingItemSelect(int pos)
        {
            int preSelectPos = -1;
            for (int i = 0; i < mSkillSelectItems.Length; i++)
            {
                if (mSkillSelectItems[i].IsSelect)
                {
                    preSelectPos = i;
                    break;
                }
            }
            // Clicking the item that is already selected turns pos into -1, which deselects it.
            if (preSelectPos >= 0 && preSelectPos == pos) pos = -1;

            // Stays 0 when pos is -1, and then no slot can match below.
            int curSkillId = 0;       //选择技能的ID
            for (int i = 0; i < mSkillSelectItems.Length; i++)
            {
                mSkillSelectItems[i].SetSelect(pos == i);
                //得到选择的item的技能ID
                if (pos == i) curSkillId = mSkillSelectItems[i].CurSkillId;
            }
            //当前装备槽中是否有技能
            int equipIndex = -1;
            // equipIndex ends as the last slot holding the selected skill, or -1 when it is in no
            // slot.
            for (int i = 0; i < RightItemList.Count; i++)
            {
                if (RightItemList[i].SkillId == curSkillId && curSkillId != 0)
                    equipIndex = i;
            }
            // isAdd means a skill is selected that is in no slot yet, so every unlocked slot
            // becomes a drop target.
            bool isAdd = curSkillId > 0 && equipIndex == -1;
            for (int i = 0; i < RightItemList.Count; i++)
            {
                // Locked slots keep their markers untouched.
                if (RightItemList[i].IsLock) continue;
                int skill = RightItemList[i].SkillId;
                if (!isAdd)
                {
                    if (skill > 0)
                    {
                        Server.Data.SkillData skillData = SkillManager.GetSkillDataByID(skill);
                        if (skillData == null)
                        {
                            RightItemList[i].TMImage_Select.SetVisibility(false);
                            RightItemList[i].TMImage_Add.SetVisibility(false);
                            continue;
                        }
                        RightItemList[i].TMImage_Select.SetVisibility(skill == curSkillId);
                        RightItemList[i].TMImage_Add.SetVisibility(pos >= 0 && equipIndex == -1 && skill != curSkillId);
                    }
                    else
                    {
                        RightItemList[i].TMImage_Select.SetVisibility(false);
                        RightItemList[i].TMImage_Add.SetVisibility(false);
                    }
                }
                if (isAdd) 
                {
                    //有空位
                    RightItemList[i].TMImage_Add.SetVisibility(true);
                    RightItemList[i].TMImage_Select.SetVisibility(false);
                }
            }

            // Three outcomes. An equipped skill makes the other slots blink around its slot. An
            // unplaced skill makes all unlocked slots blink for placing. No selection resets both
            // blinks to full opacity.
            if (equipIndex >= 0)
            {
                BeginAlpha(RightItemList[equipIndex].MainPrefab);
                EndShangZhenAlpha();
            }
            else if (isAdd)
            {
                BeginShangZhenAlpha(curSkillId);
                SelectWidget = null;
                SetSelectAlpha(1f);
            }
            else
            {
                SelectWidget = null;
                SetSelectAlpha(1f);
                EndShangZhenAlpha();
            }
            
        }
        public void SetMenuOrder(params object[] param)
        {
            // param[0] is an item index; that item gets z order 1 and all others 0, so its menu
            // draws on top.
            int order = (int)param[0];
            for (int i = 0; i < mSkillSelectItems.Length; i++)
            {
                mSkillSelectItems[i].mPrefabWidget.SetZorder(order == i ? 1 : 0);
            }
        }
        ///右侧图标的赋值  
        public void InitRightIconInfo()
        {
            //装备栏的技能图标
            for (int i = 0; i < RightItemList.Count; i++)
            {
                // RightItemList and each page array both have five entries, so the slot index
                // reads the matching saved ID.
                int skill = EquipSaveList[CurrentPage][i];
                RightItemList[i].Init(skill, GetCurPageAoYiID(skill));
            }
        }
        public void OnClickUsingItem(int pos)
        {
            //调整技能按键位置
            int skillId = 0;
            int aoyiId = 0;
            // The clicked slot's skill and AoYi are captured before any slot is rewritten, because
            // the swap below reuses them.
            if (RightItemList[pos].SkillId > 0)
            {
                //如果有技能
                skillId = RightItemList[pos].SkillId;
                aoyiId = RightItemList[pos].AoyiId;
            }
            // Placing mode: the selected unplaced skill goes into the clicked slot while the other
            // slots keep theirs. The slot's previous skill is dropped from the page.
            if (mSelectShangZhenId > 0)
            {
                // Copied first because EndShangZhenAlpha sets mSelectShangZhenId to 0.
                int selectSht = mSelectShangZhenId;
                EndShangZhenAlpha();
                for (int i = 0; i < RightItemList.Count; i++)
                {
                    int skll = i == pos ? selectSht : RightItemList[i].SkillId;
                    RightItemList[i].Init(skll, GetCurPageAoYiID(skll));
                    RightItemList[i].TMImage_Add.SetVisibility(false);
                    if(i == pos) RightItemList[i].MainPrefab.PlayUMGAnimationByName("XiangQianAnim");
                }
                for (int i = 0; i < mSkillSelectItems.Length; i++)
                {
                    mSkillSelectItems[i].SetSelect(false);
                }
                //保存当前技能
                for (int i = 0; i < RightItemList.Count; i++)
                {
                    // The page array is rewritten from the slots, with locked slots stored as 0.
                    EquipSaveList[CurrentPage][i] = RightItemList[i].IsLock ? 0 : RightItemList[i].SkillId;
                }
            }
            else
            {
                // Otherwise the click only matters for a slot whose skill the role has data for.
                Server.Data.SkillData curSkillData = SkillManager.GetSkillDataByID(skillId);
                if (curSkillData == null) return;
                //如果这个图标之前被选中显示动画
                for (int i = 0; i < RightItemList.Count; i++)
                {
                    // Only the clicked slot shows the select marker among the slots that hold a
                    // skill.
                    if (RightItemList[i].SkillId > 0) RightItemList[i].TMImage_Select.SetVisibility(i == pos);
                }
                int preSkillId = 0;
                int preAoYiId = 0;
                for (int i = 0; i < mSkillSelectItems.Length; i++)
                {
                    if (mSkillSelectItems[i].IsSelect)
                    {
                        preSkillId = mSkillSelectItems[i].CurSkillId;
                        preAoYiId = mSkillSelectItems[i].CurrentAoYiId;
                        break;
                    }
                }
                // When no left item is selected, the clicked slot selects its matching left item
                // through OnWaitingItemSelect, which also starts the blink.
                if (preSkillId == 0) //如果之前没选中,则选中
                {
                    for (int i = 0; i < mSkillSelectItems.Length; i++)
                    {
                        if (skillId == mSkillSelectItems[i].CurSkillId)
                        {
                            OnWaitingItemSelect(i);
                            break;
                        }
                    }
                }
                else
                {
                    // Clicking the slot of the skill already selected clears the selection.
                    if (skillId == preSkillId) //再选中相同则取消选中
                    {
                        OnWaitingItemSelect(-1);
                        return;
                    }
                    //如果之前选中，则互换
                    int replacePos = -1;
                    for (int i = 0; i < RightItemList.Count; i++)
                    {
                        if (RightItemList[i].SkillId == preSkillId)
                        {
                            replacePos = i;
                            break;
                        }
                    }

                    // Swap example: slots [A, B, ...] with B selected, then a click on slot 0
                    // gives slot 0 = B and slot 1 = A, and rotates slots 0 and 1. If B was in no
                    // slot, slot 0 becomes B and A is dropped.
                    RightItemList[pos].Init(preSkillId, preAoYiId);
                    // The selection is cleared before saving so the blink state does not carry
                    // over into the swap animation.
                    OnWaitingItemSelect(-1);
                    if (replacePos >= 0)
                    {
                        RightItemList[replacePos].Init(skillId, aoyiId);
                    }
                    //保存当前技能
                    for (int i = 0; i < RightItemList.Count; i++)
                    {
                        EquipSaveList[CurrentPage][i] = RightItemList[i].IsLock ? 0 : RightItemList[i].SkillId;
                    }
                    // The rotate animation only runs for a real swap between two slots.
                    if (replacePos >= 0) SetRotate(RightItemList[pos].MainPrefab, RightItemList[replacePos].MainPrefab);
                }
            
            }
        }
        /// <summary>  
        /// 点击使用方案按钮事件
        /// </summary>
        /// <param name="isClsoe">是否在关闭界面调用的</param>
        public bool OnClickUseMothod(int lastPage,bool btn = false,bool isClsoe = false)
        {
            
            // The single '|' evaluates both operands as a boolean OR. Work is only done when
            // lastPage is the page in use or the call comes from closing; otherwise the method
            // returns true without sending anything.
            if (SavePage == lastPage|isClsoe)
            {

                // The current map's setting decides whether skill changes are forbidden here.
                SettingMapVO vo = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
                bool forbidSkillChange = vo != null && vo.ForbidSkillChange > 0;
                // Button path: a forbidden map shows a hint and fails, unless the call comes from
                // closing.
                if (btn)
                {
                    if (!isClsoe)
                    {
                        if (forbidSkillChange)
                        {
                            Super.HintMainText("Skill_FuBenStateHint");
                            return false;
                        }
                    }
                    TMButton_UseScheme.SetVisibility(CurrentPage != SavePage);
                    TMText_YiQiYong.SetVisibility(CurrentPage == SavePage);
                    // For each visible left item, the server's RelateSkillID is compared with the
                    // item's current AoYi. Items marked IsUseAllAoYi, items with no data, items
                    // with neither value set and items with equal values are skipped. A cleared
                    // AoYi sends an unequip of the old ID; otherwise the current ID is equipped.
                    for (int i = 0; i < mSkillSelectItems.Length; i++)
                    {
                        if (!mSkillSelectItems[i].mPrefabWidget.isVisibility) continue;
                        //发协议
                        if (MagicInfoVO.IsUseAllAoYi(mSkillSelectItems[i].CurSkillId)) continue;

                        Server.Data.SkillData skillData = SkillManager.GetSkillDataByID(mSkillSelectItems[i].CurSkillId);
                        if (skillData == null) continue;
                        int oldAoyiID = skillData.RelateSkillID;
                        int curAoyiID = mSkillSelectItems[i].CurrentAoYiId;
                        if (oldAoyiID <= 0 && curAoyiID <= 0) continue;

                        if (oldAoyiID == curAoyiID) continue;

                        //如果设置了奥义，发协议改变奥义
                        if (oldAoyiID > 0 && !(curAoyiID > 0))
                        {
                            mModule.Send_ZhuangBeiAoYi(skillData.SkillID, oldAoyiID, false);
                        }
                        else
                        {
                            mModule.Send_ZhuangBeiAoYi(skillData.SkillID, curAoyiID, true);
                        }
                    } 
                }
                else
                {
                    // The non-button path fails silently on a forbidden map unless the call comes
                    // from closing.
                    if (!isClsoe&forbidSkillChange)
                    {
                        return false;
                    }
                }  
                
                
                //做服务端保存
                StringBuilder skillListMsg = new StringBuilder();               //skillkey技能ID
                for (int i = 0; i < EquipSaveList[SavePage].Length; i++)
                {
                    if (i != 0) skillListMsg.Append(",");
                    skillListMsg.Append(EquipSaveList[SavePage][i]);
                }

                skillListMsg.Append("|").Append(SavePage).Append("|1");

                string val = skillListMsg.ToString();
                // Nothing is sent when the string equals the current quick bar keys.
                if (val != Global.Data.roleData.MainQuickBarKeys )
                {
                    // On close in a forbidden map a hint is shown and false is returned, so
                    // OnClose skips saving the page string.
                    if (isClsoe & forbidSkillChange)
                    {
                        Super.HintMainText("Skill_FuBenStateHint");
                        return false;
                    }

                    SkillUIModule.Send_UseSkillOrder(skillListMsg.ToString());
                    //如果是挂机状态列表切换后立即选择此方案释放技能
                    if (GameInstance.Game.GameScene.Leader.IsGuarding)
                    {
                        string[] lastSkillNour = Global.Data.roleData.MainQuickBarKeys.Split('|')[0].Split(',');
                        if (lastSkillNour != null)
                        {
                            for (int i = 0; i < EquipSaveList[SavePage].Length; i++)
                            {
                                if (Array.IndexOf(lastSkillNour, EquipSaveList[SavePage][i].ToString()) < 0)
                                {
                                    SkillManager.UseSkill(EquipSaveList[SavePage][i]);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>  
        /// 点击叉号关闭事件
        /// </summary>
        protected override void OnClose()
        {
            // The base close runs first; then the shown page is synced with isClsoe true and its
            // string saved when that succeeds.
            base.OnClose();

            if (OnClickUseMothod(CurrentPage, false, true))
            {
                SavePlayerPrefsData(CurrentPage);
            }
        }
        /// <summary>  
        /// 保存数据的内容,自动保存
        /// </summary>
        public void SavePlayerPrefsData(int pos)
        {
            // Builds "aoyiIds|slotIds". For example, AoYi [301, 302] and slots {101,102,0,0,0}
            // give "301,302|101,102,0,0,0".
            StringBuilder aoYiList = new StringBuilder();               //hotBar信息   
            
            for (int i = 0; i < AoYiSkillList[pos].Count; i++)
            {
                if (i > 0) aoYiList.Append(",");
                aoYiList.Append(AoYiSkillList[pos][i]);
            }
            aoYiList.Append("|");
            //skillkey技能ID
            for (int i = 0; i < EquipSaveList[pos].Length; i++)
            {
                if (i > 0) aoYiList.Append(",");
                aoYiList.Append(EquipSaveList[pos][i]);
            }
            string val = aoYiList.ToString();
            // Key pos + 1 must exist, which InitPlayerPrefsData ensures for 1 to 3. The string is
            // sent under scheme ID pos + 1 only when it changed, then cached so an identical save
            // is skipped.
            if(SaveDataStringDic[pos+1] != val)
            {
                mModule.Send_SaveSkillOrder(pos + 1,aoYiList.ToString());
                SaveDataStringDic[pos + 1] = val;
            }
        }
        /// <summary>  
        /// 初始化读取界面数据
        /// </summary>
        public void InitPlayerPrefsData()
        {
            //读取技能列表
            string[] quickMsgList = Global.Data.roleData.MainQuickBarKeys.Split('|');
            
            SavePage = ConvertExt.SafeConvertToInt32(quickMsgList[1]);
            //如果设置保存的为空，那么设置初始化状态
            for (int i = 1; i <= 3; i++)
            {
                if (!SaveDataStringDic.ContainsKey(i))
                {
                    SaveDataStringDic.Add(i, "");
                    if (i == 1)
                    {
                        StringBuilder defaultApply = new StringBuilder();
                        RoleSkillIDsVO roleSkillIDsVO = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);
                        for (int j = 0; j < roleSkillIDsVO.AllSkillList.Count; j++)
                        {
                            Server.Data.SkillData skillData = SkillManager.GetSkillDataByID(roleSkillIDsVO.AllSkillList[j]);
                            if (skillData != null && skillData.RelateSkillID > 0 && !MagicInfoVO.IsUseAllAoYi(skillData.SkillID))
                            {
                                if (j > 0) defaultApply.Append(",");
                                defaultApply.Append(skillData.RelateSkillID);
                            }
                        }
                        defaultApply.Append("|").Append(quickMsgList[0]);
                        SaveDataStringDic[i] = defaultApply.ToString();
                    }
                    else {
                        SaveDataStringDic[i] = "|0,0,0,0,0";    // 初始化
                    }
                }
            }
            
            // Lists are added in order i = 1 to 3, so page index i - 1 matches the list index.
            for (int i = 1; i <= 3; i++)
            {
                string[] skillMsgList = SaveDataStringDic[i].Split('|');
                // The AoYi field is read only when the string splits into exactly two parts.
                string aoyiNode = skillMsgList.Length == 2 ? skillMsgList[0] : "";
                List<int> AoyiList = new List<int>();
                AoYiSkillList.Add(AoyiList);
                // For the page in use the AoYi IDs come from the role's live RelateSkillID values,
                // not from the stored string.
                if (SavePage + 1 == i)
                {
                    RoleSkillIDsVO roleSkillIDsVO = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);
                    for (int j = 0; j < roleSkillIDsVO.AllSkillList.Count; j++)
                    {
                        Server.Data.SkillData skillData = SkillManager.GetSkillDataByID(roleSkillIDsVO.AllSkillList[j]);
                        if (skillData != null && skillData.RelateSkillID > 0 && !MagicInfoVO.IsUseAllAoYi(skillData.SkillID)) AoyiList.Add(skillData.RelateSkillID);
                    }
                }
                else if(!string.IsNullOrEmpty(aoyiNode))
                {
                    string[] aoyiNodes = aoyiNode.Split(',');
                    if (aoyiNodes != null)
                    {
                        for (int j = 0; j < aoyiNodes.Length; j++)
                        {
                            // Empty entries between commas are skipped.
                            if (!string.IsNullOrEmpty(aoyiNodes[j])) AoyiList.Add(ConvertExt.SafeConvertToInt32(aoyiNodes[j]));
                        }
                    }
                }
                // Every page gets exactly five slots, matching the five right-hand items.
                int[] list = new int[5]; //5个位置
                EquipSaveList.Add(list);
                string[] skillNodes = null;
                // The page in use takes its slots from the live quick bar field. Other pages take
                // the second stored field, or the whole string when it has no '|'.
                if (SavePage + 1 == i)
                {
                    skillNodes = quickMsgList[0].Split(',');
                }
                else
                {
                    skillNodes = skillMsgList[skillMsgList.Length == 2 ? 1 : 0].Split(',');
                }
                for (int j = 0; j < skillNodes.Length; j++)
                {
                    int skillId = ConvertExt.SafeConvertToInt32(skillNodes[j]);
                    // An ID is kept only when it is positive and has a MagicInfoVO; anything else
                    // becomes an empty slot.
                    if (skillId > 0 && MagicInfoVO.GetMagicInfoVO(skillId) != null) list[j] = skillId;
                    else list[j] = 0;
                }
            }
        }
        #region Update

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // Each left item updates every frame, then the swap and blink animations advance.
            for (int i = 0; i < mSkillSelectItems.Length; i++)
            {
                if (mSkillSelectItems[i] != null)
                {
                    mSkillSelectItems[i].Update();
                }
            }
            UpdateEffect();
        }

        /// <summary>  
        /// 1.设置动画需要参数
        /// <summary>
        public void SetRotate(PELLAREX.PrefabWidget widget1, PELLAREX.PrefabWidget widget2)
        {
            // Both widgets are raised to z order 1 so the orbiting icons draw above the other
            // slots.
            mRotateWidget1 = widget1;
            mRotateWidget2 = widget2;
            mRotatePos1 = widget1.slotPosition;
            mRotatePos2 = widget2.slotPosition;
            widget1.SetZorder(1);
            widget2.SetZorder(1);
            // The center is the midpoint and the radius half the distance. For example, pos1 (0,0)
            // and pos2 (200,0) give center (100,0), radius 100 and mBeginVector (-1,0). At angle
            // 0, widget1 is placed at center - v*r = (200,0), the other slot's position.
            mRotateCenter = new ZalbeRia.Vector2(0.5f*(mRotatePos1.x+mRotatePos2.x),0.5f*(mRotatePos1.y + mRotatePos2.y));
            mRadius = ZalbeRia.Vector2.Distance(mRotatePos1, mRotatePos2) * 0.5f;
            mBeginVector = (mRotatePos1 - mRotatePos2).normalized;
            mRotateCurTotalAngle = 0f;
            // The start time in milliseconds; UpdateEffect measures elapsed time from here.
            mRotateBeginTime = ZalbeRia.Time.milliseconds;

            // TMImage_ZuDang is shown for the length of the swap and hidden again in
            // RotateComplete.
            TMImage_ZuDang.Visibility = PELLAREX.UIVisibility.Visible;
            SelectWidget = null;
            // Any selection blink is cancelled so its opacity changes do not fight the swap's
            // opacity changes.
            SetSelectAlpha(1f);
        }
        /// <summary>  
        /// 2.动画完成调用
        /// </summary>
        public void RotateComplete()
        {
            // Setting -1 stops the swap branch of UpdateEffect. Positions, z order, opacity and
            // scale are restored exactly, so easing rounding leaves no drift.
            mRotateCurTotalAngle = -1f;
            TMImage_ZuDang.SetVisibility(false);
            mRotateWidget1.slotPosition = mRotatePos1;
            mRotateWidget2.slotPosition = mRotatePos2;
            mRotateWidget1.SetZorder(0);
            mRotateWidget2.SetZorder(0);
            mRotateWidget1.renderOpacity = 1.0f;
            mRotateWidget2.renderOpacity = 1.0f;
            mRotateWidget1.scale = ZalbeRia.Vector2.one;
            mRotateWidget2.scale = ZalbeRia.Vector2.one;
            RightItem_EffectDic[mRotateWidget1].PlayUMGAnimationByName("XiangQianAnim");
        }

        /// <summary>  
        /// 3.实时更新
        /// <summary>
        public void UpdateEffect()
        {
            if (mRotateCurTotalAngle >= 0)
            {
                // Elapsed time in seconds; once it reaches RotateTotalTime (0.6) the swap is
                // finished.
                float passTime = (ZalbeRia.Time.milliseconds - mRotateBeginTime) / 1000.0f;

                if (passTime >= RotateTotalTime)
                {
                    RotateComplete();
                    return;
                }

                //旋转角度
                float nomalBlendValue = GetInOutQuadBlendValue(passTime / RotateTotalTime);
                //透明度时间点
                float partTime = AlphaMin;
                //透明度插值（0-1-之前1之应为路途时间段给正卦位置放大）
                float blendValue = GetInOutQuadBlendValue(passTime < partTime ? passTime / partTime : (RotateTotalTime - passTime) / partTime);

                // The frame's step: the new eased total angle minus the total already applied. For
                // example, a total of 90 after 80 gives a step of 10 degrees.
                float curAngle = nomalBlendValue * 180f - mRotateCurTotalAngle;
                //让vector2旋转
                ZalbeRia.Quaternion quaternion = ZalbeRia.Quaternion.identity;
                // mBeginVector is rotated by the step and renormalized, and the two widgets are
                // set on opposite ends of it around mRotateCenter.
                ZalbeRia.Quaternion.AngleAxis(ref quaternion, -curAngle, ZalbeRia.Vector3.up);
                mBeginVector = quaternion * mBeginVector;//旋转并重赋值
                mBeginVector = mBeginVector.normalized;//单位化
                mRotateWidget1.slotPosition = mRotateCenter - mBeginVector * mRadius;
                mRotateWidget2.slotPosition = mRotateCenter + mBeginVector * mRadius;

                //缩放比例处理（逆卦缩小到最小0.6f,正卦放大到1.5f）
                float mScale1 = 1 - (1f - RotateScaleMin) * blendValue;
                mRotateWidget1.scale = ZalbeRia.Vector2.one * mScale1;

                float mScale2 = 1 + (RotateScaleMax - 1f) * blendValue;
                mRotateWidget2.scale = ZalbeRia.Vector2.one * mScale2;

                //透明度处理
                float alpha = 1 - (1f - RotateAlphaMin) * blendValue;
                mRotateWidget1.renderOpacity = alpha;
                // Widget2's opacity is only written on frames whose angle step is at most
                // partTime.
                if (curAngle <= partTime) {
                    alpha = RotateAlphaMin + (1f - RotateAlphaMin) * blendValue;
                    mRotateWidget2.renderOpacity = alpha;
                }
                

                mRotateCurTotalAngle = nomalBlendValue * 180f;
            }
            //选中项透明度
            if (SelectWidget != null)
            {
                float curTime = (ZalbeRia.Time.milliseconds - BeginAlphaTime) / 1000f;
                if (curTime > AlphaTotalTime)
                {
                    BeginAlphaTime = ZalbeRia.Time.milliseconds;
                    curTime = 0f;
                    mIsAddAlpha = !mIsAddAlpha;
                }
                float blendValue = GetInOutQuadBlendValue(curTime / AlphaTotalTime) * (AlphaMax-AlphaMin);

                if (mIsAddAlpha) SetSelectAlpha(AlphaMin + blendValue);//增透明变淡
                else SetSelectAlpha(AlphaMax - blendValue);//减透明变亮
            }
            // The same pattern with literal values, applied to all unlocked slots while a skill
            // waits to be placed.
            if (mSelectShangZhenId > 0)
            {
                float curTime = (ZalbeRia.Time.milliseconds - BeginShangZhenAlphaTime) / 1000f;
                if (curTime > 0.6f)
                {
                    BeginShangZhenAlphaTime = ZalbeRia.Time.milliseconds;
                    curTime = 0f;
                    mShangZhenIsAddAlpha = !mShangZhenIsAddAlpha;
                }
                float blendValue = GetInOutQuadBlendValue(curTime / 0.6f) * 0.4f;

                if (mShangZhenIsAddAlpha) SetSelectShangZhenAlpha(0.3f + blendValue);
                else SetSelectShangZhenAlpha(0.7f - blendValue);
            }
        }

        /// <summary>  
        /// 4.二次函数曲线获得相应数据
        /// <summary>
        public float GetInOutQuadBlendValue(float t)
        {
            // A piecewise quadratic easing: 2t² up to 0.5, then 2u(1-u)+0.5 with u = t - 0.5. For
            // example, t 0.25 gives 0.125, t 0.75 gives 0.875, and t 1 gives 1. Input is not
            // clamped.
            if (t <= 0.5f)
                return 2f * t * t;
            t -= 0.5f;
            return 2f * t * (1f - t) + 0.5f;
        }
        /// <summary>  
        /// 5.开始选中透明
        /// </summary>
        public void BeginAlpha(PELLAREX.PrefabWidget selectWidget)
        {
            // The first half-cycle fades from AlphaMax down, because mIsAddAlpha starts false.
            SelectWidget = selectWidget;
            BeginAlphaTime = ZalbeRia.Time.milliseconds;
            mIsAddAlpha = false;
        }
        /// <summary>  
        /// 6.设置其他项的透明
        /// </summary>
        public void SetSelectAlpha(float a)
        {
            // The selected slot is held at full opacity; other slots with a skill get a, and empty
            // slots are left alone.
            for (int i = 0; i < RightItemList.Count; i++)
            {
                if (RightItemList[i].MainPrefab == SelectWidget)
                {
                    RightItemList[i].MainPrefab.renderOpacity = 1f;
                    continue;
                }
                if (RightItemList[i].SkillId > 0) RightItemList[i].MainPrefab.renderOpacity = a;
            }
        }

        /// <summary>  
        /// 7.开始上阵技能透明
        /// </summary>
        public void BeginShangZhenAlpha(int skillId)
        {
            // The first half-cycle goes from 0.7 down, because the flag starts false.
            mSelectShangZhenId = skillId;
            BeginShangZhenAlphaTime = ZalbeRia.Time.milliseconds;
            mShangZhenIsAddAlpha = false;
        }

        public void EndShangZhenAlpha()
        {
            // Resets opacity only when a placing blink was running.
            if (mSelectShangZhenId > 0)
            {
                mSelectShangZhenId = 0;
                SetSelectShangZhenAlpha(1f);
            }
        }
        /// <summary>  
        /// 8.设置上阵技能透明
        /// </summary>
        public void SetSelectShangZhenAlpha(float a)
        {
            // Unlike SetSelectAlpha, this also covers empty slots, so every unlocked slot blinks
            // as a drop target.
            for (int i = 0; i < RightItemList.Count; i++)
            {
                if (RightItemList[i].IsLock) continue;
                RightItemList[i].MainPrefab.renderOpacity = a;
            }
        }

        #endregion

        public override PELLAREX.Widget GetGuideWidget(string GuideWidgetName)
        {
            // GuideWidgetName is parsed as a 1-based left item number.
            if (string.IsNullOrEmpty(GuideWidgetName) || mSkillSelectItems.Length == 0) return null;

            int index = Global.SafeConvertToInt32(GuideWidgetName);

            // Only numbers above the item count are rejected here.
            if (index > mSkillSelectItems.Length) return null;

            // When the number parses as 0, a second comma field names a 1-based slot. For example,
            // a second field of 2 returns slot index 1's "TMButton_Skill".
            if (index == 0) // 0为指当前上阵的第二个位置
            {
                string[] nameArray = GuideWidgetName.Split(',');

                if(nameArray.Length > 1 && RightItemList.Count > 4)
                {
                    return RightItemList[LibExt.SafeToInt32(nameArray[1],0) - 1].MainPrefab.GetWidgetByName("TMButton_Skill") as PELLAREX.TMButton;
                }
            }

            // Otherwise item index - 1's icon button is returned when both it and its prefab
            // exist; else the base lookup is used.
            if (mSkillSelectItems[index - 1].mPrefabWidget != null)
            {
                PELLAREX.TMButton iconBtn = mSkillSelectItems[index - 1].Iconbut;
                if (iconBtn != null)
                {
                    return iconBtn;
                }
            }

            return base.GetGuideWidget(GuideWidgetName);
        }
    }
}

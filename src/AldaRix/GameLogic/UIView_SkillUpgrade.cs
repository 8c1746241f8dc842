/*
 * Builds the skill screen's widget wrappers: a one-click multi-level upgrade dialog, a selectable
 * skill icon slot and a skill-plus-aoyi selector row with a four-entry aoyi picker. The dialog is
 * opened with a skill id. It asks SkillUIModule how many levels can be upgraded, lists the
 * property changes, and adds up the per-level money and QianNeng costs. It sends the upgrade
 * command only when that level count was positive, and it saves the cost toggle in RoleSaveData so
 * it comes back on the next open. The two item classes read player skill state through
 * SkillManager and pass clicks to their owner through the Action and event fields they expose.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZalbeRia;
using PELLAREX;

using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Server.Data;


namespace AldaRix.GameLogic
{    
    /// <summary>
    /// 一件升级
    /// </summary>
    public class SkillYiJianUpView : UIView
    {
        /// <summary>
        /// Widget references stay null until OnOpen resolves them by name from the loaded layout,
        /// so every other method assumes OnOpen has already run.
        /// </summary>
        TMTextBlock TMText_Title;
        TMTextBlock TMText_SkillName;
        TMTextBlock TMText_CostTitle;
        TMTextBlock TMText_NoUseMoney;
        Toggle CostToggle;
        PrefabWidget Prefab_Icon;        
        TMButton TMButton_Cancel;
        TMButton TMButton_Ok;
        TMButton TMButton_Close;

        /// <summary>
        /// Three property rows, filled in order by ShowPropItemInfo using positions 0 to 2.
        /// </summary>
        List<PrefabWidget> Prefab_PropList = new List<PrefabWidget>();
        /// <summary>
        /// Four cost rows; ShowCost fills them from index 0 upward and hides any it did not use.
        /// </summary>
        List<PrefabWidget> Prefab_CostList = new List<PrefabWidget>();
        SkillUIIconItem Icon;
        SkillUIModule mModule = null;

        int SkillId = 0;
        /// <summary>
        /// Set only in ShowProp: true when GetMaxLevelUpLv returned a positive level count. It
        /// decides whether OnSubmit sends the command and whether money cost rows are drawn red.
        /// </summary>
        bool IsUnBindingEnough = false;     //绑定元宝是不是够

        /// <summary>
        /// Loads the layout, binds the widgets and handlers, and then fills the data only if a
        /// skill id was passed as the first parameter, which must be a boxed int. With no
        /// parameters SkillId stays 0 and nothing is filled.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
        	mModule = ModuleManager.Instance.GetUILogic<SkillUIModule>();
        	mMainWindow = LoadUI("/Game/UI/Skill/YiJianDuiBi", true, false);
            AddToViewport();

            TMText_Title = mMainWindow.GetWidgetByName("TMText_Title") as TMTextBlock;
            Prefab_Icon = mMainWindow.GetWidgetByName("Skill_Icon") as PrefabWidget;
            TMText_SkillName = mMainWindow.GetWidgetByName("TMText_SkillName") as TMTextBlock;
            TMText_CostTitle = mMainWindow.GetWidgetByName("TMText_CostTitle") as TMTextBlock;
            TMText_NoUseMoney = mMainWindow.GetWidgetByName("TMText_UseHint") as TMTextBlock;

            CostToggle = mMainWindow.GetWidgetByName("_AutomaticMatch_Toggle") as Toggle;

            TMButton_Close = mMainWindow.GetWidgetByName("Close") as TMButton;
        	TMButton_Cancel = mMainWindow.GetWidgetByName("TMButton_QuXiao") as TMButton;
       		TMButton_Ok = mMainWindow.GetWidgetByName("TMButton_QueDing") as TMButton;
       		
       		Prefab_PropList.Add(mMainWindow.GetWidgetByName("YiJianDuiBiList_0") as PrefabWidget);
            Prefab_PropList.Add(mMainWindow.GetWidgetByName("YiJianDuiBiList_1") as PrefabWidget);
            Prefab_PropList.Add(mMainWindow.GetWidgetByName("YiJianDuiBiList_2") as PrefabWidget);

			Prefab_CostList.Add(mMainWindow.GetWidgetByName("YiJianDuiBiXiaoHao_0") as PrefabWidget);
            Prefab_CostList.Add(mMainWindow.GetWidgetByName("YiJianDuiBiXiaoHao_1") as PrefabWidget);
            Prefab_CostList.Add(mMainWindow.GetWidgetByName("YiJianDuiBiXiaoHao_2") as PrefabWidget);
            Prefab_CostList.Add(mMainWindow.GetWidgetByName("YiJianDuiBiXiaoHao_3") as PrefabWidget);

			Icon = new SkillUIIconItem(Prefab_Icon, null);

			// The toggle's last state is stored as 1 or 0 under this key; OnSubmit writes it back.
			CostToggle.isChecked = RoleSaveData.GetInt("SkillCostToggle", 0) == 1;
			// Flipping the toggle reruns ShowProp, because the toggle changes the flag given to
			// GetMaxLevelUpLv and so the level count, the properties and the costs.
			CostToggle.OnCheckStateChanged = delegate(Toggle t, bool s)
			{
				ShowProp();
			};

			TMButton_Close.OnClick = delegate()
			{
				CloseWindow();
			};

			TMButton_Cancel.OnClick = delegate()
			{
				CloseWindow();
			};

			// Close and Cancel both close without saving the toggle; only OK persists it.
			TMButton_Ok.OnClick = OnSubmit;

            if(parameters != null && parameters.Length > 0)
            {
                SkillId = (int)parameters[0];
	            InitData();
            }
        }

        /// <summary>
        /// Sets the fixed texts and the skill name, sets up the icon in passive or active mode
        /// depending on the skill kind, and then builds the properties and costs through ShowProp.
        /// </summary>
        public void InitData()
        {
        	TMText_NoUseMoney.text = Global.GetLang("Skill_YiJianUseGoldHint");
        	TMText_Title.text = Global.GetLang("Skill_YiJianShengTitle");
			TMText_CostTitle.text = Global.GetLang("Skill_YiJianShengCostTitle");
            MagicInfoVO magicinfo = MagicInfoVO.GetMagicInfoVO(SkillId);
            TMText_SkillName.text = magicinfo.FixSkillName;

            if (SkillManager.IsPassiveSkill(SkillId))
            {
                Icon.InitPassiveSkill(SkillId, null, true);
            }
            else
			{
		        Icon.InitBaseInfo(SkillId, 0, false);
			}

			ShowProp();
        }

        //显示属性
        public void ShowProp()
        {
            // If the module returns no level-up entry for the current skill data, ShowProp leaves
            // the property and cost rows exactly as they were.
            Server.Data.SkillData skillData = SkillManager.GetSkillDataByID(SkillId);
			SkillLevelUpVO skillvo = SkillUIModule.GetSkillLevelUpVO(skillData);
            if(skillvo == null)
                return;
            
			// The flag passed is the opposite of the toggle, so checking the toggle changes how
			// the module counts affordable levels.
			int max = mModule.GetMaxLevelUpLv(skillvo, !CostToggle.isChecked);

            //判断绑定元宝够不够，false 不够
            IsUnBindingEnough = max > 0;

            //如果为0级
            if(max == 0) max = 1;

            List<string> descList, valList, nextList;
            // Fills three parallel lists for max levels ahead of the current level. The loop below
            // assumes valList and nextList are at least as long as descList.
            mModule.GetSkillPropList(skillData.SkillID, skillData.SkillLevel, out descList, out valList, out nextList, max);

        	// Always touches all three rows, so when fewer properties come back the leftover rows
        	// are given empty text and hidden.
        	for(int i = 0; i < 3; i++)
        	{
                if(i < descList.Count)
					ShowPropItemInfo(descList[i], valList[i], nextList[i], i);
                else
                    ShowPropItemInfo("", "", "", i);
        	}

            ShowCost(max, skillData);
        }

        //显示属性
        public void ShowPropItemInfo(string desc, string val, string next, int pos)
        {
            if (pos >= 3)
                return;

			if(string.IsNullOrEmpty(desc))
			{
				Prefab_PropList[pos].SetVisibility(false);
			}
			else
			{
				Prefab_PropList[pos].SetVisibility(true);
	            TMTextBlock Text_Desc = Prefab_PropList[pos].GetWidgetByName("TMText_Name") as TMTextBlock;
	            TMTextBlock Text_Val = Prefab_PropList[pos].GetWidgetByName("TMText_Value") as TMTextBlock;
	            TMTextBlock Text_Next = Prefab_PropList[pos].GetWidgetByName("TMText_Next") as TMTextBlock;

	            Text_Desc.text = desc;
	            Text_Val.text = val;
                Text_Next.text = next;
			}
        }

        /// <summary>
        /// Adds up the costs of max consecutive levels, starting with the entry for the current
        /// data and then SkillLevel+1, +2 and so on, and lays out at most three cost rows. For
        /// example, with max 3 at level 5 it adds the current entry, then level 6, then level 7,
        /// and stops because k reaches 3. A missing entry ends the sum early.
        /// </summary>
        public void ShowCost(int max, Server.Data.SkillData skillData)
        {
            SkillLevelUpVO skillvo = SkillUIModule.GetSkillLevelUpVO(skillData);

            long money = 0;
            long qiangNeng = 0;

            int k = 0;
            while (true)
            {
                // Only positive per-level costs are added, so a zero or negative entry adds
                // nothing.
                if(skillvo.NeedMoney > 0)
                {
                    money += skillvo.NeedMoney;
                }

                if(skillvo.NeedQiangNeng > 0)
                {
                    qiangNeng += skillvo.NeedQiangNeng;
                }

                k++;
                if (k >= max)
                    break;

                skillvo = SkillUIModule.GetSkillLevelUpVO(skillData.SkillID, skillData.SkillLevel+k);
				if(skillvo == null)
					break;
            }

			// Current balances of bound gold, gold and QianNeng, compared with the totals below.
			long bindMoney = Global.GetMoneyByType(MoneyTypes.BindJinBi);
			long money1 = Global.GetMoneyByType(MoneyTypes.JinBi);
			long qiangNengMoney = Global.GetMoneyByType(MoneyTypes.QianNeng);

			int pos = 0;

			//钱材料..
			if(money > 0)
			{
				bool hasUnBind = false;
				// hasUnBind is false, so needMoney here is always the full money total.
				long needMoney = hasUnBind ? money - bindMoney : money;
                if(needMoney > 0)
                {            
					//绑定元宝不够，根据是否使用关系，如果没选关系，绑定的不够的情况下也要减去绑定
					if(bindMoney > 0 || (!hasUnBind && (money1 == 0 || CostToggle.isChecked)))
					{
						// Shows the full need when bound gold covers it or when the upgrade is
						// blocked; otherwise it shows only the bound balance. Example: need 1000,
						// bound 600, gold 800, allowed, toggle off: this row shows 600 in white.
						long needMoneyNow = bindMoney >= needMoney || !IsUnBindingEnough ? needMoney : bindMoney;
						ShowCostItem((int)MoneyTypes.BindJinBi, needMoneyNow, !IsUnBindingEnough, pos);
						pos++;
					}

					//绑定元宝不够，要进化
					long needFeiBindMoney = needMoney - bindMoney;
	                // The gold row appears only for an allowed upgrade with the toggle off and
	                // some gold held. It is capped at the gold balance, so the example shows 400.
	                if(needFeiBindMoney > 0 && money1 > 0 && IsUnBindingEnough && !CostToggle.isChecked)
	                {
						long needMoneyNow = money1 >= needFeiBindMoney ? needFeiBindMoney : money1;
	                    ShowCostItem((int)MoneyTypes.JinBi, needMoneyNow, !IsUnBindingEnough, pos);

	                    pos++;
	                }
				}
            }

            if (qiangNeng > 0)
            {
                // QianNeng turns red only when the balance is below the total, separately from
                // IsUnBindingEnough.
                ShowCostItem((int)MoneyTypes.QianNeng, qiangNeng, qiangNengMoney < qiangNeng, pos);
                pos++;
            }

            // pos counts the rows filled, at most three, so row 3 is always hidden here and each
            // unused row is hidden.
            Prefab_CostList[0].SetVisibility(pos >= 1);
			Prefab_CostList[1].SetVisibility(pos >= 2);
			Prefab_CostList[2].SetVisibility(pos >= 3);
			Prefab_CostList[3].SetVisibility(pos >= 4);
        }

        //显示消耗
        public void ShowCostItem(int moneyType, long val, bool isRed, int pos)
        {
            TMImage TMImage_Icon = Prefab_CostList[pos].GetWidgetByName("TMImage_Next") as TMImage;
            TMTextBlock TMText_Val = Prefab_CostList[pos].GetWidgetByName("TMText_Val") as TMTextBlock;

            TMImage_Icon.SetSprite(Global.GetMoneyIconPathByType((MoneyTypes)moneyType));

            if(moneyType == (int)MoneyTypes.QianNeng)
                TMText_Val.text = Global.GetGoldText(val);
            else
                TMText_Val.text = Global.ToString_Region(val);

            if (isRed)
                TMText_Val.SetColor("DB3B3BFF");
            else
                TMText_Val.SetColor("FFFFFFFF");
        }

        /// <summary>
        /// When the upgrade is blocked this shows a hint instead of sending. In both cases it saves
        /// the toggle and closes the window. The command receives the same inverted toggle flag
        /// that ShowProp used.
        /// </summary>
        public void OnSubmit()
        {
            if (!IsUnBindingEnough)
            {
                Super.HintMainText("Skill_FeiBangNotYiJianUp");
            }
            else
            {
                mModule.SendYiJianShengJiCMD(SkillId, !CostToggle.isChecked);
            }

			int cost = CostToggle.isChecked ? 1: 0;
			RoleSaveData.SetInt("SkillCostToggle", cost);

        	CloseWindow();
        }
    }

    /// <summary>
    /// 技能选择 icon
    /// </summary>
    public class SkillSelectIconItem
    {
        public PrefabWidget MainPrefab;
        public TMImage TMImage_Select;
        public TMImage TMImage_Icon;
        public TMImage TMImage_Add;

        public Widget Widget_AoYiParent;
        public TMImage TMImage_AoYi;
        public TMButton TMButton_Button;
        public CanvasPanel Canvas_Lock;
        public PrefabWidget Prefab_Effect;

        /// <summary>
        /// Receives ID when the slot is clicked; it is not called while the slot is locked.
        /// </summary>
        public Action<int> ClickAction;

        public int SkillId = 0;
        public int ID = 0;
        /// <summary>
        /// -1 means no aoyi is assigned; Init resets it to -1 when the skill is unknown.
        /// </summary>
        public int AoyiId = -1;
        public bool IsLock = false;

        public SkillSelectIconItem(PrefabWidget widget, int id, Action<int> act)
        {
            ID = id;
            ClickAction = act;
            MainPrefab = widget;
            
            TMImage_Select = widget.GetWidgetByName("TMImage_Skill_Frames_Select") as TMImage;
            TMImage_Icon = widget.GetWidgetByName("TMImage_Skill_Icon") as TMImage;
            TMImage_Add = widget.GetWidgetByName("TMImage_Skill_Frames+") as TMImage;
            
            TMImage_AoYi = widget.GetWidgetByName("_TMImage_Aoyi_Nor") as TMImage;
            Widget_AoYiParent = widget.GetWidgetByName("Skill_Aoyi");
            Canvas_Lock = widget.GetWidgetByName("Locked") as CanvasPanel;
            TMButton_Button = widget.GetWidgetByName("TMButton_Skill") as TMButton;
            Prefab_Effect = widget.GetWidgetByName("Effect") as PrefabWidget;

            // The handler reads IsLock when the click happens, so the lock value set later in this
            // constructor is the one that counts.
            TMButton_Button.OnClick = delegate {
                if (ClickAction != null && !IsLock)
                    ClickAction(ID);
            };

            // The slot is locked when the player has no SkillData for the skill at this index of
            // their occupation's list. The lock is computed once here and never recomputed.
            RoleSkillIDsVO role = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);
            IsLock = SkillManager.GetSkillDataByID(role.SkillList[id]) == null;

            Canvas_Lock.SetVisibility(IsLock);

            // A locked slot hides its icon, add marker, aoyi badge and the optional background
            // image, leaving the lock overlay.
            if (IsLock)
            {
                TMImage_Icon.SetVisibility(false);
                TMImage_Add.SetVisibility(false);
                Widget_AoYiParent.SetVisibility(false);

                TMImage TMImage_Di = widget.GetWidgetByName("TMImage_Di") as TMImage;
                if(TMImage_Di)
                    TMImage_Di.SetVisibility(false);
            }
        }

        /// <summary>
        /// Does nothing on a locked slot. An unknown skill hides the icon and badge and resets
        /// SkillId to 0 and AoyiId to -1. A known skill shows its icon, and the aoyi badge only
        /// when aoyiId is positive and the skill does not use all aoyi.
        /// </summary>
        public void Init(int mainSkill, int aoyiId = -1)
        {
            if (IsLock)
                return;
            
            Server.Data.SkillData data = SkillManager.GetSkillDataByID(mainSkill);
            SkillId = mainSkill;

            TMImage_Icon.SetVisibility(data != null);
            Widget_AoYiParent.SetVisibility(data != null);

            // In this branch the add marker keeps whatever visibility it had before.
            if (data == null)
            {
                SkillId = 0;
                AoyiId = -1;
            }
            else
            {
                AoyiId = aoyiId;
                TMImage_Add.SetVisibility(false);
                MagicInfoVO magicinfo = MagicInfoVO.GetMagicInfoVO(mainSkill);
                TMImage_Icon.SetSprite(magicinfo.GetMagicIcon());

                Widget_AoYiParent.SetVisibility(AoyiId > 0 && !magicinfo.UseAllAoYi);
                if (AoyiId > 0 && !magicinfo.UseAllAoYi)
                {
                    AoYiActionsVO action = SkillManager.GetAoYiActionsVO(AoyiId);
                    if (action != null)
                    {
                        TMImage_AoYi.SetSprite(action.Icon);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 技能选择 Item
    /// </summary>
    public class SkillSelectItem
    {
        public PrefabWidget mPrefabWidget;
        public TextBlock Text_Name;
        public TMImage TMImage_Select;
        public TMButton TMButton_Select;

        public TMTextBlock Text_Level;
        public TMImage TMImage_MainIcon;        //锁或type图标

        public CanvasPanel Canvas_Lock;
        public TMButton TMButton_OpenMenu;
		public TMImage TMImage_CurAoYiIcon;
        public TMImage TMImage_NoAoYiIcon;
        public TextBlock Text_CurAoYiName;

        public CanvasPanel SkillSelectPanel;
        public TMButton TMButton_Close;

        public PrefabWidget SkillPlus_Cell;    //技能+奥义信息

        List<TMButton> TMButton_ItemList = new List<TMButton>();
        List<TMImage> TMImage_ItemIconList = new List<TMImage>();
        List<TMImage> TMImage_ItemIconBGList = new List<TMImage>();
        List<TMImage> TMImage_ItemLockList = new List<TMImage>();
        List<TextBlock> Text_ItemNameList = new List<TextBlock>();
        List<TMImage> TMImage_ItemJianTouList = new List<TMImage>();

        private SkillUIModule mModule;

        /// <summary>
        /// Raised with the current skill id and the chosen option's tag, which is 0 for "no aoyi".
        /// </summary>
        public Action<int, int> OnChangeEvent;
        public Action<int> OnSelectEvent;
        public MessageEvent OnMenuEvent;

        public int Position = 0;

        public int CurSkillId = 0;
        public int CurrentAoYiId = 0;

        public bool IsSelect = false;

        //初始化
        public SkillSelectItem(PrefabWidget widget, int pos)
        {
            Position = pos;

            mPrefabWidget = widget;
            mModule = ModuleManager.Instance.GetUILogic<SkillUIModule>();

            TMImage_Select = widget.GetWidgetByName("TMImage_Select") as TMImage;
            Text_Name = widget.GetWidgetByName("Text_Name") as TextBlock;
            TMButton_Select = widget.GetWidgetByName("TMButton_Select") as TMButton;
            TMButton_Close = widget.GetWidgetByName("TMButton_Close") as TMButton;

            PrefabWidget Skill_Cell = widget.GetWidgetByName("Skill_Cell") as PrefabWidget;
            
            Text_Level = Skill_Cell.GetWidgetByName("_TMText_Lv") as TMTextBlock;
            TMImage_MainIcon = Skill_Cell.GetWidgetByName("TMImage_Skill_Icon") as TMImage;

            Canvas_Lock = Skill_Cell.GetWidgetByName("Locked") as CanvasPanel;
            Skill_Cell.GetWidgetByName("Skill_Aoyi").SetVisibility(false);

            Iconbut = Skill_Cell.GetWidgetByName("TMButton_Skill") as TMButton;
            Iconbut.OnClick = BtnOnClick;
            Iconbut.OnPressed = BtnOnPress;

            SkillPlus_Cell = widget.GetWidgetByName("SkillPlus_Cell") as PrefabWidget;
            TMButton_OpenMenu = SkillPlus_Cell.GetWidgetByName("TMButton_0") as TMButton;
            TMImage_CurAoYiIcon = SkillPlus_Cell.GetWidgetByName("TMImage_SkillPlus_Icon") as TMImage;
            TMImage_NoAoYiIcon = SkillPlus_Cell.GetWidgetByName("TMImage_NO_Aoyi") as TMImage;
            Text_CurAoYiName = SkillPlus_Cell.GetWidgetByName("Text_Name") as TextBlock;
            SkillPlus_Cell.GetWidgetByName("TMImage_ItemLock").SetVisibility(false);

            SkillSelectPanel = widget.GetWidgetByName("SkillPlus_Change") as CanvasPanel;

            // The picker widgets must be named with suffixes 0 to 3; each list below is indexed by
            // the same slot number.
            for (int i = 0; i < 4; ++i)
            {
                PrefabWidget Widget = widget.GetWidgetByName("SkillPlus_Cell_C_" + i) as PrefabWidget;

                Text_ItemNameList.Add(Widget.GetWidgetByName("Text_Name") as TextBlock);
                TMImage_ItemLockList.Add(Widget.GetWidgetByName("TMImage_ItemLock") as TMImage);
                TMImage_ItemIconList.Add(Widget.GetWidgetByName("TMImage_SkillPlus_Icon") as TMImage);
                TMImage_ItemIconBGList.Add(Widget.GetWidgetByName("TMImage_SkillPlus_BG") as TMImage);
                TMImage_ItemJianTouList.Add(Widget.GetWidgetByName("TMImage_Jiantou") as TMImage);

                TMImage_ItemJianTouList[i].SetVisibility(i == 0);

                TMImage_ItemIconList[i].SetVisibility(i != 0);
                TMImage_ItemIconBGList[i].SetVisibility(i != 0);

                Widget.GetWidgetByName("TMImage_NO_Aoyi").SetVisibility(i == 0);
                TMButton btn = Widget.GetWidgetByName("TMButton_0") as TMButton;
                TMButton_ItemList.Add(btn);

                // mObject holds the unlocked flag set by InitSkillInfo. A null value, as on slot
                // 0, counts as selectable, and a false value shows the locked hint and keeps the
                // panel open.
                btn.OnClick = delegate {
                    if (btn.mObject != null)
                    {
                        if (!(bool)btn.mObject)
                        {
                            Super.HintMainText("Skill_AoYiIsLock");
                            return;
                        }
                    }

                    UpdateAoYiDisplay(btn.tag);
                    SkillSelectPanel.SetVisibility(false);
                    if (OnChangeEvent != null)
                        OnChangeEvent(CurSkillId, btn.tag);
                };
            }

            TMImage_ItemLockList[0].SetVisibility(false);
            Text_ItemNameList[0].text = Global.GetLang("Skill_NoAoYi");
            TMButton_ItemList[0].tag = 0;

            //显选择菜单
            TMButton_OpenMenu.OnClick = delegate
            {
                if (MagicInfoVO.IsUseAllAoYi(CurSkillId))
                {
                    Debug.LogError("xxx 此技能奥义已全部上阵!!");
                    return;
                }

                SkillSelectPanel.SetVisibility(true);
                if (OnMenuEvent != null)
                    OnMenuEvent(Position);
                
                mPressIconTime = 0;
            };

            //选择
            TMButton_Select.OnClick = BtnOnClick;
            TMButton_Select.OnPressed = BtnOnPress;

            TMButton_Close.OnClick = delegate {
                SkillSelectPanel.SetVisibility(false);
            };
        }

        /// <summary>
        /// mPressIconTime holds the press start in milliseconds; 0 means no press is being tracked.
        /// </summary>
        public TMButton Iconbut = null;
        int mPressIconTime = 0;
        /// <summary>
        /// Fires OnSelectEvent only when the player owns the current skill; otherwise it shows the
        /// locked hint.
        /// </summary>
        void BtnOnClick()
        {
            if(SkillManager.GetSkillDataByID(CurSkillId) == null)
                Super.HintMainText("Skill_SkillIsLock");
            else if (OnSelectEvent != null)
                OnSelectEvent(Position);
        }

        /// <summary>
        /// A press records the start time for Update. A release clears it and closes the skill tip,
        /// so a short tap never opens the tip.
        /// </summary>
        void BtnOnPress(bool s)
        {
            if (!s)
            {
                mPressIconTime = 0;
                UIViewManager.Instance.CloseWindow(UIViewID.SkillTip);
            }
            else
                mPressIconTime = Time.milliseconds;
        }

        //选中
        public void SetSelect(bool sel)
        {
            IsSelect = sel;
            TMImage_Select.SetVisibility(sel);
        }

        //显示单个资料
        public void InitSkillInfo(int mainId, int pos, int aoyiId = -1)
        {
            CurSkillId = mainId;
            Server.Data.SkillData data = SkillManager.GetSkillDataByID(mainId);

            CurrentAoYiId = aoyiId;
            UpdateAoYiDisplay(CurrentAoYiId);

            //相关技能只显示不是组合技能的
            if (!MagicInfoVO.IsUseAllAoYi(CurSkillId))
            {
                SkillRelateVO relatevo = SkillManager.GetMainSkillAoYiList(CurSkillId);
                if (relatevo != null)
                {
                    for (int i = 0; i < relatevo.AoYiSkills.Length; ++i)
                    {
                        if (TMImage_ItemIconList.Count > i + 1)
                        {
                            AoYiActionsVO vo = SkillManager.GetAoYiActionsVO(relatevo.AoYiSkills[i]);

                            TMImage_ItemIconBGList[i + 1].SetVisibility(true);
                            TMImage_ItemIconList[i + 1].SetSprite(vo.Icon);
                            Text_ItemNameList[i + 1].text = vo.Name;

					        TMButton_ItemList[i + 1].tag = relatevo.AoYiSkills[i];

                            AoYiSkillData aoyiData = SkillManager.GetAoYiSkillData(relatevo.AoYiSkills[i]);
                            TMImage_ItemLockList[i + 1].SetVisibility(aoyiData == null);

					        // Stores whether the player owns this aoyi; the picker click handler
					        // reads it.
					        TMButton_ItemList[i+1].mObject = aoyiData != null;
                        }
                    }
                }
            }

            MagicInfoVO magicinfo = MagicInfoVO.GetMagicInfoVO(CurSkillId);
            TMImage_MainIcon.SetSprite(magicinfo.GetMagicIcon());

            Canvas_Lock.SetVisibility(data == null);
            
            Text_Level.SetVisibility(true);
            if (data != null)
                Text_Level.text = Global.ToString_Region(data.SkillLevel + SkillUIModule.GetSkillAttrLevel(data.SkillID)) + Global.GetLang("Ji");
            else
                Text_Level.text = "";
            
            TMImage_Select.SetVisibility(false);

            //选择菜单位置
            if (pos >= 6)
            {
                SkillSelectPanel.slotPosition = new Vector2(SkillSelectPanel.slotPosition.x, -160);
                TMImage_ItemJianTouList[0].angle = 180;
            }
        }

        /// <summary>
        /// 更新组合技能动作位置
        /// </summary>
        /// <param name="aoyiId">-1 invalid, 0 no aoyi</param>
        public void UpdateAoYiDisplay(int aoyiId)
        {
            // Skills that use all aoyi hide the aoyi cell, show only the skill name and force
            // CurrentAoYiId to 0, whatever value was passed in.
            if (MagicInfoVO.IsUseAllAoYi(CurSkillId))
            {
                SkillPlus_Cell.SetVisibility(false);
                MagicInfoVO vo = MagicInfoVO.GetMagicInfoVO(CurSkillId);
                Text_Name.text = vo.FixSkillName;
                CurrentAoYiId = 0;
                return;
            }
            
            SkillPlus_Cell.SetVisibility(true);
            CurrentAoYiId = aoyiId;

            TMImage_CurAoYiIcon.SetVisibility(aoyiId > 0);
            TMImage_NoAoYiIcon.SetVisibility(aoyiId <= 0);

            AoYiActionsVO action = null;
            
            if (aoyiId > 0)
            {
                action = SkillManager.GetAoYiActionsVO(aoyiId);
                TMImage_CurAoYiIcon.SetSprite(action.Icon);
                Text_CurAoYiName.text = action.Name;
            }
            else
            {
                Text_CurAoYiName.text = Global.GetLang("Skill_NoAoYi");
            }

            MagicInfoVO magicinfo = MagicInfoVO.GetMagicInfoVO(CurSkillId);
            string name = magicinfo.FixSkillName;
            
            if(aoyiId > 0)
            {
                // The row title becomes the skill name, then a localized separator, then the aoyi
                // name.
                name += Global.GetLang("Skill_Gang") + action.Name;
            }
            
            Text_Name.text = name;
        }

        /// <summary>
        /// Must be called repeatedly while the button is held: after more than 1200 ms of holding,
        /// it closes the picker, opens the skill tip for the current skill and clears the timer so
        /// the tip opens only once.
        /// </summary>
        public void Update()
        {
            if(mPressIconTime > 0 && Time.milliseconds - 1200 > mPressIconTime)
            {
                mPressIconTime = 0;
                SkillSelectPanel.SetVisibility(false);
                UIViewManager.Instance.OpenWindow(UIViewID.SkillTip, true, CurSkillId);
            }
        }
    }
}

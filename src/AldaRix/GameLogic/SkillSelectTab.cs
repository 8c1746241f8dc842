/*
 * Controls one tab of the skill scheme selector at zero-based position Pos, with its name labels,
 * lock icon, selection highlight and rename box. Clicking a locked tab runs the paid unlock flow,
 * and clicking an unlocked tab calls the OnClickTab callback set by the owner. Renaming swaps the
 * labels for an edit box. On commit it either restores the label with a hint or sends the new
 * name. Requests to SkillUIModule carry Pos + 1, and the results come back through UpdateName and
 * UpdateUnLock.
 */
using AldaRix.GameFramework;
using Server.Data;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class SkillSelectTab
    {
        public PrefabWidget MainPrefab;
        public TMTextBlock TMText_Name;
        public TMTextBlock TMText_Name1;
        public TMImage TMImage_Lock;
        public TMImage TMImage_HongDian;
        public CanvasPanel Canvas_Select;
        public TMButton TMButton_ResetName;
        public TMButton TMButton_Select;
        public TMEditableTextBox TMEditableText;
        public System.Action OnClickTab;
        public string LabelName;
        public int Pos = 0;
        /// <summary>
        /// Decides what a click does; the lock icon's visibility is set separately, from the
        /// system-open check.
        /// </summary>
        public bool IsLock = true;//是否没解锁

        

        public SkillSelectTab(PrefabWidget prefab, string name, bool isUnLock, int pos)
        {
            Pos = pos;
            MainPrefab = prefab;
            LabelName = name;
            IsLock = !isUnLock;
            TMText_Name = prefab.GetWidgetByName("TMText_Normal") as TMTextBlock;
            TMText_Name1 = prefab.GetWidgetByName("TMText_Name") as TMTextBlock;
            TMImage_Lock = prefab.GetWidgetByName("TMImage_Lock") as TMImage;
            TMImage_HongDian = prefab.GetWidgetByName("TMImage_HongDian") as TMImage;
            Canvas_Select = prefab.GetWidgetByName("CanvasPanel_Select") as CanvasPanel;
            TMButton_ResetName = prefab.GetWidgetByName("TMButton_Naming") as TMButton;
            TMButton_Select = prefab.GetWidgetByName("TMButton_Scheme1") as TMButton;
            TMEditableText = prefab.GetWidgetByName("TMEditable") as TMEditableTextBox;
            TMEditableText.SetVisibility(false);

            TMText_Name.text = name;
            TMText_Name1.text = name;
            TMButton_ResetName.SetVisibility(isUnLock, false, true);
            // Position 0 never shows the lock icon. Position 2 checks SkillSettingTab3, and every
            // other positive position checks SkillSettingTab2.
            if (pos > 0)
            {
                var sId = SystemOpenID.SkillSettingTab2;
                if (Pos == 2)
                    sId = SystemOpenID.SkillSettingTab3;
                TMImage_Lock.SetVisibility(!SystemOpen.IsGongNengOpend(sId, false));
            }
            else
                TMImage_Lock.SetVisibility(false);

            TMButton_Select.OnClick = () =>
            {
                // Follows IsLock from the constructor argument or UpdateUnLock, not the lock icon.
                if (IsLock)
                {
                    TabUnLock();//解锁改栏队
                }
                else if (OnClickTab != null)
                    OnClickTab();
            };

            TMButton_ResetName.OnClick = () =>
            {
                // Both labels hide while the emptied edit box takes keyboard focus.
                TMEditableText.SetVisibility(true);
                TMText_Name.SetVisibility(false);
                TMText_Name1.SetVisibility(false);
                TMEditableText.SetKeyboardFocus();
                TMEditableText.text = "";
            };
            TMEditableText.OnTextCommitted = (s) =>
            {
                // Empty names and names longer than four characters are rejected with a hint, and
                // the label goes back to LabelName. Accepted names are sent for tab Pos + 1, and
                // the labels stay hidden until UpdateName runs.
                if (string.IsNullOrEmpty(s))
                {
                    Super.HintMainText("Skill_ReNameNullHint");
                    UpdateName(LabelName);
                }
                else if (s.Length > 4)
                {
                    Super.HintMainText("Skill_ReNameMaxNumHint");
                    UpdateName(LabelName);
                }
                else
                    SkillUIModule.Send_ResetTabName(Pos + 1, s);
            };
        }

        public void UpdateName(string name)
        {
            TMEditableText.SetVisibility(false);
            // The plain label stays hidden while the tab is selected, matching SetSelect; an empty
            // name falls back to LabelName.
            TMText_Name.SetVisibility(!Canvas_Select.isVisibility);
            TMText_Name1.SetVisibility(true);
            if (string.IsNullOrEmpty(name))
            {
                TMText_Name.text = LabelName;
                TMText_Name1.text = LabelName;
            }
            else
            {
                TMText_Name.text = name;
                TMText_Name1.text = name;
            }
        }

        public void UpdateUnLock(bool isUnlock)
        {
            IsLock = !isUnlock;
            TMButton_ResetName.SetVisibility(isUnlock, false, true);
        }

        public void SetSelect(bool isSelect)
        {
            Canvas_Select.SetVisibility(isSelect);
            TMText_Name.SetVisibility(!isSelect);
        }

        public void TabUnLock()
        {
            // Position 2 uses the third scheme's open check, cost entry and hint; any other
            // position uses the second scheme's.
            var sId = SystemOpenID.SkillSettingTab2;
            string schema = "CostSkillSchema2";
            string hint = "Skill_CostHintScheme2";
            if (Pos == 2)
            {
                sId = SystemOpenID.SkillSettingTab3;
                schema = "CostSkillSchema3";
                hint = "Skill_CostHintScheme3";
            }
            // If the feature is not open, the flow stops here.
            if (!SystemOpen.IsGongNengOpend(sId, true))
                return;

            // The config entry must hold at least two comma-separated values, the money type and
            // then the cost: "3,200" gives coinId 3 and costNum 200. Fewer entries make the index
            // throw.
            var arry = UnifiedConfig.SpecialPara.GetStringData(schema).Split(',');
            int coinId = arry[0].SafeConvertToInt32();
            int costNum = arry[1].SafeConvertToInt32();
            var coinVo = CoinVO.GetDataByMoneyType(coinId);
            // An unknown money type ends the flow without a message.
            if (coinVo == null)
                return;
            // costNum + coinVo.Name joins the number and the currency name into one string, such
            // as 200 followed by the name.
            hint = string.Format(Global.GetLang(hint), costNum + coinVo.Name);
            MessageBoxView.ShowMessageBox(
                    Global.GetLang(hint),
                    Global.GetLang("STR_101243"),//取消
                    (messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                    },
                    Global.GetLang("STR_101244"),//确定
                    (messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                        // Money is checked again when confirm is pressed; too little gives a hint
                        // and sends nothing.
                        if (costNum > Global.GetMoneyByType(coinId))
                        {
                            Super.HintMainText(coinVo.Name + Global.GetLang("Skill_HintUnEnough"));
                            return;
                        }   
                        // This only sends the unlock request; IsLock changes when the owner calls
                        // UpdateUnLock.
                        SkillUIModule.Send_UnLockTab(Pos + 1);
                    }
                    );
        }
    }
}

/*
 * Pops up a hint for a passive skill the role can now activate, showing its name, level-1
 * description and icon. Opening clears the passive-skill red dot, and then InitData picks the
 * skill from SkillUIModule. The window closes if there is no such skill or its info is missing.
 * The confirm button closes the hint and opens the skill window at that skill.
 */
using AldaRix.GameFramework;
using PELLAREX;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class SkillActiveHintView : UIView
    {
        TMButton TMButton_Close;
        TMButton TMButton_OK;
        PrefabWidget Prefab_Icon;

        TMTextBlock TMText_SkillName;
        TMTextBlock TMText_Go;
        RichTextBlock RichText_SkillDes;
        TMRichTextBlock TMRichTextBlock_98;

        private SkillUIModule mModule;
        /// <summary>
        /// Set by InitData; it stays 0 when InitData closes the window early.
        /// </summary>
        private int currentSkillId = 0;

        protected internal override void OnOpen(params object[] parameters)
        {
            mModule = ModuleManager.Instance.GetUILogic<SkillUIModule>();
            mMainWindow = LoadUI("/Game/UI/MainUI/JiNengTiShi");
            AddToViewport();
            TMButton_Close = mMainWindow.GetWidgetByName("Close") as TMButton;
            TMButton_OK = mMainWindow.GetWidgetByName("_Yes") as TMButton;
            Prefab_Icon = mMainWindow.GetWidgetByName("Skill_Icon_8") as PrefabWidget;

            TMText_SkillName = mMainWindow.GetWidgetByName("TMText_SkillName") as TMTextBlock;
            RichText_SkillDes = mMainWindow.GetWidgetByName("RichText_SkillDes") as RichTextBlock;
            TMRichTextBlock_98 = mMainWindow.GetWidgetByName("TMRichTextBlock_98") as TMRichTextBlock;
            TMText_Go = mMainWindow.GetWidgetByName("TMText_Go") as TMTextBlock;
            TMText_Go.text = Global.GetLang("Skill_QianWang");
            TMRichTextBlock_98.text = Global.GetLang("Skill_BeiDongTiShi");
            TMButton_Close.OnClick = () =>
            {
                CloseWindow();
            };
            // Runs on click, after InitData has stored the skill, so the skill window receives its
            // ID.
            TMButton_OK.OnClick = () =>
            {
                CloseWindow();
                UIViewManager.Instance.OpenWindow(UIViewID.SkillUI, true, currentSkillId);
            };
            // The red dot is cleared on every open, even when InitData then closes the window for
            // lack of a skill.
            RedDotModule.Instance.SetRedDotActive(RedDotId.PassiveSkillEffect, false);

            InitData();
        }

        public void InitData()
        {
            // An ID of 0 or below means no passive skill is ready, and the window closes.
            int skillId = SkillUIModule.GetKeJiHuoPassiveSkillID();
            if (skillId > 0)
            {
                var magicInfo = MagicInfoVO.GetMagicInfoVO(skillId);
                if (magicInfo == null)
                {
                    CloseWindow();
                    return;
                }
                currentSkillId = skillId;
                TMText_SkillName.text = magicInfo.FixSkillName;
                // The description comes from the skill's level-1 data; without that data the
                // description text is left as loaded.
                var skillLevelUp = SkillUIModule.GetSkillLevelUpVO(skillId, 1);
                if(skillLevelUp != null)
                {
                    RichText_SkillDes.text = skillLevelUp.GetSkillDes(magicInfo.SkillDescIndex);
                }
                // The icon item is built on the prefab and filled as a passive skill.
                var icon = new SkillUIIconItem(Prefab_Icon, null);
                icon.InitPassiveSkill(skillId, null);
            }
            else
            {
                CloseWindow();
            }
        }
    }
}

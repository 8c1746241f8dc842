/*
 * Shows a popup of skills that just levelled up, each with its icon, name and old and new level.
 * The popup closes itself three seconds after opening. OnOpen binds five hidden row prefabs, takes
 * an SCAllSkillLevelUp1 message as its first parameter and fills rows through ShowItemList. It
 * then sets the close time and plays a sound. OnUpdate checks the close time each frame.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class SkillUpgradeTip : UIView
    {
        private CanvasPanel MainBack;
        private TextBlock Text_Title;
        private TMImage TMImage_BG;
        private TMImage TMImage_Close;
        /// <summary>
        /// There are five fixed rows, and ShowItemList never fills more than this.
        /// </summary>
        private PrefabWidget[] Prefab_Items = new PrefabWidget[5];

        /// <summary>
        /// The absolute close time in milliseconds; 0 means no close is pending.
        /// </summary>
        private Int32 CloseTime = 0;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();

            MainBack = mMainWindow.GetWidgetByName("MainBack") as CanvasPanel;
            Text_Title = mMainWindow.GetWidgetByName("Text_Title") as TextBlock;
            TMImage_Close = mMainWindow.GetWidgetByName("TMImage_Close") as TMImage;
            for (int i = 0; i < 5; i++)
            {
                Prefab_Items[i] = mMainWindow.GetWidgetByName("ShengJiJiLuItem_C_" + i) as PrefabWidget;
                // Each row stays hidden until ShowItemList fills it.
                Prefab_Items[i].SetVisibility(false);
            }
            TMImage_BG = mMainWindow.GetWidgetByName("TMImage_BG") as TMImage;

            TMImage_Close.OnClick = (s) =>
            {
                this.CloseWindow();
            };

            Server.Data.SCAllSkillLevelUp1 ss = null;
            if (parameters != null && parameters.Length > 0)
            {
                ss = parameters[0] as Server.Data.SCAllSkillLevelUp1;
            }

            ShowItemList(ss.skillDataList);
            // Three seconds after opening, checked in OnUpdate.
            CloseTime = Time.milliseconds + 3000;

            AldaRix.Audio.TMAudioManager.PlayCue2DSync("UI_JL_LevelUp", 1f);
        }

        public override String GetUIPath()
        {
            return "/Game/UI/Skill/ShengJiJiLu";
        }

        /// <summary>
        /// Rows follow the occupation's SkillList order, not the order of the incoming list. Each
        /// configured skill takes at most one row because of the break after its first match.
        /// Skills that appear in neither config list are not shown.
        /// </summary>
        public void ShowItemList(List<Server.Data.SCAllSkillLevelItem> list)
        {
            int Index = 0;
            RoleSkillIDsVO mVO = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);
            for (int i = 0; i < mVO.SkillList.Length && Index < Prefab_Items.Length; i++)
            {
                Int32 id = mVO.SkillList[i];
                for (int j = 0; j < list.Count; j++)
                {
                    // Matching stops once all five rows are filled.
                    if (list[j].SkillID == id)
                    {
                        // Only five rows exist, so matching stops once all five rows are filled.
                        Prefab_Items[Index].SetVisibility(true);

                        TMImage Image_Skill_Icon = Prefab_Items[Index].GetWidgetByName("TMImage_Skill_Icon") as TMImage;
                        TMTextBlock Text_Name = Prefab_Items[Index].GetWidgetByName("TMText_Name") as TMTextBlock;
                        TMTextBlock Text_OldLevel = Prefab_Items[Index].GetWidgetByName("TMText_OldLevel") as TMTextBlock;
                        TMTextBlock Text_NewLevel = Prefab_Items[Index].GetWidgetByName("TMText_NewLevel") as TMTextBlock;

                        MagicInfoVO vo = MagicInfoVO.GetMagicInfoVO(list[j].SkillID);
                        Image_Skill_Icon.SetSprite(vo.GetMagicIcon());
                        Text_Name.text = vo.FixSkillName;
                        Text_OldLevel.text = Global.ToString_Region(list[j].OldLevel);
                        Text_NewLevel.text = Global.ToString_Region(list[j].NewLevel);


                        Index++;
                        break;
                    }
                }
            }

            // Branch skills are added only for a branch above 0, and they fill the rows left after
            // the class skills.
            int Branch = SkillManager.GetOccupationBranchType();
            if (Branch > 0)
            {
                int[] BranchSkillList = mVO.GetBranchSpecialList(Branch);
                for (int i = 0; i < BranchSkillList.Length && Index < Prefab_Items.Length; i++)
                {
                    Int32 id = BranchSkillList[i];
                    for (int j = 0; j < list.Count; j++)
                    {
                        if (list[j].SkillID == id)
                        {
                            Prefab_Items[Index].SetVisibility(true);

                            TMImage Image_Skill_Icon = Prefab_Items[Index].GetWidgetByName("TMImage_Skill_Icon") as TMImage;
                            TMTextBlock Text_Name = Prefab_Items[Index].GetWidgetByName("TMText_Name") as TMTextBlock;
                            TMTextBlock Text_OldLevel = Prefab_Items[Index].GetWidgetByName("TMText_OldLevel") as TMTextBlock;
                            TMTextBlock Text_NewLevel = Prefab_Items[Index].GetWidgetByName("TMText_NewLevel") as TMTextBlock;

                            MagicInfoVO vo = MagicInfoVO.GetMagicInfoVO(list[j].SkillID);
                            Image_Skill_Icon.SetSprite(vo.GetMagicIcon());
                            Text_Name.text = vo.FixSkillName;
                            Text_OldLevel.text = Global.ToString_Region(list[j].OldLevel);
                            Text_NewLevel.text = Global.ToString_Region(list[j].NewLevel);


                            Index++;
                            break;
                        }
                    }
                }
            }

            // The background shrinks by 50 per unused row; 3 filled rows take 100 off its current
            // height.
            float fight = (5 - Index) * 50;
            TMImage_BG.slotSize = new Vector2(TMImage_BG.slotSize.x, TMImage_BG.slotSize.y - fight);
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (CloseTime > 0 && Time.milliseconds > CloseTime)
            {
                // CloseTime is cleared first, so later frames do not close the window again.
                CloseTime = 0;
                this.CloseWindow();
            }
        }
    }
}

/*
 * Drives one slot in a list of AoYi entries, using widgets found by name in a prefab. The
 * constructor looks up each widget once and wires the button, which passes CurAoYiId to the
 * callback only while the slot holds a positive id. Init fills the slot from SkillManager data.
 * For ids of zero or less it falls back to SetItemHide, which clears the id so later clicks are
 * ignored. ShowEffect and ShowText update a slot that is already filled, and SetSelectState
 * toggles the selection widget on its own.
 */
using PELLAREX;
using System;
using Server.Data;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 技能界面技能图标数据
    /// </summary>
    public class SkillUIAoYiIconItem
    {

        public PrefabWidget MainPrefab;

        public TMImage TMImage_SkillIcon;

        public CanvasPanel Canvas_SkillJiHuo;

        public Widget Widget_SkillSelect;

        public TMImage TMImage_HongDian;

        public TMImage TMImage_NoSkill;

        public TMTextBlock TMText_Level;

        public CanvasPanel Canvas_Level;
        //奥义按钮
        public TMButton TMButton_Button;
        /// <summary>
        /// 升级动画
        /// </summary>
        private PrefabWidget Prefab_Effect;

        /// <summary>
        /// Zero means the slot is empty. Init stores positive ids here and SetItemHide resets it to
        /// zero, which switches the button callback on or off.
        /// </summary>
        public int CurAoYiId = 0;

        public bool IsSelect = false;

        public Action<int> OnClickAoYi = null;

        /// <summary>
        /// 图标
        /// </summary>
        /// <param name="act">用来重置左侧信息</param>
        public SkillUIAoYiIconItem(PrefabWidget prefab, Action<int> act)
        {
            OnClickAoYi = act;
            MainPrefab = prefab;
            // Widgets are looked up by fixed names. Only Canvas_Level and Widget_SkillSelect are
            // tested before use, so the others must exist in the prefab for Init, SetItemHide and
            // ShowEffect to work.
            TMImage_NoSkill = prefab.GetWidgetByName("TMImage_NoSkill_Icon") as TMImage;
            TMImage_SkillIcon = prefab.GetWidgetByName("TMImage_Skill_Icon") as TMImage;
            Canvas_SkillJiHuo = prefab.GetWidgetByName("Locked") as CanvasPanel;
            Widget_SkillSelect = prefab.GetWidgetByName("CommonXuanZhong01_388");
            TMImage_HongDian = prefab.GetWidgetByName("TMImage_HongDian") as TMImage;
            TMText_Level = prefab.GetWidgetByName("TMText_AoYiLevel") as TMTextBlock;
            TMButton_Button = prefab.GetWidgetByName("TMButton_Skill") as TMButton;
            Canvas_Level = prefab.GetWidgetByName("Level") as CanvasPanel;
            // Canvas_Level is hidden once here, and no method in this class shows it again.
            if (Canvas_Level)
                Canvas_Level.SetVisibility(false);
            Prefab_Effect = prefab.GetWidgetByName("CommomShengJi_Effect") as PrefabWidget;

            // The handler reads CurAoYiId at click time, so it reflects the latest Init or
            // SetItemHide rather than the id at construction.
            TMButton_Button.OnClick = () =>
                {
                    if (CurAoYiId > 0)
                    {
                        if (OnClickAoYi != null)
                            OnClickAoYi(CurAoYiId);
                    }                   
                };
        }

		/// <summary>
		/// IsSelect is recorded even when the selection widget is missing from the prefab.
		/// </summary>
		public void SetSelectState(bool select)
		{
            IsSelect = select;
			if(Widget_SkillSelect)
				Widget_SkillSelect.SetVisibility(select);			
		}

        /// <summary>
        /// 初始化奥义信息
        /// </summary>
        public void Init(int aoYiId)
        {
            if (aoYiId <= 0)
            {
                SetItemHide();
                return;
            }
            CurAoYiId = aoYiId;
            //未激活
            Canvas_SkillJiHuo.SetVisibility(true);
            //没有技能
            TMImage_NoSkill.SetVisibility(false);
            //技能图标
            TMImage_SkillIcon.SetVisibility(true);
            //红点
            TMImage_HongDian.SetVisibility(false);
            Prefab_Effect.SetVisibility(false);
            // With no AoYiSkillData the entry is shown locked and without a level: a null aoYiData
            // leaves Canvas_SkillJiHuo visible and TMText_Level hidden, while a non-null one shows
            // aoyiVO.LevelStr. The icon is taken from aoyiVO in both cases, so it must be found
            // for every positive id.
            AoYiSkillData aoYiData = SkillManager.GetAoYiSkillData(aoYiId);
            AoYiActionsVO aoyiVO = SkillManager.GetAoYiActionsVO(aoYiId);
            TMImage_SkillIcon.SetSprite(aoyiVO.Icon);
            Canvas_SkillJiHuo.SetVisibility(aoYiData == null);
            TMText_Level.SetVisibility(aoYiData != null);
            if (aoYiData != null)
            {
                TMText_Level.text = aoyiVO.LevelStr;
            }

        }

        /// <summary>
        /// 隐藏
        /// </summary>
        public void SetItemHide()
        {
            CurAoYiId = 0;
            //未激活
            Canvas_SkillJiHuo.SetVisibility(false);
            //没有技能
            TMImage_NoSkill.SetVisibility(true);
            //技能图标
            TMImage_SkillIcon.SetVisibility(false);
            TMText_Level.SetVisibility(false);
            //红点
            TMImage_HongDian.SetVisibility(false);
            Prefab_Effect.SetVisibility(false);
            // Dropping the selection here ensures a hidden slot never stays highlighted.
            SetSelectState(false);
        }

        /// <summary>
        /// 技能升级动画
        /// </summary>
        public void ShowEffect()
        {
            Prefab_Effect.SetVisibility(true);
            Prefab_Effect.PlayUMGAnimationByName("ShengJiAnim");
            // Hides the effect again after the delay so it does not remain visible between plays.
            UIHelper.DelayInvoke(1.05f, (s, e) =>
            {
                Prefab_Effect.SetVisibility(false);
            });
        }

        public void ShowText(int level)
        {
            // Overwrites the text Init took from LevelStr. Levels outside 1 to 12 leave the text
            // empty, so ShowText(13) shows nothing.
            TMText_Level.text = GetRomanNumStr(level);
        }

        /// <summary>
        /// Maps 1 to 12 onto single-glyph Roman numeral characters. Any other value, including zero
        /// and negatives, gives an empty string.
        /// </summary>
        private string GetRomanNumStr(int num)
        {
            switch (num)
            {
                case 1:
                    return "Ⅰ";
                case 2:
                    return "Ⅱ";
                case 3:
                    return "Ⅲ";
                case 4:
                    return "Ⅳ";
                case 5:
                    return "Ⅴ";
                case 6:
                    return "Ⅵ";
                case 7:
                    return "Ⅶ";
                case 8:
                    return "Ⅷ";
                case 9:
                    return "Ⅸ";
                case 10:
                    return "Ⅹ";
                case 11:
                    return "Ⅺ";
                case 12:
                    return "Ⅻ";
                default:
                    return "";
            }
        }
    }
}

/*
 * Drives one skill icon slot that can show an active skill, a passive skill or a supplied icon,
 * switching between the CanvasPanel_ZhuDong and CanvasPanel_BeiDong layouts of one prefab. The
 * constructor finds every widget by name once. Each Init method then sets widget visibility and
 * content for CurSkillId from MagicInfoVO, SkillManager and config lookups. Each method touches
 * only the widgets it names, so state from an earlier call can carry into the next. The Play
 * methods start animations on MainPrefab or on the optional ParentPrefab.
 */
using PELLAREX;
using System;
using Server.Data;
using AldaRix.GameCore;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 技能界面技能图标数据
    /// </summary>
    public class SkillUIIconItem
    {
        public PELLAREX.PrefabWidget MainPrefab;

        public TMImage ZhuDongIcon;
        public TMImage ZhuDongIconBg;

        public TMImage BeiDongIcon;

        //奥义面板
        public CanvasPanel AoyiPanel;

        public TMImage TMImage_Aoyi;

        public Widget AoYiAdd;        //奥义添加

        public Widget AoYiSuo;        //奥义锁住

        public TMImage TMImage_AoYiHongdian;

        public TMTextBlock TMText_AoYiLv;


        public TMImage TMImage_Hongdian;
        public TMTextBlock TMText_Level;

        public CanvasPanel Canvas_Locked;

        public CanvasPanel Canvas_ZhuDong;

        public CanvasPanel Canvas_BeiDong;

        public TMImage TMImage_Add;

        public TMButton Button;

        public Widget ZhuDongSelect;

        public Widget BeiDongSelect;

        public TMImage TMImage_BeiDongDi_1;

        public TMImage TMImage_BeiDongDi_2;

        public CanvasPanel Canvas_YiZhuang;

        public CanvasPanel Canvas_BeiDongLocked;
        //奥义按钮
        public TMButton AoYiBtn;

        public Widget Widget_NewIconBG;

        /// <summary>
        /// 技能ID
        /// </summary>
        public int CurSkillId = 0;

        public bool IsSelect = false;

        /// <summary>
        /// InitBaseInfo, InitRightTopNorInfo and InitZuoQi set this to true, and the passive
        /// initialisers never clear it. UpdateShangZhenState does nothing unless it is true.
        /// </summary>
        public bool isBaseSkill = false;

        /// <summary>
        /// ParentPrefab comes from the constructor and is where PlayJiHuoEffect and
        /// PlayShengJiEffectFang look for their effect. PrefabParent is only stored by
        /// InitPassiveSkill.
        /// </summary>
        public PrefabWidget ParentPrefab;

        public PrefabWidget PrefabParent;

        /// <summary>
        /// 技能图标
        /// </summary>
        public SkillUIIconItem(PrefabWidget prefab, PrefabWidget pPrefab = null)
        {
            MainPrefab = prefab;
            ParentPrefab = pPrefab;
            // Widgets are found by fixed names, and most are used later without a presence check,
            // so the prefab must contain them.
            ZhuDongIcon = MainPrefab.GetWidgetByName("TMImage_Skill_Icon") as TMImage;
            ZhuDongIconBg = prefab.GetWidgetByName("TMImage_Di") as TMImage;
            Canvas_YiZhuang = MainPrefab.GetWidgetByName("CanvasPanel_YiZhuang") as CanvasPanel;
            AoyiPanel = MainPrefab.GetWidgetByName("Skill_Aoyi") as CanvasPanel;
            TMImage_Aoyi = MainPrefab.GetWidgetByName("_TMImage_Aoyi_Nor") as TMImage;
            AoYiAdd = MainPrefab.GetWidgetByName("TianJia_Panel");
            AoYiSuo = MainPrefab.GetWidgetByName("Suo_Image");
            TMImage_Hongdian = MainPrefab.GetWidgetByName("TMImage_HongDian") as TMImage;
            ZhuDongSelect = MainPrefab.GetWidgetByName("Yuan_XuanZhong");
            TMText_Level = MainPrefab.GetWidgetByName("TMText_Level") as TMTextBlock;
            Button = MainPrefab.GetWidgetByName("TMButton_Skill") as TMButton;
            Canvas_Locked = MainPrefab.GetWidgetByName("Locked") as CanvasPanel;
            Canvas_ZhuDong = MainPrefab.GetWidgetByName("CanvasPanel_ZhuDong") as CanvasPanel;
            Canvas_BeiDong = MainPrefab.GetWidgetByName("CanvasPanel_BeiDong") as CanvasPanel;
            TMImage_Add = MainPrefab.GetWidgetByName("TMImage_Skill_Frames+") as TMImage;
            // TMImage_Add is hidden here and not touched again by this class.
            TMImage_Add.SetVisibility(false);
            BeiDongSelect = MainPrefab.GetWidgetByName("Fang_XuanZhong");
            BeiDongIcon = MainPrefab.GetWidgetByName("SkillIconImage") as TMImage;
            TMImage_BeiDongDi_1 = MainPrefab.GetWidgetByName("BDDi_2") as TMImage;
            TMImage_BeiDongDi_2 = MainPrefab.GetWidgetByName("BDDi_3") as TMImage;
            Canvas_BeiDongLocked = MainPrefab.GetWidgetByName("Locked_1") as CanvasPanel;
            Widget_NewIconBG = MainPrefab.GetWidgetByName("T_ZZJiNeng");

            AoYiBtn = MainPrefab.GetWidgetByName("AoYiBtn") as TMButton;
            TMText_AoYiLv = MainPrefab.GetWidgetByName("AoYiLevel_Txt") as TMTextBlock;
            TMImage_AoYiHongdian = MainPrefab.GetWidgetByName("HongDian_Image") as TMImage;

            // The lock starts hidden and the level text starts in the default color string.
            // InitRightTopNorInfo and InitPassiveSkill change both later.
            AoYiSuo.SetVisibility(false);
            TMText_Level.SetColor("DDEAF8");
        }

        public void SetSelectState(bool select)
        {
            IsSelect = select;
            // BeiDongSelect is toggled only when ZhuDongSelect is present, and both follow the
            // same flag whichever layout is showing.
            if (ZhuDongSelect)
            {
                ZhuDongSelect.SetVisibility(select);
                BeiDongSelect.SetVisibility(select);
            }
        }

        /// <summary>
        /// 初始化技能信息
        /// </summary>
        public void InitBaseInfo(int skillId, int jihuoId = 0, bool showNewIconBG = false)
        {
            isBaseSkill = true;
            CurSkillId = skillId;
            // Both layout canvases and the AoYi add and level widgets start hidden. The
            // MagicInfoVO branch below then decides which parts reappear.
            Canvas_ZhuDong.SetVisibility(false);
            Canvas_BeiDong.SetVisibility(false);
            AoYiAdd.SetVisibility(false);
            TMText_AoYiLv.SetVisibility(false);
            //激活动画
            if (skillId > 0 && jihuoId == skillId)
            {
                // This runs only when jihuoId names this same positive skill. The default jihuoId
                // of 0 never matches, because skillId must be above zero.
                PrefabWidget prefabIcon = MainPrefab.GetWidgetByName("ShiLi_ZuoJiHuo") as PrefabWidget;
                if (prefabIcon)
                    prefabIcon.PlayUMGAnimationByName("JiHuoAnim");
            }

            var vo = MagicInfoVO.GetMagicInfoVO(CurSkillId);
            if (vo != null)
            {
                Canvas_ZhuDong.SetVisibility(true);
                SkillData skillData = SkillManager.GetSkillDataByID(CurSkillId);
                ZhuDongIcon.SetVisibility(true);
                ZhuDongIcon.SetSprite(vo.GetMagicIcon());
                ZhuDongIconBg.SetVisibility(true);
                // When showNewIconBG is false, Widget_NewIconBG keeps whatever visibility an
                // earlier call left.
                if (showNewIconBG)
                {
                    Widget_NewIconBG.SetVisibility(!string.IsNullOrEmpty(vo.PassiveIcon));
                }
                // The AoYi icon is shown only for an owned skill with a positive RelateSkillID and
                // UseAllAoYi off. If GetAoYiActionsVO returns null here, AoyiPanel keeps its
                // previous visibility.
                if (skillData != null && skillData.RelateSkillID > 0 && !vo.UseAllAoYi)
                {
                    AoYiActionsVO aoyiVo = SkillManager.GetAoYiActionsVO(skillData.RelateSkillID);
                    if (aoyiVo != null)
                    {
                        AoyiPanel.SetVisibility(true);
                        TMImage_Aoyi.SetVisibility(true);
                        TMImage_Aoyi.SetSprite(aoyiVo.Icon);
                    }
                }
                else
                {
                    AoyiPanel.SetVisibility(false);
                }
                // An unlearned skill (skillData null) shows the lock and an empty level string.
                Canvas_Locked.SetVisibility(skillData == null);
                // For example, SkillLevel 3 plus an attribute level of 2 from SkillUIModule gives
                // "Lv." followed by 5, formatted by Global.ToString_Region.
                TMText_Level.SetVisibility(true);
                //技能等级 = 当前技能等级 + 属性（玩法）加成
                TMText_Level.text = skillData == null ? "" : "Lv." + Global.ToString_Region(skillData.SkillLevel + SkillUIModule.GetSkillAttrLevel(skillData.SkillID));
                // Refreshes Canvas_YiZhuang now that isBaseSkill and CurSkillId are set.
                UpdateShangZhenState();
            }
            else
            {
                // Without a MagicInfoVO the active layout still shows, but only as an empty locked
                // frame.
                Canvas_ZhuDong.SetVisibility(true);
                ZhuDongIcon.SetVisibility(false);
                ZhuDongIconBg.SetVisibility(false);
                AoyiPanel.SetVisibility(false);
                TMText_Level.SetVisibility(false);
                Canvas_Locked.SetVisibility(true);
            }
        }

        /// <summary>
        /// 更新上阵状态
        /// </summary>
        public void UpdateShangZhenState()
        {
            if (isBaseSkill)
            {
                // Canvas_YiZhuang is shown when CurSkillId appears in the list from
                // Global.GetUsingSkillIdList.
                var usingSkillIdList = Global.GetUsingSkillIdList();
                Canvas_YiZhuang.SetVisibility(usingSkillIdList.Contains(CurSkillId));
            }
        }

        /// <summary>
        /// 被动技能
        /// </summary>
        /// <param name="skillId"></param>
        public void InitPassiveSkill(int skillId, PrefabWidget parent = null, bool resetHongDian = true)
        {
            // CurSkillId is updated before the MagicInfoVO check. An unknown id therefore returns
            // early with the id changed but the widgets unchanged.
            CurSkillId = skillId;
            // A null parent keeps any PrefabParent stored earlier.
            if (parent)
                PrefabParent = parent;
            SkillData skillData = SkillManager.GetSkillDataByID(CurSkillId);
            MagicInfoVO vo = MagicInfoVO.GetMagicInfoVO(skillId);
            if (vo == null)
                return;
            Canvas_ZhuDong.SetVisibility(false);
            Canvas_BeiDong.SetVisibility(true);
            AoYiAdd.SetVisibility(false);
            TMText_AoYiLv.SetVisibility(false);
            // Pass resetHongDian as false to keep the current TMImage_Hongdian visibility across a
            // refresh.
            if (resetHongDian)
                TMImage_Hongdian.SetVisibility(false);
            AoyiPanel.SetVisibility(false);
            // Reapplies the stored IsSelect, since BeiDongSelect becomes visible again with the
            // passive layout.
            BeiDongSelect.SetVisibility(IsSelect);
            Widget_NewIconBG.SetVisibility(false);
            BeiDongIcon.SetSprite(vo.GetMagicIcon());
            Canvas_BeiDongLocked.SetVisibility(skillData == null);
            TMText_Level.SetVisibility(true);
            // The level text reads learned over max from SkillActVO. An unlearned skill shows "0/"
            // plus MaxUpLevel. Level 5 of max 5 gives "5/5" in UIConst.Color_EquipGreen, while 3
            // of 5 keeps the default color. With no SkillActVO the previous text remains.
            SkillActVO actVo = ConfigVO<SkillActVO>.Instance.GetData(skillId);
            if (actVo != null && skillData == null)
            {
                TMText_Level.text = "0/" + actVo.MaxUpLevel;
                TMText_Level.SetColor("DDEAF8");
            }
            else if (actVo != null)
            {
                TMText_Level.text = skillData.SkillLevel + "/" + actVo.MaxUpLevel;
                TMText_Level.SetColor(skillData.SkillLevel >= actVo.MaxUpLevel ? UIConst.Color_EquipGreen : "DDEAF8");
            }
        }

        /// <summary>
        /// 被动技能，不表示学没学
        /// </summary>
        /// <param name="skillId"></param>
        public void InitPassiveSkillDisplay(int skillId)
        {
            // Shows the passive icon without any learned state. The lock is always hidden, and the
            // level slot carries vo.FixSkillName instead of a number.
            CurSkillId = skillId;
            MagicInfoVO vo = MagicInfoVO.GetMagicInfoVO(skillId);
            if (vo == null)
                return;
            AoYiAdd.SetVisibility(false);
            TMText_AoYiLv.SetVisibility(false);
            Canvas_ZhuDong.SetVisibility(false);
            Canvas_BeiDong.SetVisibility(true);
            TMImage_Hongdian.SetVisibility(false);
            AoyiPanel.SetVisibility(false);
            BeiDongSelect.SetVisibility(IsSelect);
            Widget_NewIconBG.SetVisibility(false);
            BeiDongIcon.SetSprite(vo.GetMagicIcon());
            Canvas_BeiDongLocked.SetVisibility(false);
            TMText_Level.SetVisibility(true);
            TMText_Level.text = vo.FixSkillName;
        }

        /// <summary>
        /// 被动技能，点击事件框
        /// </summary>
        /// <param name="skillId"></param>
        public void InitSkillIconInfo(int skillId)
        {
            // Reuses InitPassiveSkill for the layout and icon, then hides the lock, level,
            // TMImage_Hongdian and AoYi widgets. If the MagicInfoVO is missing, only these hides
            // take effect.
            InitPassiveSkill(skillId);
            Canvas_BeiDongLocked.SetVisibility(false);
            TMText_Level.SetVisibility(false);
            TMImage_Hongdian.SetVisibility(false);
            AoYiAdd.SetVisibility(false);
            TMText_AoYiLv.SetVisibility(false);
        }

        /// <summary>
        /// 激活特效
        /// </summary>
        public void PlayJiHuoEffect()
        {
            // Needs the parent prefab passed to the constructor; without one the call does
            // nothing. The effect widget stays visible afterwards, since nothing here hides it.
            if (!ParentPrefab) return;
            PrefabWidget widget = ParentPrefab.GetWidgetByName("CommomShengJi_GaoJiEffect") as PrefabWidget;
            if (widget)
            {
                widget.SetVisibility(true);
                widget.PlayUMGAnimationByName("XiangQianAnim");
            }
        }

        /// <summary>
        /// 播放方形升级动画
        /// </summary>
        public void PlayShengJiEffectFang()
        {
            // Uses the same effect widget in ParentPrefab as PlayJiHuoEffect but plays ShengJiAnim
            // instead of XiangQianAnim.
            if (!ParentPrefab) return;
            PrefabWidget widget = ParentPrefab.GetWidgetByName("CommomShengJi_GaoJiEffect") as PrefabWidget;
            if (widget)
            {
                widget.SetVisibility(true);
                widget.PlayUMGAnimationByName("ShengJiAnim");
            }
        }

        /// <summary>
        /// 播放原型升级动画
        /// </summary>
        public void PlayShengJiEffectYuan()
        {
            // Uses MainPrefab, so it works without a parent prefab. It also leaves the effect
            // visible.
            PrefabWidget widget = MainPrefab.GetWidgetByName("CommomShengJi_Effect") as PrefabWidget;
            if (widget)
            {
                widget.SetVisibility(true);
                widget.PlayUMGAnimationByName("ShengJiAnim");
            }
        }

        /// <summary>
        /// 初始化基础技能
        /// </summary>
        public void InitRightTopNorInfo(int skillId)
        {
            // Sets up the active layout for a base skill with the AoYi area shown and the level
            // and Canvas_YiZhuang marker hidden.
            isBaseSkill = true;
            CurSkillId = skillId;
            Canvas_ZhuDong.SetVisibility(true);
            Canvas_BeiDong.SetVisibility(false);
            AoYiAdd.SetVisibility(false);
            TMText_AoYiLv.SetVisibility(false);
            TMText_Level.SetVisibility(false);
            Canvas_Locked.SetVisibility(false);
            AoyiPanel.SetVisibility(true);
            Canvas_YiZhuang.SetVisibility(false);

            // AoYiSuo shows while SystemOpenID.SkillAoYi is not open. AoYiAdd below appears only
            // when it is open and no AoYi is linked.
            bool isOpen = SystemOpen.IsGongNengOpend(SystemOpenID.SkillAoYi);
            AoYiSuo.SetVisibility(!isOpen);
            var vo = MagicInfoVO.GetMagicInfoVO(CurSkillId);
            if (vo != null)
            {
                SkillData skillData = SkillManager.GetSkillDataByID(CurSkillId);
                ZhuDongIcon.SetVisibility(true);
                ZhuDongIcon.SetSprite(vo.GetMagicIcon());
                ZhuDongIconBg.SetVisibility(true);
                // Unlike InitBaseInfo, this check does not consult UseAllAoYi, so any owned skill
                // with a positive RelateSkillID shows its AoYi icon and level.
                if (skillData != null && skillData.RelateSkillID > 0)
                {
                    AoYiActionsVO aoyiVo = SkillManager.GetAoYiActionsVO(skillData.RelateSkillID);
                    if (aoyiVo != null)
                    {
                        TMImage_Aoyi.SetVisibility(true);
                        TMImage_Aoyi.SetSprite(aoyiVo.Icon);
                        TMText_AoYiLv.SetVisibility(true);
                        AoYiSkillData aoyiData = SkillManager.GetAoYiSkillData(skillData.RelateSkillID);
                        // The level text stays blank until the AoYi has AoYiSkillData, so a linked
                        // but unlearned AoYi shows its icon with no level.
                        TMText_AoYiLv.text = aoyiData == null ? "" : aoyiVo.LevelStr;
                        Widget effect = MainPrefab.GetWidgetByName("SkillAoYiEffect1");
                        if (effect)
                            effect.SetVisibility(true);
                    }
                }
                else
                {
                    TMImage_Aoyi.SetVisibility(false);
                    AoYiAdd.SetVisibility(isOpen);
                    Widget effect = MainPrefab.GetWidgetByName("SkillAoYiEffect1");
                    if (effect)
                        effect.SetVisibility(false);
                }
            }
            else
            {
                Canvas_ZhuDong.SetVisibility(true);
                ZhuDongIcon.SetVisibility(false);
                ZhuDongIconBg.SetVisibility(false);
                AoyiPanel.SetVisibility(false);
                TMText_Level.SetVisibility(false);
                Canvas_Locked.SetVisibility(true);
            }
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

        /// <summary>
        /// Shows a sprite name supplied by the caller as an active icon, with no lock, AoYi, level
        /// text or Canvas_YiZhuang marker. isBaseSkill is still set, so a later
        /// UpdateShangZhenState can show Canvas_YiZhuang when the id is in use.
        /// </summary>
        public void InitZuoQi(int skillId, string Icon)
        {
            isBaseSkill = true;
            CurSkillId = skillId;
            ZhuDongIcon.SetSprite(Icon);
            Widget_NewIconBG.SetVisibility(false);
            Canvas_BeiDong.SetVisibility(false);
            Canvas_ZhuDong.SetVisibility(true);
            ZhuDongIcon.SetVisibility(true);
            ZhuDongIconBg.SetVisibility(true);
            AoyiPanel.SetVisibility(false);
            Canvas_Locked.SetVisibility(false);
            TMText_Level.SetVisibility(true);
            TMText_Level.text = "";
            Canvas_YiZhuang.SetVisibility(false);
            AoYiAdd.SetVisibility(false);
            TMText_AoYiLv.SetVisibility(false);
        }
    }
}

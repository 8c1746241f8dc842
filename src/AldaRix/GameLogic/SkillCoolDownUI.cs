/*
 * Holds the widgets and state for one skill's cooldown slot, and shows or hides the slot's main
 * prefab together with its cooldown background.
 */
using Server.Data;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public  class SkillCoolDownUI
    {
        /// <summary>
        /// True when the current magic info allows more than zero casts, so CurMagicInfoVO must be
        /// assigned before this is read.
        /// </summary>
        public bool IsCastSkill
        {
            get
            {
                return CurMagicInfoVO.MaxCastCount >0;
            }
        }

        public  PrefabWidget            prefabWidget ;
        public  TMImage                 TMImage_BG;
        public  CanvasPanel             CastPanel;//读条
        public  TMTextBlock             Text_Cast;//读条
        public  TMTextBlock             Text_Limit;//技能次数
        public  TMImage                 IconLock;
        public  TMImage                 Icon;
        public  PELLAREX.Image             Image_Mask ;
        public  PELLAREX.Image             Image_MaskOut ;
        public  TMImage                 TMImage_Black;
        public  PrefabWidget            prefabWidgetEffect;
        public  Widget                  YuShuRu_Effect;
        public  float                   MaskAlpha = 0;
        public  MagicInfoVO             CurMagicInfoVO;
        public int               SkillID;
        public int               LianJiStartTime;
        public int               IconPos;
        public long HideEndtime;     // 技能结束时间
        public long EndAssaultMillisecs;
        public bool IsJiHuo=false;
        public bool IsShowActive=true;           // 是否显示发光效果
        public bool IsLianJi = false;

        public SkillData CurSkillData;          // 目标技能数据
        /// <summary>
        /// Each widget is changed only when its check passes, so a slot that lacks either one can
        /// still be toggled, and the background follows the same flag as Visible or Collapsed.
        /// </summary>
        public void SetPrefabVisibility(bool vis)
        {
            if(prefabWidget)
                prefabWidget.SetVisibility(vis, true, false);
            if (TMImage_BG)
                TMImage_BG.Visibility = vis ? UIVisibility.Visible : UIVisibility.Collapsed;//隐藏CD的背景
        }
    }
}

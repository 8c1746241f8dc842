/*
 * Provides UI pieces for the skill panel and a point-allocation screen: two kinds of tab item, a
 * per-column allocation item and an attribute list row. Tab items keep select, lock and red-dot
 * flags and call an owner-set OnClick with their tag and false. A click on the tab that is already
 * selected is ignored. ZhuanJingTipsItem keeps, for one column, four attribute slots, each with a
 * saved level, a pending level and a cap. Its plus and minus buttons move single points between a
 * free pool and the pending levels, and the owner reads the pending changes back to save them.
 * Config rows for these slots are found by a packed ID: column*10000 + slot number*1000 + level.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Tags 0, 1 and 2 fill both the lit and the dim name labels from different language keys. Tags
    /// 1 and 2 also set TMTxt_ZhanZhiShu, and any other tag keeps the prefab's text.
    /// </summary>
    public class SkillTabItem
    {
        public TMTextBlock mText_Name_An;
        public CanvasPanel mPanel_Suo;
        public CanvasPanel mPanel_XuanZhong;
        public TMImage mImage_HongDian;
        public Boolean IsLocked { get { return isLocked; } }
        public Int32 Tag;
        public Boolean isRed = false;
        public Boolean isLocked = false;
        public Boolean isSelect = false;
        /// <summary>
        /// Set by the owner and called with Tag and false when an unselected tab is clicked.
        /// </summary>
        public Action<Int32, Boolean> OnClick;
        public SkillTabItem(PrefabWidget widget, Int32 tag)
        {
            Tag = tag;

            mText_Name_An = widget.GetWidgetByName("_TabNameAn") as TMTextBlock;
            mPanel_Suo = widget.GetWidgetByName("CanvasPanel_Suo") as CanvasPanel;
            mPanel_XuanZhong = widget.GetWidgetByName("CanvasPanel_Select") as CanvasPanel;
            mImage_HongDian = widget.GetWidgetByName("TMImage_HongDian") as TMImage;
            // The red dot stays hidden until SetRedDot turns it on.
            mImage_HongDian.SetVisibility(false);

            switch (Tag)
            {
                case 0:
                    (widget.GetWidgetByName("_TabNameLiang") as TMTextBlock).text = Global.GetLang("Skill_ZhuDongBtn");
                    mText_Name_An.text = Global.GetLang("Skill_ZhuDongBtn");
                    break;
                case 1:
                    (widget.GetWidgetByName("_TabNameLiang") as TMTextBlock).text = Global.GetLang("Skill_BeiDongBtn");
                    mText_Name_An.text = Global.GetLang("Skill_BeiDongBtn");
                    (widget.GetWidgetByName("TMTxt_ZhanZhiShu") as TMTextBlock).text = Global.GetLang("Skill_PassiveLockText");
                    break;
                case 2:
                    (widget.GetWidgetByName("_TabNameLiang") as TMTextBlock).text = Global.GetLang("QianNengLevel_1");
                    mText_Name_An.text = Global.GetLang("QianNengLevel_1");
                    (widget.GetWidgetByName("TMTxt_ZhanZhiShu") as TMTextBlock).text = Global.GetLang("QianNengLevel_4");
                    break;

            }
            (widget.GetWidgetByName("_SubTabButton") as TMButton).OnClick = () =>
            {
                // Only the selected flag blocks a click. SetSelect ignores locked tabs, so a
                // locked tab is never marked selected and its clicks still reach OnClick.
                if (isSelect)
                {
                    return;
                }
                else
                {
                    if (this.OnClick != null)
                        this.OnClick(Tag, false);
                }
            };

        }

        /// <summary>
        /// Locking shows the lock panel and hides the dim name and the red dot. Unlocking brings
        /// back a red dot that was set while the tab was locked. The highlight is reapplied from
        /// the stored isSelect flag.
        /// </summary>
        public void SetLock(Boolean islock)
        {
            isLocked = islock;
            mPanel_Suo.SetVisibility(islock);
            mImage_HongDian.SetVisibility(isRed && !isLocked);
            mText_Name_An.SetVisibility(!islock);
            mPanel_XuanZhong.SetVisibility(isSelect);
        }

        public void SetSelect(bool isSelect)
        {
            // Ignored while locked, so a locked tab keeps the selection state it had.
            if (isLocked)
                return;
            this.isSelect = isSelect;
            mPanel_XuanZhong.SetVisibility(isSelect);

        }

        public void SetRedDot(Boolean visibile)
        {
            // The flag is stored even while locked, so SetLock(false) can show it later.
            isRed = visibile;
            mImage_HongDian.SetVisibility(isRed && !isLocked);
        }
    }

   /// <summary>
   /// A tab with two label variants: tags 0 and 1 choose different language keys for the selected
   /// and normal labels. Its red dot is independent of selection.
   /// </summary>
   public class QianNengTabTiem
    {
        CanvasPanel mPanel_Select;
        CanvasPanel mPanel_HongDian;
        Int32 Tag;
        Boolean isSelected = false;
        public Action<Int32, Boolean> OnClick = null;

        public QianNengTabTiem(PrefabWidget widget, Int32 tag)
        {
          
            // With a null widget nothing is bound: no panels, no click handler, and Tag stays 0.
            if (widget == null)
                return;
            mPanel_Select  = widget.GetWidgetByName("Panel_Selected") as CanvasPanel;
            mPanel_Select.SetVisibility(false);
            mPanel_HongDian = widget.GetWidgetByName("HongDian") as CanvasPanel;
            mPanel_HongDian.SetVisibility(false);
            widget.GetWidgetByName("TMTextBlock_90").SetVisibility(false);
            Tag = tag;

            if (tag == 0)
            {
                (widget.GetWidgetByName("TMText_Selected") as TMTextBlock).text = Global.GetLang("QianNengLevel_2");
                (widget.GetWidgetByName("TMText_Normal") as TMTextBlock).text = Global.GetLang("QianNengLevel_2");
            }
            else if (tag ==1)
            {
                (widget.GetWidgetByName("TMText_Selected") as TMTextBlock).text = Global.GetLang("QianNengLevel_3");
                (widget.GetWidgetByName("TMText_Normal") as TMTextBlock).text = Global.GetLang("QianNengLevel_3");

            }
            (widget.GetWidgetByName("Button") as TMButton).OnClick = () =>
            {
                // This tab has no lock, so only the selected flag stops a click.
                if (isSelected)
                    return;
                if (this.OnClick != null)
                {
                    OnClick(Tag, false);
                }
            };
        }


        public void SetSelect(Boolean isSelect)
        {
            this.isSelected = isSelect;
            mPanel_Select.SetVisibility(isSelect);
        }

        public void SetRedDot(Boolean activity)
        {

            mPanel_HongDian.SetVisibility(activity);
        }

    }

   /// <summary>
   /// Holds the allocation widget for one column. The constructor needs position 1 to 3, because it
   /// indexes the static path and animation arrays with position - 1.
   /// </summary>
   public class ZhuanJingTipsItem
   {
       /// <summary>
       /// Each of these arrays needs one entry per column, in column order.
       /// </summary>
       public static String[] iconpath = new string[] { "/Game/UI/Atlas/0_20/Skill/Frames/zhuanjing_gongji_png", "/Game/UI/Atlas/0_20/Skill/Frames/zhuanjing_fangyu_png", "/Game/UI/Atlas/0_20/Skill/Frames/zhuanjing_shengming_png" };
       public static String[] dipath = new string[] { "/Game/UI/Atlas/0_20/Feature_Image/QNDH_Qi_Hong", "/Game/UI/Atlas/0_20/Feature_Image/QNDH_Qi_lan", "/Game/UI/Atlas/0_20/Feature_Image/QNDH_Qi_Lv" };
       public static String[] animName = new string[] { "RedAnim", "BlueAnim", "GreenAnim" };

       public PrefabWidget mMainWidget;
       private TMRichTextBlock mText_DianShu;
       private Int32 Position;
       private TMTextBlock[] mText_ValueList = new TMTextBlock[4];
       private TMRichTextBlock[] mRichText_DengJiList = new TMRichTextBlock[4];
       /// <summary>
       /// Per slot, whether the attribute is shown as a percent. Filled from RoleTipVO in the
       /// constructor.
       /// </summary>
       private bool[] RoleTipsIsPercent = new bool[4];
       private int[] maxLevel = new int[4];
       /// <summary>
       /// The level last loaded through Init. The minus button never takes a slot below it.
       /// </summary>
       private int[] preLevel = new int[4];
       /// <summary>
       /// The pending level. Through the buttons it stays between preLevel and maxLevel.
       /// </summary>
       private int[] curLevel = new int[4];
       /// <summary>
       /// The free points left in this column after pending spends.
       /// </summary>
       private int MateryNum = 0;
       public ZhuanJingTipsItem(PrefabWidget widget,int position)
       {
           if (widget == null)
               return;
           mMainWidget = widget;
           Position = position;
           // The starting free points come from the role's per-column dictionary. A missing
           // dictionary or a missing key gives 0.
           if (Global.Data.roleData.CurrentMateryNum == null ||
               !Global.Data.roleData.CurrentMateryNum.TryGetValue(position, out MateryNum))
           {
               MateryNum = 0;
           }
           var positionLabel = widget.GetWidgetByName("TMTextBlock_61") as TMTextBlock;
           switch (position)
           {
               case 1:
                   positionLabel.text = Global.GetLang("QianNengLevel_17");
                   break;
               case 2:
                   positionLabel.text = Global.GetLang("QianNengLevel_18");
                   break;
               case 3:
                   positionLabel.text = Global.GetLang("QianNengLevel_19");
                   break;
           }

           TMImage icon = widget.GetWidgetByName("Icon") as TMImage;
           TMImage di = widget.GetWidgetByName("TMImage_91") as TMImage;
           icon.SetSprite(iconpath[position - 1]);
           di.textureName = dipath[position - 1];
           mText_DianShu = widget.GetWidgetByName("KeFenPeiShu_Txt") as TMRichTextBlock;

           for (int i = 0; i < 4; i++)
           {
               mText_ValueList[i] = widget.GetWidgetByName("JiaCheng_Txt_" + i) as TMTextBlock;
               // A per-iteration copy of i, so each button's lambda works on its own slot instead
               // of the loop variable's final value.
               Int32 tmep = i;
               (widget.GetWidgetByName("MinusButton_" + i) as TMButton).OnClick
                   = () =>
                       {
                           // Minus refunds one point per click, and only unsaved points can be
                           // taken back.
                           if (curLevel[tmep] == preLevel[tmep])
                           {
                               //没有点数了
                               Super.HintMainText("QianNengLevel_13");
                               return;
                           }
                           else
                           {
                               curLevel[tmep] -- ;
                               MateryNum++;
                               mText_DianShu.text = string.Format(Global.GetLang("QianNengLevel_16"), Global.ToString_Region(MateryNum));
                                SetValue(tmep);
                               return;
                           }
                       };
               (widget.GetWidgetByName("PlusButton_" + i) as TMButton).OnClick
                 = () =>
                 {
                     // Plus checks the cap before the pool, so at the cap the cap hint shows even
                     // when no points are left. Each click moves one point from MateryNum into the
                     // slot.
                     if (curLevel[tmep] >= maxLevel[tmep])
                     {
                         Super.HintMainText("QianNengLevel_14");
                         return;
                     }
                     if (MateryNum <= 0)
                     {
                         Super.HintMainText("QianNengLevel_15");
                         return;
                     }
                     else
                     {
                         curLevel[tmep] = curLevel[tmep] + 1;
                         MateryNum--;
                         mText_DianShu.text = string.Format(Global.GetLang("QianNengLevel_16"), Global.ToString_Region(MateryNum));
                         SetValue(tmep);
                     }
                 };

               mRichText_DengJiList[i] = widget.GetWidgetByName("NumberTextBlock_" + i) as TMRichTextBlock;
               // The name and percent flag come from the slot's level-1 row, read through its
               // ShuXingID in RoleTipVO. For example, column 2, slot index 0 reads row 21001.
               TMTextBlock attName = widget.GetWidgetByName("attName_" + i) as TMTextBlock;

               //获取级数信息
               var qianNengVO = ConfigVO<QianNengZhuanJingVO>.Instance.GetData(position * 10000 + (i + 1) * 1000 + 1);
               //显示细节
               attName.text = ConfigVO<RoleTipVO>.Instance.GetData(qianNengVO.ShuXingID).Name;

               RoleTipsIsPercent[i] = ConfigVO<RoleTipVO>.Instance.GetData(qianNengVO.ShuXingID).IsPercent;
           }

           // Must run after the loop, because SetValue reads RoleTipsIsPercent and the widget
           // arrays filled there.
           RefrashUI();
       }

       /// <summary>
       /// Accepts a saved level ID in the same packing, e.g. 23005 sets attribute index 2 of column
       /// 2 to level 5; IDs for another column or an attribute digit outside 1 to 4 are ignored.
       /// </summary>
       public void Init(int ZhuanJingID)
       {
           //根据服务器数据设置
           if (ZhuanJingID / 10000 != Position)
               return;
           // For 23005: 23005/1000 gives 23, and 23 % 10 gives 3.
           int tmep = (ZhuanJingID / 1000) % 10;
           // Attribute digits 1 to 4 map to the column's four attribute slots.
           if (tmep <= 0 || tmep > 4)
               return;
           int level = ZhuanJingID % 1000;
           // Setting both levels makes the loaded level the new floor for minus and draws it
           // without the pending highlight.
           curLevel[tmep - 1] = level;
           preLevel[tmep - 1] = level;
           SetValue(tmep-1);

       }

       /// <summary>
       /// Caps are looked up by column*10 + slot number; for example, column 3, slot index 1 gives
       /// 32. The free-point count is then reset to the stored value as is, and RefrashMateryNum is
       /// the variant that also subtracts pending spends.
       /// </summary>
       public void RefrashUI()
       {
           //设置最大等级
           for (int i = 0; i < 4; i++)
           {
               //获取级数信息最大等级
               maxLevel[i] = QianNengZhuanJingVO.GetMaxLevel(Position * 10 + i + 1);
               SetValue(i);
           }

           //Text_DianShu
           if (Global.Data.roleData.CurrentMateryNum == null ||
               !Global.Data.roleData.CurrentMateryNum.TryGetValue(Position, out MateryNum))
           {
               MateryNum = 0;
           }
           mText_DianShu.text = string.Format(Global.GetLang("QianNengLevel_16"),
           Global.ToString_Region(MateryNum));
       }

       /// <summary>
       /// Only slots whose cap changed are redrawn. Current levels are not compared with the new
       /// cap.
       /// </summary>
       public void RefrashMaxLevel()
       {
           for (int i = 0; i < 4; i++)
           {
               int tmpLevel = QianNengZhuanJingVO.GetMaxLevel(Position * 10 + i + 1);
               if (tmpLevel == maxLevel[i])
                   continue;
               maxLevel[i] = tmpLevel;
               SetValue(i);
           }
       }

       /// <summary>
       /// Free points are the stored count minus each slot's pending spend. A stored 5 with one
       /// slot at level 3 over a saved 1 gives 3.
       /// </summary>
       public void RefrashMateryNum()
       {
           //Text_DianShu
           int freePoints = 0;
           if (Global.Data.roleData.CurrentMateryNum == null ||
               !Global.Data.roleData.CurrentMateryNum.TryGetValue(Position, out freePoints))
           {
               freePoints = 0;
           }
           //计算已经使用的点数
           for (int i = 0; i < 4; i++)
           {
               freePoints -= curLevel[i] - preLevel[i];
           }
           
           MateryNum = freePoints;
           mText_DianShu.text = string.Format(Global.GetLang("QianNengLevel_16"), Global.ToString_Region(MateryNum));
          
       }

       /// <summary>
       /// The parameter is a slot index from 0 to 3, separate from the column in Position. Level 0
       /// shows +0 or +0% with 0/max and needs no config row. Other levels read the packed row for
       /// their value. Saved levels use the 8E7545FF color; pending levels use 258E3EFF and a
       /// &lt;green&gt; tag on the level number.
       /// </summary>
       public void SetValue(int position)
       {
           //判断是否没有升级
           int curTmpLevel = curLevel[position];
           if(curTmpLevel==0)
           {
               //判断是否是百分比
               if (RoleTipsIsPercent[position])
               {
                   mText_ValueList[position].text = string.Format("+0%");
               }
               else
               {
                   mText_ValueList[position].text = string.Format("+0");
               }
               mText_ValueList[position].SetColor("8E7545FF");
               mRichText_DengJiList[position].text = string.Format("{0}/{1}", 0, Global.ToString_Region(maxLevel[position]));
           }
           else
           {
               //判断是否升级了
               int iprelevls = preLevel[position];
               var qianNengVO = ConfigVO<QianNengZhuanJingVO>.Instance.GetData(Position * 10000 + (position + 1) * 1000 + curTmpLevel);
               if (RoleTipsIsPercent[position])
               {
                   // Percent values are stored as fractions, multiplied by 100 and passed to
                   // CalcuateDouble with 1 before % is appended.
                   double val = Global.CalcuateDouble(qianNengVO.Value * 100, 1);
                   mText_ValueList[position].text = "+" + Global.ToString_Region(val) + "%";
               }
               else
               {
                   mText_ValueList[position].text = "+" + Global.ToString_Region(qianNengVO.Value);
               }

               // Matching the saved level means nothing is pending on this slot.
               if (curTmpLevel == iprelevls)
               {
                   mText_ValueList[position].SetColor("8E7545FF");
                   mRichText_DengJiList[position].text = string.Format("{0}/{1}", Global.ToString_Region(curTmpLevel), Global.ToString_Region(maxLevel[position]));
               }
               else
               {
                   mText_ValueList[position].SetColor("258E3EFF");
                   mRichText_DengJiList[position].text = string.Format("<green>{0}</>/{1}", Global.ToString_Region(curTmpLevel), Global.ToString_Region(maxLevel[position]));
               }
             
           }
       }

       //判断是否保存点了
       public Boolean IsHaveNoSavePoint()
       {
           // True when any slot is above its saved level.
           for (int i = 0; i < 4;i++ )
           {
               if (curLevel[i] > preLevel[i])
                   return true;
               
           }
           return false;
       }

       //获取需要升级的技能列表
       public List<int> GetSkillList()
       {
           // Collects packed IDs for every slot with a nonzero level, saved or pending. Slot index
           // 0 at level 4 in column 1 gives 11004, the same packing Init accepts.
           List<int> tmp = new List<int>();
           for (int i = 0; i < 4; i++)
           {
               if (curLevel[i] != 0)
               {
                   //获取当前的级数
                   tmp.Add(Position * 10000 + (i + 1) * 1000 + curLevel[i]);
               }
           }
           return tmp;
       }

       //判断是否可以
       public bool IsCanReSet()
       {
           // True once any slot has a loaded level above 0.
           for (int i = 0; i < 4; i++)
           {
               if (preLevel[i] > 0)
                   return true;
           }
           return false;
       }

       //播放保存后的动画
       public void PlaySaveAnim()
       {
           //播放动画
           mMainWidget.PlayUMGAnimationByName(animName[Position - 1], 0, 1, EUMGSequencePlayMode.Forward);
       }
    }

   /// <summary>
   /// Loads its own prefab and shows one attribute by RoleTipVO ID. Percent attributes are shown as
   /// the value times 100, passed through CalcuateDouble with 1.
   /// </summary>
   public class ZhuanJingLieBiaoItem
   {
       public PrefabWidget widget;
       public TMTextBlock mText_Name;
       public TMTextBlock mText_BackValue;
       public TMTextBlock mText_FrontValue;
       public CanvasPanel mPanel_AttIcon;

       public ZhuanJingLieBiaoItem()
       {
           widget = PrefabWidget.LoadUI("/Game/UI/Skill/ZhuanJing_LieBiao");
           mText_Name = widget.GetWidgetByName("attName") as TMTextBlock;
           mText_BackValue = widget.GetWidgetByName("backValue") as TMTextBlock;
           mText_FrontValue= widget.GetWidgetByName("frontValue") as TMTextBlock;
           mPanel_AttIcon = widget.GetWidgetByName("AttIcon_Canvas") as CanvasPanel;
       }

       public void  SetShuXing(int ID, double value)
       {
           var vo = ConfigVO<RoleTipVO>.Instance.GetData(ID);
           // An unknown ID leaves the row as it was.
           if (vo == null)
               return;
           this.mText_Name.text = vo.Name;
           // The one-value form hides the back value and icon panel. A reused row that switches
           // from the two-value form is reset this way.
           this.mText_BackValue.SetVisibility(false);
           mPanel_AttIcon.SetVisibility(false);
           if (vo.IsPercent)
           {
               //百分比
                double tempvalue = Global.CalcuateDouble(value * 100, 1);
                this.mText_FrontValue.text = Global.ToString_Region(tempvalue) + "%";
           }
           else
           {
               this.mText_FrontValue.text = Global.ToString_Region(value);
           }
       }

       public void  SetShuXing(int ID,double value1, double value2)
       {
           var vo = ConfigVO<RoleTipVO>.Instance.GetData(ID);
           if (vo == null)
               return;
           this.mText_Name.text = vo.Name;
           // The two-value form shows value1 in front and value2 behind, with the icon panel
           // visible.
           this.mText_BackValue.SetVisibility(true);
           mPanel_AttIcon.SetVisibility(true);
           if (vo.IsPercent)
           {
               //百分比
               double tempvalue = Global.CalcuateDouble(value1 * 100, 1);
               this.mText_FrontValue.text = Global.ToString_Region(tempvalue) + "%";
               tempvalue = Global.CalcuateDouble(value2 * 100, 1);
               this.mText_BackValue.text = Global.ToString_Region(tempvalue) + "%";
              
           }
           else
           {
               this.mText_FrontValue.text = Global.ToString_Region(value1) + "";
               this.mText_BackValue.text = Global.ToString_Region(value2) + "";
           }
       }

   }
}

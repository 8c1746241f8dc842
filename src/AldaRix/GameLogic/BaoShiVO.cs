/*
 * Defines gem configuration rows and, alongside them, a battle entity row backed by a FlatBuffers
 * table. BaoShiVO.CopyFrom fills its fields from XML. From ExtraNum it derives an extra material
 * id and amount, and from AddPropColor a quality list with matching font and rich-text colour
 * lists. Its other methods either join attribute strings or walk the whole ConfigVO<BaoShiVO>
 * table with an explicit enumerator to find related gems. BattleEntityVO reads each field from its
 * flatbuffer table on first access and caches it in a public m-field. A static dictionary records
 * which DamageSkillIDs belong to any entity.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class BaoShiVO : TableVO
    {
        /// <summary>
        /// 下一个宝石的Id
        /// </summary>
        public int NextID;
        /// <summary>
        /// 宝石类型
        /// </summary>
        public int Type;
        /// <summary>
        /// 装备位
        /// </summary>
        public int Place;
        /// <summary>
        /// 基础属性加成"|"隔开
        /// </summary>
        public string BaseProp;
		/// <summary>
		/// 附加属性：技能(和附加属性有相同ID)、属性倍率、技能等级
		/// </summary>
		public string AddPropType;
        /// <summary>
        /// 此属性提升战斗力数值
        /// </summary>
        public int ZhanLi;
        /// <summary>
        /// 升级需要经验
        /// </summary>
        public int NeedExp;
        /// <summary>
        /// 提供经验
        /// </summary>
        public int ProvideExp;
		/// <summary>
		/// 额外数量/获取量
		/// </summary>
		public string ExtraNum;
        public int Point;
		public int IsBook;
		/// <summary>
		/// 是否允许增幅
		/// </summary>
		public int mIsExpansive;
        /// <summary>
        /// 描述信息长文本ID
        /// </summary>
        public string _Des_Key;
		public string Des
		{
			get
			{
				return MultiLangModule.GetLangConfig(_Des_Key);
			}

		}
        /// <summary>
        /// 宝石等级
        /// </summary>
        public int Level;
        /// <summary>
        /// 基础宝石(与等级无关)
        /// </summary>
        public int BasicsGem;
        /// <summary>
        /// 增幅属性
        /// </summary>
        public string Enlarge;
        /// <summary>
        /// 技能等级
        /// </summary>
        public string SkillLevel;
        /// <summary>
        /// 是否允许增幅
        /// </summary>
        public bool IsExpansive;
        /// <summary>
        /// 额外值
        /// </summary>
        public int ExtraValue;
		public int PropNotice;
		public int ElementType;
        /// <summary>
        /// 商品获得途径Id
        /// </summary>
        public int MallItemId;
        /// <summary>
        /// 没有额外协敬(如：攻击等)，加一个新的字段
        /// </summary>
        public int WithoutExtra;

        /// <summary>
        /// 预览属性
        /// </summary>
        public string TipsPreviewAttributes;

        public int GroupId;

        public string CornerMarkIcon;

        public int AdditionlMaterialId;

        public int AdditionlMaterialAmount;

        /// <summary>
        /// These are the quality numbers parsed from "AddPropColor". AddProTextColor and
        /// AddProRichColor hold the colours for the quality at the same index.
        /// </summary>
        public List<int> AddProQuality;

        public List<string> AddProTextColor = new List<string>();//奖励预览文本颜色

        public List<string> AddProRichColor = new List<string>();//奖励预览文本颜色

        public int GemQuality;//宝石品质

        public override void CopyFrom(Mellalia.Xml.XElement xml)
        {
            // TableVO reads its own fields first; nothing below assigns ID.
            base.CopyFrom(xml);
            xml.ParseInt("NextID", ref NextID);
            xml.ParseInt("Type", ref Type);
            xml.ParseInt("Place", ref Place);
            xml.ParseStr("BaseProp", ref BaseProp);
			xml.ParseStr("AddPropType", ref AddPropType);
            xml.ParseInt("ZhanLi", ref ZhanLi);
            xml.ParseInt("NeedExp", ref NeedExp);
            xml.ParseInt("ProvideExp", ref ProvideExp);
            xml.ParseStr("ExtraNum", ref ExtraNum);
            xml.ParseInt("Point", ref Point);
            xml.ParseInt("IsBook", ref IsBook);
			xml.ParseInt("IsExpansive", ref mIsExpansive);
			xml.ParseStr("Des", ref _Des_Key);
            xml.ParseInt("Level", ref Level);
            xml.ParseInt("BasicsGem", ref BasicsGem);
            xml.ParseStr("Enlarge", ref Enlarge);
            xml.ParseStr("SkillLevel", ref SkillLevel);
            xml.ParseInt("ExtraValue", ref ExtraValue);
			// This runs after mIsExpansive is parsed, and only the value 1 counts as true.
			IsExpansive = mIsExpansive == 1;
			xml.ParseInt("PropNotice", ref PropNotice);
			xml.ParseInt("ElementType", ref ElementType);
            // MallItemId is filled from the "ProvideID" attribute.
            xml.ParseInt("ProvideID", ref MallItemId);
            xml.ParseInt("WithoutExtra", ref WithoutExtra);
            xml.ParseStr("TipsPreview", ref TipsPreviewAttributes);

            xml.ParseInt("GemGroup", ref GroupId);

            xml.ParseInt("GoodsQuality", ref GemQuality);

            // ExtraNum is "id,amount", so "2001,3" sets AdditionlMaterialId to 2001 and
            // AdditionlMaterialAmount to 3. Any other count of non-empty parts, such as "2001"
            // alone, leaves both fields at their previous values, which are 0 on a new object.
            if(!String.IsNullOrEmpty(ExtraNum))
            {
                string[] exts = ExtraNum.Split(",".ToCharArray(),StringSplitOptions.RemoveEmptyEntries);

                if(exts != null && exts.Length == 2)
                {
                    AdditionlMaterialId = Global.SafeConvertToInt32(exts[0]);

                    AdditionlMaterialAmount = Global.SafeConvertToInt32(exts[1]);
                }
            }

            xml.ParseStr("PropIcon",ref CornerMarkIcon);

            string _colorStr = string.Empty;

            xml.ParseStr("AddPropColor",ref _colorStr);

            // The quality numbers are separated by "|".
            AddProQuality = UtilityFunctions.ConvertStringToIntList(_colorStr,"|");

            // Both lists are created with the object and cleared here, so parsing a row again
            // replaces its colours instead of appending to them.
            AddProTextColor.Clear();
            AddProRichColor.Clear();

            if (!UtilityFunctions.IsNullOrEmpty(AddProQuality))
            {
                // Each quality is looked up once in DropColorVO for a font colour and once for a
                // rich-text key. For example, "2|4" gives two entries in each list, in the same
                // order.
                for (var i = 0; i < AddProQuality.Count;i++ )
                {
                    AddProTextColor.Add(DropColorVO.GetFontColorValue(AddProQuality[i]));
                    AddProRichColor.Add(DropColorVO.GetRichTextColorKey(AddProQuality[i]));
                }
            }
        }

        /// <summary>
        /// 获得属性字符串
        /// </summary>
        /// <returns></returns>
        public string GetAttributeStr()
        {
            // Starts from BaseProp and appends each of AddPropType, Enlarge and SkillLevel,
            // preceded by "|", unless it equals "-1". For example, BaseProp "1,10", AddPropType
            // "-1", Enlarge "5,2" and SkillLevel "-1" give "1,10|5,2". A null part is not "-1", so
            // it is appended as a bare "|".
            string strAttribute = BaseProp;
            if (AddPropType != "-1")
            {
				strAttribute += "|" + AddPropType;
            }
            if (Enlarge != "-1")
            {
				strAttribute += "|" + Enlarge;
            }
            if (SkillLevel != "-1")
            {
				strAttribute += "|" + SkillLevel;
            }
            return strAttribute;
        }

        /// <summary>
        /// 获取附加属性
        /// </summary>
        /// <returns></returns>
        public string GetAdditionAttributeStr()
        {
            // Works like GetAttributeStr without BaseProp, so a non-empty result always starts
            // with "|". For example, only Enlarge "5,2" set gives "|5,2", and all three at "-1"
            // give an empty string.
            string strAttribute = string.Empty;
            if (AddPropType != "-1")
            {
                strAttribute += "|" + AddPropType;
            }
            if (Enlarge != "-1")
            {
                strAttribute += "|" + Enlarge;
            }
            if (SkillLevel != "-1")
            {
                strAttribute += "|" + SkillLevel;
            }
            return strAttribute;
        }



        /// <summary>
        /// 查找相同类型相同各个的宝石，并找到其最高等级的ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxLevelJewelId()
        {
            // Returns the first gem visited that has the same BasicsGem and a NextID of -1,
            // meaning no next gem follows it, or -1 when none matches. If several rows qualify,
            // the enumerator's visiting order decides which one is returned.
            int JewelId = -1;
            var it = ConfigVO<BaoShiVO>.Instance.GetEnumerator();
            while (it.MoveNext())
            {
                var jewel = it.Current.Value;
                if (jewel != null && jewel.BasicsGem == BasicsGem && jewel.NextID == -1)
                {
                    JewelId = jewel.ID;
                    break;
                }
            }
            // The enumerator is walked with MoveNext instead of foreach, so it is disposed by
            // hand; this also runs after the break.
            it.Dispose();
            return JewelId;
        }

        /// <summary>
        /// 查找相同类型的高等级的宝石
        /// </summary>
        /// <returns></returns>
        public List<BaoShiVO> GetSameTypeJewelForList()
        {
            // Collects every gem with the same BasicsGem and a strictly higher Level. This gem and
            // others at its own level are left out, so a level 3 gem gets only levels 4 and above.
            List<BaoShiVO> finList = new List<BaoShiVO>();
            var it = ConfigVO<BaoShiVO>.Instance.GetEnumerator();
            while (it.MoveNext())
            {
                var jewel = it.Current.Value;
                if (jewel != null && jewel.BasicsGem == BasicsGem && jewel.Level > Level)
                {
                    finList.Add(jewel);
                }
            }
            it.Dispose();
            return finList;
        }

        /// <summary>
        /// 找到初级宝石--恢复所需的消耗的宝石ID
        /// </summary>
        /// <returns></returns>
        public static int GetOriginalJewelId()
        {
            // The loop has no break, so when several rows have Type 3 the last one visited is
            // returned; -1 means none was found.
            int JewelId = -1;
            var it = ConfigVO<BaoShiVO>.Instance.GetEnumerator();
            while (it.MoveNext())
            {
                var jewel = it.Current.Value;
                if (jewel != null && jewel.Type == 3)
                {
                    JewelId = jewel.ID;
                }
            }
            it.Dispose();
            return JewelId;
        }

        /// <summary>
        /// 根据物品Id在宝石中取得
        /// </summary>
        /// <param name="goodId"></param>
        /// <returns></returns>
        public static int GetPointByGoodId(int goodId)
        {
            // Returns the Level of the gem row keyed by goodId, or 0 when no such row exists.
            var jewel = ConfigVO<BaoShiVO>.Instance.GetData(goodId);
            if (jewel != null)
            {
                return jewel.Level;
            }
            else
                return 0;
        }

        /// <summary>
        /// 获取镶嵌孔镶嵌的非元素宝石(道具)
        /// </summary>
        /// <param name="vInlayType">镶嵌孔类型</param>
        /// <param name="vLevel">宝石等级</param>
        /// <returns></returns>
        public static List<BaoShiVO> GetNormalByInlayTypeAndLevel(int vInlayType, int vLevel)
        {
            List<BaoShiVO> _data = new List<BaoShiVO>();
            var it = ConfigVO<BaoShiVO>.Instance.GetEnumerator();
            while (it.MoveNext())
            {
                BaoShiVO vGemVO = it.Current.Value;
                // Rows with GemQuality 5 fall into the empty branch and are skipped; any other row
                // is kept when both Place and Level match.
                if (vGemVO != null && vGemVO.GemQuality == 5)
                {
                }
                else if (vGemVO != null && vGemVO.Place == vInlayType && vGemVO.Level == vLevel)
                {
                    _data.Add(vGemVO);
                }
            }
            it.Dispose();
            return _data;
        }

        /// <summary>
        /// 获取镶嵌孔镶嵌的元素宝石
        /// </summary>
        /// <param name="vInlayType">镶嵌孔类型</param>
        /// <param name="vElementType">宝石元素类型</param>
        /// <returns></returns>
        public static List<BaoShiVO> GeElementByInlayTypeAndLevel(int vInlayType, int vElementType, int vLevel)
        {
            List<BaoShiVO> _data = new List<BaoShiVO>();
            var it = ConfigVO<BaoShiVO>.Instance.GetEnumerator();
            while (it.MoveNext())
            {
                BaoShiVO vGemVO = it.Current.Value;
                // Rows are excluded the same way as in GetNormalByInlayTypeAndLevel, and
                // ElementType must also match vElementType.
                if (vGemVO != null && vGemVO.GemQuality == 5)
                {
                }
                else if (vGemVO != null && vGemVO.Place == vInlayType && vGemVO.ElementType == vElementType && vGemVO.Level == vLevel)
                {
                    _data.Add(vGemVO);
                }
            }
            it.Dispose();
            return _data;
        }

        /// <summary>
        /// 通过分组Id与等级获取宝石Vo(PI宝石Vo)
        /// </summary>
        /// <param name="vGroupId"></param>
        /// <param name="vLevel"></param>
        /// <returns></returns>
        public static BaoShiVO GetVoByGroupIdAndLevel(int vGroupId,int vLevel)
        {
            BaoShiVO vGemVo = null;
            var it = ConfigVO<BaoShiVO>.Instance.GetEnumerator();
            while (it.MoveNext())
            {
                var vTempGemVO = it.Current.Value;

                // The loop has no break, so the last matching row visited wins; the result is null
                // when none matches.
                if (vTempGemVO != null && vTempGemVO.GroupId == vGroupId && vTempGemVO.Level == vLevel)
                {
                    vGemVo = vTempGemVO;
                }
            }
            it.Dispose();
            return vGemVo;
        }
    }

	/// <summary>
	/// 战前buff
	/// </summary>

	public class BattleEntityVO : FlatBuffers.IFlatbufferObject
	{
		/// <summary>
		/// Every getter reads through this table view, so __init must run before any property is
		/// used.
		/// </summary>
		public FlatBuffers.Table __p;
		/// <summary>
		/// Points the view at the table at position _i in _bb. The m-fields are not reset here, so
		/// values already read stay cached from the earlier table.
		/// </summary>
		public void __init(int _i, ZalbeRia.ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb;}
		
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			get
			{
				// int.MinValue marks a field as not yet read. __offset returns 0 for a field
				// absent from the table, which yields 0. A stored value equal to int.MinValue
				// would be read from the buffer again on every access.
				if(mId == int.MinValue)
				{
					// Vtable slots go up by 2 per field in declaration order, from ID at 4 to
					// SpecialPara3 at 36.
					int o = __p.__offset(4);
					mId = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mId;
			}
		}

		/// <summary>
		/// 其他属性
		/// </summary>
		public string ResName
		{
			get
			{
				// null marks a string as not yet read, so an absent string is looked up again on
				// every access.
				if(mResName == null)
				{
					int o = __p.__offset(6);
					mResName = o != 0 ? __p.__string(o + __p.bb_pos) : null;
				}
				return mResName;
			}
		}

		/// <summary>
		/// 1 全屏效果  2 按需要作用
		/// </summary>
		public int TouchType
		{
			get
			{
				if(mTouchType == int.MinValue)
				{
					int o = __p.__offset(8);
					mTouchType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mTouchType;
			}
		}

		/// <summary>
		/// 1 到时间消失 2 碰撞消失， 0 不消失  3到时间后出发   4不到时间不消失   )
		/// </summary>
		public int DestroyType
		{
			get
			{
				if(mDestroyType == int.MinValue)
				{
					int o = __p.__offset(10);
					mDestroyType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mDestroyType;
			}
		}

		/// <summary>
		/// 1 不移动 2 朝着敌人移动 ，3 朝着玩家移动 4 朝着预先选定的方向线性移动   5 朝着发射时怪物的位置移动
		/// </summary>
		public int MoveType
		{
			get
			{
				if(mMoveType == int.MinValue)
				{
					int o = __p.__offset(12);
					mMoveType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mMoveType;
			}
		}

		/// <summary>
		/// 开始移动之前需要等待的时间
		/// </summary>
		public int MoveDelayTime
		{
			get
			{
				if(mMoveDelayTime == int.MinValue)
				{
					int o = __p.__offset(14);
					mMoveDelayTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mMoveDelayTime;
			}
		}

		/// <summary>
		/// 移动速度
		/// </summary>
		public int Speed
		{
			get
			{
				if(mSpeed == int.MinValue)
				{
					int o = __p.__offset(16);
					mSpeed = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mSpeed;
			}
		}

		/// <summary>
		/// 0 无  对应buff表ID
		/// </summary>
		public int DamageSkillID
		{
			get
			{
				if(mDamageSkillID == int.MinValue)
				{
					int o = __p.__offset(18);
					mDamageSkillID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mDamageSkillID;
			}
		}

		/// <summary>
		/// 攻击间隔时间
		/// </summary>
		public int DamageInterval
		{
			get
			{
				if(mDamageInterval == int.MinValue)
				{
					int o = __p.__offset(20);
					mDamageInterval = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mDamageInterval;
			}
		}

		/// <summary>
		/// -1 表示永久存在
		/// </summary>
		public int LiveTime
		{
			get
			{
				if(mLiveTime == int.MinValue)
				{
					int o = __p.__offset(22);
					mLiveTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mLiveTime;
			}
		}

		/// <summary>
		/// 开始产生伤害时延
		/// </summary>
		public int DamageDelayTime
		{
			get
			{
				if(mDamageDelayTime == int.MinValue)
				{
					int o = __p.__offset(24);
					mDamageDelayTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mDamageDelayTime;
			}
		}

		/// <summary>
		/// 去掉伤害时间
		/// </summary>
		public int DamageStopTime
		{
			get
			{
				if(mDamageStopTime == int.MinValue)
				{
					int o = __p.__offset(26);
					mDamageStopTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mDamageStopTime;
			}
		}

		/// <summary>
		/// 当满足条件后  删除上面逻辑
		/// </summary>
		public int DelayRemoveEffect
		{
			get
			{
				if(mDelayRemoveEffect == int.MinValue)
				{
					int o = __p.__offset(28);
					mDelayRemoveEffect = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mDelayRemoveEffect;
			}
		}

		/// <summary>
		/// 停止怪物前进进度  怪物编号#时间
		/// </summary>
		public string BlockEntity
		{
			get
			{
				if(mBlockEntity == null)
				{
					int o = __p.__offset(30);
					mBlockEntity = o != 0 ? __p.__string(o + __p.bb_pos) : null;
				}
				return mBlockEntity;
			}
		}

		/// <summary>
		/// 特殊参数
		/// </summary>
		public string SpecialPara1
		{
			get
			{
				if(mSpecialPara1 == null)
				{
					int o = __p.__offset(32);
					mSpecialPara1 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
				}
				return mSpecialPara1;
			}
		}
		/// <summary>
		/// 特殊参数2
		/// </summary>
		public string SpecialPara2
		{
			get
			{
				if(mSpecialPara2 == null)
				{
					int o = __p.__offset(34);
					mSpecialPara2 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
				}
				return mSpecialPara2;
			}
		}
		/// <summary>
		/// 特殊参数3
		/// </summary>
		public string SpecialPara3
		{
			get
			{
				if(mSpecialPara3 == null)
				{
					int o = __p.__offset(36);
					mSpecialPara3 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
				}
				return mSpecialPara3;
			}
		}

		/// <summary>
		/// The getters return these caches directly once they differ from their sentinel. Writing
		/// one to any other value overrides what the buffer holds.
		/// </summary>
		public int mId = int.MinValue;
		public string mResName = null;
		public int mTouchType = int.MinValue;
		public int mDestroyType = int.MinValue;
		public int mMoveType = int.MinValue;
		public int mMoveDelayTime = int.MinValue;
		public int mSpeed = int.MinValue;
		public int mDamageSkillID = int.MinValue;
		public int mDamageInterval = int.MinValue;
		public int mLiveTime = int.MinValue;
		public int mDamageDelayTime = int.MinValue;
		public int mDamageStopTime = int.MinValue;
		public int mDelayRemoveEffect = int.MinValue;
		public string mBlockEntity = null;
		public string mSpecialPara1 = null;
		public string mSpecialPara2 = null;
		public string mSpecialPara3 = null;

		public int GetID()
		{
			return ID;
		}
		/// <summary>
		/// No field depends on language, so there is nothing to reset.
		/// </summary>
		public void OnSwitchLangue() { }

		/// <summary>
		/// This dictionary is shared by all instances and keyed by DamageSkillID. It is filled in
		/// one pass over every entity and only ever holds true.
		/// </summary>
		public static Dictionary<int, bool> EntitySkillDic = new Dictionary<int, bool>();
		public static bool IsEntitySkill(int skillId)
		{
			// Each query for a key not yet cached rebuilds from the full list. For example, with
			// entities whose DamageSkillIDs are 0 and 501, asking for 501 fills the cache and
			// returns true. A later query for 777 walks the list again and returns false. Because
			// 0 is added like any other id, IsEntitySkill(0) is true whenever an entity has
			// DamageSkillID 0.
			if (EntitySkillDic.ContainsKey(skillId)) return EntitySkillDic[skillId];
			
			List<BattleEntityVO> lst = FlatBufferVO<BattleEntityVO>.Instance.GetDataList();
			if(lst != null)
			{
				for(int i = 0; i < lst.Count; i++)
				{
					EntitySkillDic[lst[i].DamageSkillID] = true;
				}
			}

			return EntitySkillDic.ContainsKey(skillId) && EntitySkillDic[skillId];
		}
	}
}

/*
 * Reads skill upgrade rows from a FlatBuffers table and answers upgrade questions for the current
 * role. Each instance is bound to a buffer position by __init and reads each field lazily, caching
 * the value on first access; the attribute strings are further parsed on demand into dictionaries
 * or an int list. Init groups the loaded rows into the static StoreVOBySkillID map by skill ID,
 * and GetVOBySkillIDAndLevel fills that map when it is empty before looking up one row. The cost
 * and check methods build on that lookup, comparing row requirements with the role level and
 * BangGong money held in Global.
 */
using ZalbeRia;
using FlatBuffers;
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
	/// <summary>
	/// 巅峰技能升级配置表
	/// </summary>
	public sealed class ZMSkillUpgradeVO : IFlatbufferObject
	{
		/// <summary>
		/// int.MinValue marks an int field not yet read; the getter replaces it with the buffer
		/// value, or 0 when the field is absent.
		/// </summary>
		private int mID = int.MinValue;
		private int mSKillID = int.MinValue;
		private int mLevel = int.MinValue;
		/// <summary>
		/// null marks a string not yet read; an absent string stays null, so its getter looks it up
		/// in the buffer again on every access.
		/// </summary>
		private string mBaAction = null;
		private string mSpActivity = null;
		private string mSpAction = null;
		private string mSpShowLevel = null;
		private int mScore = int.MinValue;
		private int mNeedRoleLv = int.MinValue;
		private int mLevelUpMoney = int.MinValue;

		/// <summary>
		/// Binds this object to a table at position _i in _bb; every property reads through __p, so
		/// this must run before any of them.
		/// </summary>
		public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }
		FlatBuffers.Table __p;

		public int ID
		{
			get
			{
				if (mID == int.MinValue)
				{
					// Field slots start at 4 and go up by 2 in declaration order, ending at 22 for
					// LevelUpMoney; __offset gives 0 for a field the row does not store.
					int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mID;
			}
		}

		public int SKillID
		{
			get
			{
				if (mSKillID == int.MinValue)
				{
					int o = __p.__offset(6); mSKillID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mSKillID;
			}
		}

		public int Level
		{
			get
			{
				if (mLevel == int.MinValue)
				{
					int o = __p.__offset(8); mLevel = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mLevel;
			}
		}

		//基础属性
		public string BaAction
		{
			get
			{
				if (mBaAction == null)
				{
					int o = __p.__offset(10); mBaAction = o != 0 ? __p.__string(o + __p.bb_pos) : null;
				}
				return mBaAction;
			}
		}

		//进阶特效ID
		public string SpActivity
		{
			get
			{
				if (mSpActivity == null)
				{
					int o = __p.__offset(12); mSpActivity = o != 0 ? __p.__string(o + __p.bb_pos) : null;
				}
				return mSpActivity;
			}
		}

		//进阶属性
		public string SpAction
		{
			get
			{
				if (mSpAction == null)
				{
					int o = __p.__offset(14); mSpAction = o != 0 ? __p.__string(o + __p.bb_pos) : null;
				}
				return mSpAction;
			}
		}

		//进阶出现等级
		public string SpShowLevel
		{
			get
			{
				if (mSpShowLevel == null)
				{
					int o = __p.__offset(16); mSpShowLevel = o != 0 ? __p.__string(o + __p.bb_pos) : null;
				}
				return mSpShowLevel;
			}
		}

		public int Score
		{
			get
			{
				if (mScore == int.MinValue)
				{
					int o = __p.__offset(18); mScore = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mScore;
			}
		}

		//需要角色等级
		public int NeedRoleLv
		{
			get
			{
				if (mNeedRoleLv == int.MinValue)
				{
					int o = __p.__offset(20); mNeedRoleLv = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mNeedRoleLv;
			}
		}

		//等级升级所需要银两
		public int LevelUpMoney
		{
			get
			{
				if (mLevelUpMoney == int.MinValue)
				{
					int o = __p.__offset(22); mLevelUpMoney = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
				}
				return mLevelUpMoney;
			}
		}

		/// <summary>
		/// 初始化数据
		/// </summary>
		public static void Init()
		{
			// Clearing first keeps rows from piling up twice in the lists when Init runs again.
			StoreVOBySkillID.Clear();
			Dictionary<int, ZMSkillUpgradeVO>.Enumerator enumerator = FlatBufferVO<ZMSkillUpgradeVO>.Instance.GetData("").GetEnumerator();
			ZMSkillUpgradeVO vo;
			int skillID;
			while (enumerator.MoveNext())
			{
				vo = enumerator.Current.Value;
				skillID = vo.SKillID;
				// The first row seen for a skill creates its list; later rows for that skill are
				// appended in the order the enumerator yields them.
				if (!StoreVOBySkillID.ContainsKey(skillID))
				{
					StoreVOBySkillID.Add(skillID, new List<ZMSkillUpgradeVO>());
				}
				StoreVOBySkillID[skillID].Add(vo);
			}
		}

		#region 实现接口

		/// <summary>
		/// 获取该对象的ID
		/// </summary>
		public int GetID()
		{
			return this.ID;
		}

		/// <summary>
		/// 语言切换事件函数，在初始加载和语言运行时切换都会调用
		/// </summary>
		public void OnSwitchLangue()
		{ }
		#endregion

		private List<int> listSpShowLevel;
		/// <summary>
		/// 解析技能出现等级解析
		/// </summary>
		public List<int> GetSpShowLevel
		{
			get
			{
				if (listSpShowLevel == null)
				{
					// Parsed once from SpShowLevel with '|' as the separator, then reused on later
					// reads.
					listSpShowLevel = TMTools.StringToIntList(this.SpShowLevel, '|');
				}
				return listSpShowLevel;
			}
		}


		private Dictionary<int, float> _BaseProp = null;
		/// <summary>
		/// 解析技能基础属性
		/// </summary>
		public Dictionary<int, float> BaseProp
		{
			get
			{
				if (_BaseProp == null)
				{
					// SplitProp always returns a dictionary, never null, so the parse runs only on
					// the first read.
					_BaseProp = SplitProp(this.BaAction);
				}
				return _BaseProp;
			}
		}

		private Dictionary<int, float> _AdvancedProp = null;
		/// <summary>
		/// 解析技能进阶属性
		/// </summary>
		public Dictionary<int, float> AdvancedProp
		{
			get
			{
				if (_AdvancedProp == null)
				{
					_AdvancedProp = SplitProp(this.SpAction);
				}
				return _AdvancedProp;
			}
		}

		/// <summary>
		/// Turns "key,value|key,value" into a dictionary, e.g. "3,1.5|7,20" gives {3: 1.5, 7: 20}.
		/// Null or empty input gives an empty dictionary, and parts with fewer than two comma
		/// pieces are skipped. A key that fails SafeToInt32 becomes 0; a repeated key makes
		/// Dictionary.Add throw, and a value float.Parse cannot read throws too.
		/// </summary>
		public static Dictionary<int, float> SplitProp(string str)
		{
			Dictionary<int, float> dic = new Dictionary<int, float>();
			if (!string.IsNullOrEmpty(str))
			{
				string[] props = str.Split('|');
				if (props != null && props.Length > 0)
				{
					for (int i = 0; i < props.Length; i++)
					{
						if (!string.IsNullOrEmpty(props[i]))
						{
							string[] dsProp = props[i].Split(',');
							if (dsProp != null && dsProp.Length > 1)
							{
								dic.Add(dsProp[0].SafeToInt32(0), float.Parse(dsProp[1]));
							}
						}
					}
				}
			}
			return dic;
		}

		/// <summary>
		/// 技能key为SKillID, value为该技能各等级配置的缓存
		/// </summary>
		public static Dictionary<int, List<ZMSkillUpgradeVO>> StoreVOBySkillID = new Dictionary<int, List<ZMSkillUpgradeVO>>();

		/// <summary>
		/// 通过技能ID和等级获取该级别升级所需信息
		/// </summary>
		public static ZMSkillUpgradeVO GetVOBySkillIDAndLevel(int skillID, int level)
		{
			ZMSkillUpgradeVO vo = null;
			// The map is built on the first lookup, so callers need not call Init themselves; an
			// empty table leaves it empty and Init runs again next time.
			if (StoreVOBySkillID.Count == 0)
			{
				Init();
			}
			if (StoreVOBySkillID.ContainsKey(skillID))
			{
				// Returns the first row of this skill whose Level matches, or null when the skill
				// or the level is missing.
				vo = StoreVOBySkillID[skillID].Find(delegate(ZMSkillUpgradeVO tempVo)
				{
					return tempVo.Level == level;
				});
			}
			return vo;
		}

		/// <summary>
		/// 获取某技能当前等级之后5级的升级所需银两(累加)
		/// </summary>
		public static int GetNextFiveLevelMoneyNeeded(int skillID, int level, ref int maxLevel)
		{
			// Adds the costs of levels level+1 to level+5, stopping at the first level that has no
			// row or needs a higher role level. maxLevel is set to how many levels were added and
			// is left as passed in when none was. E.g. at level 10, if rows 11 and 12 are within
			// the role level but 13 is not, maxLevel becomes 2 and the result is the LevelUpMoney
			// of 11 plus that of 12.
			int tempMoney = 0;
			ZMSkillUpgradeVO tempVO;
			for (int i = 1; i <= 5; i++)//前五级
			{
				tempVO = GetVOBySkillIDAndLevel(skillID, level + i);
				if (tempVO != null)
				{
					if (Global.Data.roleData.Level >= tempVO.NeedRoleLv)
					{
						maxLevel = i;
						tempMoney += tempVO.LevelUpMoney;
					}
					else
					{
						break;
					}
				}
				else//没有这级，退出
				{
					break;
				}
			}
			return tempMoney;
		}


		/// <summary>
		/// 检查某技能能否进行升级，返回能否升级
		/// </summary>
		public static bool CheckCanUpgradeSkill(int skillID, int level)
		{
			bool result = false;
			// Only skills present in the role's BHSkillLevelUp can pass; the row for the given
			// level must then exist and the role must meet both its role level and its BangGong
			// cost.
			if (Global.Data.roleData.BHSkillLevelUp != null && Global.Data.roleData.BHSkillLevelUp.ContainsKey(skillID))
			{
				ZMSkillUpgradeVO vo = ZMSkillUpgradeVO.GetVOBySkillIDAndLevel(skillID, level);
				if (vo != null)
				{
					if (Global.Data.roleData.Level >= vo.NeedRoleLv && Global.GetMoneyByType(MoneyTypes.BangGong) >= vo.LevelUpMoney)
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// 检查有没有技能可以进行升级的
		/// </summary>
		public static bool CheckCanUpgradeAnySkill()
		{
			bool result = false;
			if (Global.Data.roleData != null && Global.Data.roleData.BHSkillLevelUp != null)
			{
				if (StoreVOBySkillID.Count == 0)
				{
					Init();
				}
				// Stops at the first owned skill that can go up one level, so the result is true
				// as soon as one is found.
				Dictionary<int, int>.Enumerator enumerator = Global.Data.roleData.BHSkillLevelUp.GetEnumerator();
				while (enumerator.MoveNext())
				{
					int skillID = enumerator.Current.Key;
					if (StoreVOBySkillID.ContainsKey(skillID))
					{
						// BHSkillLevelUp holds the current level per skill, so +1 picks the row
						// for the next upgrade.
						ZMSkillUpgradeVO tempVO = GetVOBySkillIDAndLevel(skillID, Global.Data.roleData.BHSkillLevelUp[skillID] + 1);
						if (tempVO != null)
						{
							List<ZMSkillUpgradeVO> skillList = StoreVOBySkillID[skillID];
							// The affordability test runs only on the next level's row. Meeting
							// that row is enough to return true.
							ZMSkillUpgradeVO vo = skillList.Find(delegate(ZMSkillUpgradeVO tVo)
							{
								if (tVo == tempVO && Global.Data.roleData.Level >= tVo.NeedRoleLv)
								{
									if (Global.GetMoneyByType(MoneyTypes.BangGong) >= tVo.LevelUpMoney)
									{
										return true;
									}
								}
								return false;
							});
							if (vo != null)
							{
								result = true;
								break;
							}
						}
					}
				}
			}
			return result;
		}
	}
}

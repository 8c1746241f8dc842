/*
 * Reads one throne component upgrade row from a FlatBuffers table and indexes the whole table by
 * level group and by cost item. __init must point __p at the row before any property is read. Each
 * property reads its field once by vtable offset and then caches it. The static lookups GetDatas
 * and GetCompontIDByActiviyGoods build their dictionaries on first call from FlatBufferVO's full
 * data list, and nothing here resets them. GetCostGoods caches its per-occupation parse of the '|'
 * separated "occ,goodsID,count" triples in GoodsNum on the instance.
 */
using System;
using System.Collections.Generic;
using FlatBuffers;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
	public class ThroneComponentUpdateVO : IFlatbufferObject
	{
		/// <summary>
		/// int.MinValue marks every int field as not yet read; strings use null, so an absent
		/// string field is looked up again on each access.
		/// </summary>
		private int mID = -2147483648;

		private int mBelongThrone = -2147483648;

		private string mE = null;

		private string mComponentName = null;

		private int mLevel = -2147483648;

		private int mColour = -2147483648;

		private string mColourName = null;

		private int mLocation = -2147483648;

		private int mComponentImage = -2147483648;

		private string mGoodsNum = null;

		private string mGoodsNum1 = null;

		private string mComponentAttribute = null;

		private int mAbility = -2147483648;

		private int mLevelGroup = -2147483648;

		private int mText = -2147483648;

		/// <summary>
		/// Per-instance cache for GetCostGoods, from occupation to its list of "goodsID,count"
		/// costs.
		/// </summary>
		private Dictionary<int, List<string>> m_OccGoodsNum;

		/// <summary>
		/// Maps goodsID, then occupation, to the ID of the level-1 component that costs it.
		/// </summary>
		private static Dictionary<int, Dictionary<int, int>> m_CompontActivityGoods;

		/// <summary>
		/// Rows grouped by LevelGroup, in data list order.
		/// </summary>
		private static Dictionary<int, List<ThroneComponentUpdateVO>> m_LevelGroups;

		public Table __p;

		public void __init(int _i, ByteArrayFileStream _bb)
		{
			this.__p.bb_pos = _i;
			this.__p.bb = _bb;
		}

		public int ID
		{
			get
			{
				if (this.mID == -2147483648)
				{
					int offset = this.__p.__offset(4);
					// Offset 0 means the row lacks this field, so the int properties return 0.
					this.mID = ((offset == 0) ? 0 : this.__p.bb.GetInt(offset + this.__p.bb_pos));
				}
				return this.mID;
			}
		}

		public int BelongThrone
		{
			get
			{
				if (this.mBelongThrone == -2147483648)
				{
					int offset = this.__p.__offset(6);
					this.mBelongThrone = ((offset == 0) ? 0 : this.__p.bb.GetInt(offset + this.__p.bb_pos));
				}
				return this.mBelongThrone;
			}
		}

		public string E
		{
			get
			{
				if (this.mE == null)
				{
					int offset = this.__p.__offset(8);
					this.mE = ((offset == 0) ? null : this.__p.__string(offset + this.__p.bb_pos));
				}
				return this.mE;
			}
		}

		public string ComponentName
		{
			get
			{
				if (this.mComponentName == null)
				{
					int offset = this.__p.__offset(10);
					this.mComponentName = ((offset == 0) ? null : this.__p.__string(offset + this.__p.bb_pos));
				}
				return this.mComponentName;
			}
		}

		public int Level
		{
			get
			{
				if (this.mLevel == -2147483648)
				{
					int offset = this.__p.__offset(12);
					this.mLevel = ((offset == 0) ? 0 : this.__p.bb.GetInt(offset + this.__p.bb_pos));
				}
				return this.mLevel;
			}
		}

		public int Colour
		{
			get
			{
				if (this.mColour == -2147483648)
				{
					int offset = this.__p.__offset(14);
					this.mColour = ((offset == 0) ? 0 : this.__p.bb.GetInt(offset + this.__p.bb_pos));
				}
				return this.mColour;
			}
		}

		public string ColourName
		{
			get
			{
				if (this.mColourName == null)
				{
					int offset = this.__p.__offset(16);
					this.mColourName = ((offset == 0) ? null : this.__p.__string(offset + this.__p.bb_pos));
				}
				return this.mColourName;
			}
		}

		public int Location
		{
			get
			{
				if (this.mLocation == -2147483648)
				{
					int offset = this.__p.__offset(18);
					this.mLocation = ((offset == 0) ? 0 : this.__p.bb.GetInt(offset + this.__p.bb_pos));
				}
				return this.mLocation;
			}
		}

		public int ComponentImage
		{
			get
			{
				if (this.mComponentImage == -2147483648)
				{
					int offset = this.__p.__offset(20);
					this.mComponentImage = ((offset == 0) ? 0 : this.__p.bb.GetInt(offset + this.__p.bb_pos));
				}
				return this.mComponentImage;
			}
		}

		public string GoodsNum
		{
			get
			{
				if (this.mGoodsNum == null)
				{
					int offset = this.__p.__offset(22);
					this.mGoodsNum = ((offset == 0) ? null : this.__p.__string(offset + this.__p.bb_pos));
				}
				return this.mGoodsNum;
			}
		}

		public string GoodsNum1
		{
			get
			{
				if (this.mGoodsNum1 == null)
				{
					int offset = this.__p.__offset(24);
					this.mGoodsNum1 = ((offset == 0) ? null : this.__p.__string(offset + this.__p.bb_pos));
				}
				return this.mGoodsNum1;
			}
		}

		public string ComponentAttribute
		{
			get
			{
				if (this.mComponentAttribute == null)
				{
					int offset = this.__p.__offset(26);
					this.mComponentAttribute = ((offset == 0) ? null : this.__p.__string(offset + this.__p.bb_pos));
				}
				return this.mComponentAttribute;
			}
		}

		public int Ability
		{
			get
			{
				if (this.mAbility == -2147483648)
				{
					int offset = this.__p.__offset(28);
					this.mAbility = ((offset == 0) ? 0 : this.__p.bb.GetInt(offset + this.__p.bb_pos));
				}
				return this.mAbility;
			}
		}

		public int LevelGroup
		{
			get
			{
				if (this.mLevelGroup == -2147483648)
				{
					int offset = this.__p.__offset(30);
					this.mLevelGroup = ((offset == 0) ? 0 : this.__p.bb.GetInt(offset + this.__p.bb_pos));
				}
				return this.mLevelGroup;
			}
		}

		public int Text
		{
			get
			{
				if (this.mText == -2147483648)
				{
					int offset = this.__p.__offset(32);
					this.mText = ((offset == 0) ? 0 : this.__p.bb.GetInt(offset + this.__p.bb_pos));
				}
				return this.mText;
			}
		}

		public int GetID()
		{
			return ID;
		}

		public void OnSwitchLangue()
		{
		}

		public string GetE_Language()
		{
			return MultiLangModule.GetLangConfig(E);
		}

		public string GetComponentName_Language()
		{
			return MultiLangModule.GetLangConfig(ComponentName);
		}

		public string GetColourName_Language()
		{
			return MultiLangModule.GetLangConfig(ColourName);
		}

		public static List<ThroneComponentUpdateVO> GetDatas(int levelGroup)
		{
			if (m_LevelGroups == null)
			{
				m_LevelGroups = new Dictionary<int, List<ThroneComponentUpdateVO>>();
				// Built once from the full data list; nothing here rebuilds it.
				List<ThroneComponentUpdateVO> datas = FlatBufferVO<ThroneComponentUpdateVO>.Instance.GetDataList(true);
				for (int i = 0; i < datas.Count; i++)
				{
					if (!m_LevelGroups.ContainsKey(datas[i].LevelGroup))
					{
						m_LevelGroups.Add(datas[i].LevelGroup, new List<ThroneComponentUpdateVO>());
					}
					m_LevelGroups[datas[i].LevelGroup].Add(datas[i]);
				}
			}
			if (m_LevelGroups.ContainsKey(levelGroup))
			{
				// The cached list itself is returned, so a caller that changes it changes the
				// group for every caller; unknown groups give null.
				return m_LevelGroups[levelGroup];
			}
			return null;
		}

		public string[] GetCostGoods(int occ)
		{
			if (m_OccGoodsNum == null)
			{
				m_OccGoodsNum = new Dictionary<int, List<string>>();
				// A null GoodsNum splits to one empty entry, which the part-count check skips.
				string[] entries = (GoodsNum ?? string.Empty).Split(new char[]
				{
					'|'
				});
				for (int i = 0; i < entries.Length; i++)
				{
					string[] parts = entries[i].Split(new char[]
					{
						','
					});
					// Entries without exactly three parts, or whose occupation is not an integer,
					// are dropped.
					if (parts.Length != 3)
					{
						continue;
					}
					int entryOcc = 0;
					if (int.TryParse(parts[0], out entryOcc))
					{
						if (!m_OccGoodsNum.ContainsKey(entryOcc))
						{
							m_OccGoodsNum.Add(entryOcc, new List<string>());
						}
						// Example: GoodsNum "1,100,5|2,101,6|1,102,3" with GoodsNum1 "200,1" gives
						// occupation 1 ["100,5","200,1","102,3"] and occupation 2
						// ["101,6","200,1"].
						m_OccGoodsNum[entryOcc].Add(parts[1] + "," + parts[2]);
						// GoodsNum1 is an extra cost shared by all occupations. It is appended
						// once, after an occupation's first entry, so it stays its second cost.
						if (!string.IsNullOrEmpty(GoodsNum1) && m_OccGoodsNum[entryOcc].Count == 1)
						{
							m_OccGoodsNum[entryOcc].Add(GoodsNum1);
							parts = GoodsNum1.Split(new char[]
							{
								','
							});
						}
					}
				}
			}
			if (m_OccGoodsNum.ContainsKey(occ))
			{
				// ToArray returns a new array, so callers cannot alter the cache; an occupation
				// with no entries gets an empty array.
				return m_OccGoodsNum[occ].ToArray();
			}
			return new string[0];
		}

		public static int GetCompontIDByActiviyGoods(int occ, int goodsID)
		{
			if (m_CompontActivityGoods == null)
			{
				m_CompontActivityGoods = new Dictionary<int, Dictionary<int, int>>();
				List<ThroneComponentUpdateVO> dataList = FlatBufferVO<ThroneComponentUpdateVO>.Instance.GetDataList(true);
				for (int i = 0; i < dataList.Count; i++)
				{
					// Only level-1 rows are indexed, so only their costs map back to a component
					// ID.
					if (dataList[i].Level != 1)
					{
						continue;
					}
					string[] entries = (dataList[i].GoodsNum ?? string.Empty).Split(new char[]
					{
						'|'
					});
					for (int j = 0; j < entries.Length; j++)
					{
						string[] parts = entries[j].Split(new char[]
						{
							','
						});
						if (parts.Length != 3)
						{
							continue;
						}
						int entryOcc = Global.SafeConvertToInt32(parts[0]);
						int entryGoodsID = Global.SafeConvertToInt32(parts[1]);
						if (!m_CompontActivityGoods.ContainsKey(entryGoodsID))
						{
							m_CompontActivityGoods.Add(entryGoodsID, new Dictionary<int, int>());
						}
						// If several level-1 rows list the same goods for one occupation, the last
						// row in the list wins.
						m_CompontActivityGoods[entryGoodsID][entryOcc] = dataList[i].ID;
					}
				}
			}
			if (m_CompontActivityGoods.ContainsKey(goodsID) && m_CompontActivityGoods[goodsID].ContainsKey(occ))
			{
				return m_CompontActivityGoods[goodsID][occ];
			}
			// -1 means no level-1 component costs this goods for that occupation.
			return -1;
		}
	}
}

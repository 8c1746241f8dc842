/*
 * Holds one resource retrieval row: its activity, dungeon, level range, name key, sort order, two
 * money costs and an optional item cost. CopyFrom reads these from XML after the base TableVO
 * parsing, and the static cost methods look up a row by ID and multiply its per-unit cost by a
 * count. Which count is used depends on IsBatch, with extra rounding for the row with ID 1701.
 */
using System;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
	[Serializable]
	public class ZiYuanZhaoHuiVO : TableVO
	{
		public int ActivityID;
		
		public int FuBenID;
		
		public int MinLevel;
		
		public int MaxLevel;
		
		public string _Name;
		
		/// <summary>
		/// Looked up through MultiLangModule on every read, so it follows the current language.
		/// </summary>
		public string Name { get { return MultiLangModule.GetLangConfig(_Name); } }
		
		public int Sort;
		
		public int PerfectCost;
		
		public int PartCost;
		
		public int CostOtherID;
		
		public int CostOtherNum;
		
		public bool IsBatch;
		
		public override void CopyFrom(XElement xml)
		{
			base.CopyFrom(xml);
			//ID
			ActivityID = xml.GetAttributeInt("ActivityID", -1);
			//副本
			FuBenID = xml.GetAttributeInt("FuBen", -1);
			//等级下限
			MinLevel = xml.GetAttributeInt("MinLevel", -1);
			//等级上限
			MaxLevel = xml.GetAttributeInt("MaxLevel", -1);
			//名称
			_Name = xml.GetAttributeStr("Name");
			//排序
			Sort = xml.GetAttributeInt("Sort", -1);
			//完美花销
			PerfectCost = xml.GetAttributeInt("PerfectCost", -1);
			//部分花销
			PartCost = xml.GetAttributeInt("PartCost", -1);
			//是否批量
			IsBatch = xml.GetAttributeInt("Normalized", -1) > 0;
			
			// -1 stays in both fields unless GoodsCost holds exactly two integers, item ID then
			// amount.
			CostOtherID = -1;
			CostOtherNum = -1;
			int[] args = xml.GetAttributeIntArray("GoodsCost", ',');
			if (args != null && args.Length == 2)
			{
				CostOtherID = args[0];
				CostOtherNum = args[1];
			}
			 
		}
		
		public static ZiYuanZhaoHuiVO GetZiYuanZhaoHuiVO(int id)
		{
			ZiYuanZhaoHuiVO vo = ConfigVO<ZiYuanZhaoHuiVO>.Instance.GetData(id);
			return vo;
		}
		
		/// <summary>
		/// A missing row gives 0. Batch rows charge for all_count and other rows for count, using
		/// PerfectCost when perfect is true and PartCost otherwise.
		/// </summary>
		public static int GetCostNum(int id, int all_count, int count, bool perfect)
		{
			ZiYuanZhaoHuiVO vo = GetZiYuanZhaoHuiVO(id);
			int cost = 0;
			if (vo != null)
			{
				if (vo.IsBatch) 
				{
					if (id == 1701)  //密道寻宝
					{
						// Units are counted in groups of time, rounding up: if GetExpIntervalTime
						// returns 10, time is 6, and all_count 13 gives 13 / 6 = 2 plus 1 for the
						// remainder, so 3 units.
						int time = 60 / ZMKaoHuoInterface.GetExpIntervalTime();
						int count1 =  all_count / time + (all_count % time > 0 ? 1 : 0 );
						cost = perfect ? vo.PerfectCost * count1 : vo.PartCost * count1;
					}
					else
					{
						cost = perfect ? vo.PerfectCost * all_count : vo.PartCost * all_count;
					}
				}
				else
				{
					cost = perfect ? vo.PerfectCost * count: vo.PartCost * count;
				}
			}
			return cost;
		}
		
		/// <summary>
		/// Uses the same count rules as GetCostNum but multiplies CostOtherNum instead of a money
		/// cost; a missing row gives 0.
		/// </summary>
		public static int GetCostGoodsNum(int id, int all_count, int count)
		{
			ZiYuanZhaoHuiVO vo = GetZiYuanZhaoHuiVO(id);
			int cost = 0;
			if (vo != null)
			{
				if (vo.IsBatch) 
				{
					if (id == 1701)  //密道寻宝
					{
						int time = 60 / ZMKaoHuoInterface.GetExpIntervalTime();
						int count1 =  all_count / time + (all_count % time > 0 ? 1 : 0 );
						cost = vo.CostOtherNum * count1;
					}
					else
					{
						cost = vo.CostOtherNum * all_count;
					}
				}
				else
				{
					cost = vo.CostOtherNum * count;
				}
			}
			return cost;
		}
	}
}

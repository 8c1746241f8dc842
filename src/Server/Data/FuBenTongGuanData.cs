using System.Collections.Generic;

namespace Server.Data
{
	/// <summary>
	/// Result of clearing a dungeon, readable and writable from hot-updated script through the
	/// generated binding.
	/// </summary>
	public class FuBenTongGuanData{

        /// <summary>
        /// Stars from ResultMark: 1 or less gives 0, 2 to 5 gives 1, 6 and up gives 2; e.g.
        /// ResultMark 5 gives 1, 6 gives 2.
        /// </summary>
        public int GetStarCount()
        {
            int star = 0;
            if (ResultMark > 1)
                star = 1;
            // Checked after the first test so a higher mark overwrites the single star.
            if (ResultMark > 5)
                star = 2;
            return star;
        }

        /// <summary>
        /// 战斗结果
        /// </summary>
        public int ResultMark;
		
		/// <summary>
		/// 经验奖励
		/// </summary>
		public int AwardExp;
		
		/// <summary>
		/// 评级奖励积分
		/// </summary>
		public int TotalScore;
		
		/// <summary>
		/// 物品奖励
		/// </summary>
		public List<GoodsData> GoodsDataList;
		public int FuBenID;
        /// <summary>
        /// Keyed by currency type; may be null until assigned.
        /// </summary>
        public Dictionary<int, long> moneyAward;//key 为类型
        public int AwardJinBi;
        /// <summary>
        /// 一键通关扫荡次数
        /// </summary>
        public int QuickPass;
        /// <summary>
        /// 目标完成状态, handed on to FuBenTargetData.nState
        /// </summary>
        public List<int> nState;
	}
}

/*
 * Loads the experience needed for each level and serves it by level. Each row stores its Level
 * attribute as the table ID and the requirement as Value, and GetExperienceByLevel looks rows up
 * by that ID.
 */
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
	public class LevelUpVO : TableVO
	{
		public int Value;

		public override void CopyFrom(XElement xml)
		{
			xml.ParseInt("Level",ref ID);
			xml.ParseInt("Value", ref Value);
		}

		public static long[] mLevelUpExperienceList = null;
		/// <summary>
		///GetExperienceByLevel - get Experience By Level
		/// </summary>
		public static long GetExperienceByLevel(int level)
		{
			var dic =  ConfigVO<LevelUpVO>.Instance.GetData();
            if (dic.ContainsKey(level))
            {
                var currSO = ConfigVO<LevelUpVO>.Instance.GetData()[level];
                return currSO.Value;
            }
            else
            {
                // A level that has no row needs long.MaxValue experience.
                return long.MaxValue;
            }
		}

		public static long[] LevelUpExperienceList
		{

			get
			{
				if (mLevelUpExperienceList == null)
				{
					InitLevelUpList();
				}
				if(mLevelUpExperienceList == null)
				{
					mLevelUpExperienceList = new long[1];
				}
				return mLevelUpExperienceList;
			}

			set { mLevelUpExperienceList = value; }

		}

		public static void InitLevelUpList()
		{
			// The array has one slot per row, and slot i holds level i. For example, rows for
			// levels 1 to 3 give [MaxValue, exp1, exp2], and slot 0 is filled from data only if a
			// row with ID 0 exists.
			var count = ConfigVO<LevelUpVO>.Instance.GetData().Count;
			mLevelUpExperienceList = new long[count];
			for (int i = 0, len = count; i < len; i++)
			{
				mLevelUpExperienceList[i] = GetExperienceByLevel(i);
			}
		}

	}
}

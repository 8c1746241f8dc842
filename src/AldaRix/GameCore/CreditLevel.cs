/*
 * Describes one credit (relation) level: its id, display name and the half-open value range it
 * covers. It also provides static and instance checks that map a level id to enemy, friend or
 * neutral.
 */
using System;

namespace AldaRix.GameCore
{
    //犯罪等级
    public class CreditLevel
    {
        public CreditLevelID nLevelId;
        public string strLevelName;
        public int nMinValue;
        public int nMaxValue;

        public override string ToString()
        {
            return nLevelId.ToString();
        }

        public String Name
        {
            get { return strLevelName; }
        }

        public Boolean IsInLevel(Int32 nValue)
        {
            // The range is half-open: with a min of 0 and a max of 100, a value of 99 is in the
            // level and 100 is not.
            return (nValue >= nMinValue && nValue < nMaxValue);
        }

        public static Boolean IsEnemy(CreditLevel pLevel)
        {
            // A null level counts as neither enemy nor neutral.
            if (pLevel == null)
                return false;
            return IsEnemy(pLevel.nLevelId);
        }

        /// <summary>
        /// 仇人（仇恨）等级
        /// </summary>
        /// <param name="nLevelId"></param>
        /// <returns></returns>
        public static Boolean IsEnemy(CreditLevelID nLevelId)
        {
            return nLevelId == CreditLevelID.Hostile;
        }

        public Boolean IsEnemy()
        {
            return IsEnemy(this.nLevelId);
        }

        public static Boolean IsFriend(CreditLevelID nLevelId)
        {
            // Compares the underlying integer values, so every id numbered at or above Friend
            // counts as friendly, not just Friend itself.
            return (int)nLevelId >= (int)CreditLevelID.Friend;
        }

        public Boolean IsFriend()
        {
            return IsFriend(this.nLevelId);
        }

        public static Boolean IsNeutral(CreditLevel pLevel)
        {
            if (pLevel == null)
                return false;
            return IsNeutral(pLevel.nLevelId);
        }

        public static Boolean IsNeutral(CreditLevelID nLevelId)
        {
            // Only the exact Neutral id counts, so Safe is neither neutral nor enemy by these
            // checks.
            return nLevelId == CreditLevelID.Neutral;
        }

        public Boolean IsNeutral()
        {
            return IsNeutral(this.nLevelId);
        }
    }
}

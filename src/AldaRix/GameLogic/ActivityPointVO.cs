/*
 * Holds one activity-points row parsed from XML, with two pipe-separated integer arrays.
 * MaxActivityPoint and OnceActivityPoint each pick one element of their array from the player's
 * current epoch level, read from Global.Data.roleData at access time. The choice clamps to the
 * last element when the level is out of range.
 */
using AldaRix.GameFramework;
using Server.Data;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ActivityPointVO : TableVO
    {
        public int PointType;
        public int ActivityTime;
        /// <summary>
        /// Holds one value per epoch level and is read through MaxActivityPoint. mOnePoint is read
        /// through OnceActivityPoint in the same way.
        /// </summary>
        public int[] mActivityPoint;
        public int[] mOnePoint;
        public int TargetActivityPriority;
        public int TargetActivityShowLevel;
        public override void CopyFrom(XElement xml)
        {
            xml.ParseInt("ID",ref ID);
            this.PointType = xml.GetAttributeInt("PointType", -1);
            this.ActivityTime = xml.GetAttributeInt("ActivityTime", -1);
            this.mActivityPoint = xml.GetAttributeIntArray("ActivityPoint", '|');
            this.mOnePoint = xml.GetAttributeIntArray("OnePoint", '|');
            this.TargetActivityPriority = xml.GetAttributeInt("TargetActivityPriority", -1);
            this.TargetActivityShowLevel = xml.GetAttributeInt("TargetActivityShowLevel", -1);
        }

        /// <summary>
        /// Index is CurEpochLevel - 1, or 0 when there is no role data. With [10,20,30], level 2
        /// gives 20, while level 0 or level 5 both fall outside the array and give the last value,
        /// 30. A null or empty array gives 0.
        /// </summary>
        public int MaxActivityPoint
        {
            get
            {
                if (mActivityPoint == null || mActivityPoint.Length == 0)
                {
                    return 0;
                }
                int nIndex = 0;
                if (Global.Data.roleData != null)
                {
                    nIndex = Global.Data.roleData.CurEpochLevel - 1;
                }
                if (nIndex < 0 || nIndex >= this.mActivityPoint.Length)
                {
                    return this.mActivityPoint[this.mActivityPoint.Length - 1];
                }
                return this.mActivityPoint[nIndex];
            }
        }

        /// <summary>
        /// Uses the same epoch-level indexing as MaxActivityPoint, applied to mOnePoint. With
        /// [5,8], level 1 gives 5 and level 3 gives 8.
        /// </summary>
        public int OnceActivityPoint
        {
            get
            {
                if (mOnePoint == null || mOnePoint.Length == 0)
                {
                    return 0;
                }
                int nIndex = 0;
                if (Global.Data.roleData != null)
                {
                    nIndex = Global.Data.roleData.CurEpochLevel - 1;
                }
                if (nIndex < 0 || nIndex >= this.mOnePoint.Length)
                {
                    return this.mOnePoint[this.mOnePoint.Length - 1];
                }
                return this.mOnePoint[nIndex];
            }
        }
    }
}

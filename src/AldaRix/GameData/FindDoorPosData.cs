/*
 * Holds the data used when auto-pathing to a map door. AutoTaskContex is a value triple of a task
 * ID and two completion flags that can be compared, overwritten or zeroed. FindDoorPosData carries
 * the gate point, the real destination, the follow-up action, and the map code and path modifier
 * captured when it is created.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Grid;

namespace AldaRix.GameData
{
    /// <summary>
    /// 寻找门口位置需要数据临时变量
    /// </summary>
    public struct AutoTaskContex
    {
        public int taskID;
        public bool isTaskComplete1;
        public bool isTaskComplete2;
        /// <summary>
        /// True only when all three stored values equal the arguments, so a call right after Set
        /// with the same arguments returns true.
        /// </summary>
        public bool IsSame(int tid,bool taskComp1,bool taskComp2)
        {
            return this.taskID == tid && this.isTaskComplete1 == taskComp1 && this.isTaskComplete2 == taskComp2;
        }

        public void Set(int tid, bool taskComp1, bool taskComp2)
        {
            this.taskID = tid;
            this.isTaskComplete1 = taskComp1;
            this.isTaskComplete2 = taskComp2;
        }

        /// <summary>
        /// Leaves the struct equal to its default value.
        /// </summary>
        public void Reset()
        {
            this.taskID = 0;
            this.isTaskComplete1 = false;
            this.isTaskComplete2 = false;
        }
    }

    /// <summary>
    /// 寻找门口位置需要回调的数据结构
    /// </summary>
    public class FindDoorPosData
    {
        public int MapCode = 0;
        public IPathModifier PathModifier = null;
        public Point GatePos = new Point(0, 0);
        public Point RealPos = new Point(0, 0);
        public ExtActionTypes RealAutoRoadExtAction = ExtActionTypes.EXTACTION_NONE;
        /// <summary>
        /// Map code and path modifier are not passed in; they are read from global role data and
        /// local data when the object is constructed.
        /// </summary>
        public FindDoorPosData(Point gatePos,Point realPos,ExtActionTypes ext)
        {
            this.MapCode = Global.Data.roleData.MapCode;
            this.PathModifier = GameInstance.LocalData.AutoRoadPathModifer;
            this.RealPos = realPos;
            this.GatePos = gatePos;
            this.RealAutoRoadExtAction = ext;
        }

        /// <summary>
        /// These two fields are reassigned after construction, so the copy keeps this instance's
        /// captured map code and modifier rather than the current global ones.
        /// </summary>
        public FindDoorPosData CopyData()
        {
            var newData = new FindDoorPosData(this.GatePos, this.RealPos, this.RealAutoRoadExtAction);
            newData.MapCode = this.MapCode;
            newData.PathModifier = this.PathModifier;
            return newData;
        }
    }
}

/*
 * Passes an NPC action check when mActType's enum value is at least the controller's CurActionType
 * and CheckSpecial, called only once that comparison holds, also returns true.
 */
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 动作检查器 
    /// </summary>
    public class BaseActChecker : BaseCkecker
    {
        public NpcActType mActType;

        public BaseActChecker(NpcSprite npc, NpcController controller) : base(npc, controller)
        {
        }

        public override bool CheckCommon()
        {
            return 
                mActType >= mController.CurActionType && 
                CheckSpecial();
        }

        /// <summary>
        /// 特殊检查 
        /// </summary>
        public virtual bool CheckSpecial()
        {
            // The default adds no extra condition.
            return true;
        }
    }
}

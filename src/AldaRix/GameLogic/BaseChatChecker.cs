/*
 * Passes an NPC chat check when mChatType's enum value is at least the controller's CurChatType
 * and CheckSpecial, called only once that comparison holds, also returns true.
 */
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 聊天检查器 
    /// </summary>
    public class BaseChatChecker : BaseCkecker
    {
        public NpcChatType mChatType;

        public BaseChatChecker(NpcSprite npc, NpcController controller) : base(npc, controller)
        {
        }

        public override bool CheckCommon()
        {
            return
                mChatType >= mController.CurChatType &&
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

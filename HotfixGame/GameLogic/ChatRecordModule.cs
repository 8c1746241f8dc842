using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The chat record module: the local log of private and group chat lines.
    /// </summary>
    public class ChatRecordModule : LogicModuleBase
    {
        /// <summary>
        /// Whether private and group chat lines are handed to the local log (ChatModule.AddMsg); the
        /// log is off until it is switched on.
        /// </summary>
        public static bool GetIsEnableSaveChatLog()
        {
            return false;
        }
    }
}

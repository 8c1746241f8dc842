namespace AldaRix.GameLogic
{
    /// <summary>
    /// NPC script ids that the client runs itself through GameInstance.SpriteRunNPCScript.
    /// </summary>
    public class NPCScriptVO
    {
        public enum PRIVATE_EVENT_KEY
        {
            /// <summary>
            /// Closing a dungeon's settlement leaves the dungeon, as the other settlement views run script 10.
            /// </summary>
            FuBenEndClose = 10,
        }
    }
}

using System;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// What a quest guide step hands to NPCVoiceoverView: the speaking NPC, the plot whose talk is
    /// shown, the click handler and whether the lines close by themselves.
    /// </summary>
    public class NpcVoiceoverParam
    {
        public int NpcId;
        public int TaskPlotId;
        public Action OnClick;
        public bool bAutoClose;
    }
}

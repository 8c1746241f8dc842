namespace AldaRix.GameLogic
{
    /// <summary>
    /// What a task guide NPC does when its action ends (TaskGuideNPCVO.FinishedState).
    /// </summary>
    public enum TG_FINISHED_STATE
    {
        RECOVERY_NPC = 1,
        SHOW_TG_NPC = 2
    }
}

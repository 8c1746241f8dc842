namespace AldaRix.GameLogic
{
    /// <summary>
    /// Instruction texts of the common instruction view.
    /// </summary>
    public enum CommonInstructionType
    {
        GetReward
    }
}

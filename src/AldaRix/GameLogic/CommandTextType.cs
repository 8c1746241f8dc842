namespace AldaRix.GameLogic
{
    /// <summary>
    /// Instruction texts of the command instruction view.
    /// </summary>
    public enum CommandTextType
    {
        CTType_Skill
    }
}
